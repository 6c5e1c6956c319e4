/*
 * Runs the offer workflow end to end through the Contacts module's own services and view models,
 * over one in-memory database that the constructor seeds for every test. The seed covers products,
 * price lists, a product set, a currency rate, offer statuses, company data and the number
 * template "OF/#n/#W/#R". The helpers open an offer window, add a priced position and save a
 * minimal offer. Each test then reads the results back through the application service or the view
 * models and checks the computed prices, numbers, history entries, printouts and search queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Contacts.ApplicationLayer.Commands;
using Contacts.ApplicationLayer.Managers.Interfaces;
using Contacts.ApplicationLayer.Repositories;
using Contacts.ApplicationLayer.ViewModels.Offers;
using Contacts.ApplicationLayer.ViewModels.Offers.Models;
using Contacts.ApplicationLayer.ViewModels.Offers.Reports;
using Contacts.BusinessLayer.Common;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.Events;
using Contacts.Interfaces.Managers;
using Contacts.Interfaces.Repositories;
using DevExpress.XtraReports.UI;
using Lorvomex.Common.Company;
using PrilaDex.App.Interfaces.BasUpdate;
using PrilaDex.Common.Interfaces;
using PrilaDex.Handel.BusinessLayer.Entities;
using PrilaDex.Handel.BusinessLayer.Entities.Pricing;
using PrilaDex.Handel.Core.Interfaces.Repositories.Products;
using PrilaDex.Handel.Dal;
using PrilaDex.Handel.Interfaces.TalsazoInterop;
using Prism.Events;
using Unity;
using Xunit;
using CashRegistry = PrilaDex.Handel.BusinessLayer.Entities.CashRegistry;
using Contractor = PrilaDex.HandelBusinessLayer.Entities.Contractor;
using Currency = PrilaDex.HandelBusinessLayer.Entities.Currency;
using PaymentForm = PrilaDex.Handel.BusinessLayer.Entities.PaymentForm;
using VatRate = PrilaDex.HandelBusinessLayer.Entities.VatRate;

namespace Contacts.ApplicationLayer.Tests
{
    /// <summary>
    /// Oferty klasyczne przez klasy, które rejestruje moduł Contacts: oferta z pozycjami, szablon numeru, status kopii,
    /// kopia, wydruki, wyszukiwanie, historia; reguły cen pozycji, numeracji i kryteriów wyszukiwania.
    /// </summary>
    public class OfferJobsTests
    {
        /// <summary>
        /// These are entity ids used in the seed data: the three products, the EUR currency and the
        /// two VAT rates. Tow and Usl have price-list prices and are the components of the set
        /// Zestaw.
        /// </summary>
        private const int Tow = 1, Usl = 2, Zestaw = 3, Eur = 1, Vat23 = 1, Vat8 = 2;
        private readonly ContactsHost host = new ContactsHost();
        /// <summary>
        /// The current year as text. It is what the #R macro writes into offer numbers, so the
        /// expected numbers are built from it.
        /// </summary>
        private readonly string year = DateTime.Today.Year.ToString();

        /// <summary>
        /// Each test gets a fresh host and this seed. Contractor 10 must already exist in the host
        /// database, because Single throws otherwise. The 10% discount set on it is what turns the
        /// catalogue price of 100 into 90 in the tests that pick this contractor.
        /// </summary>
        public OfferJobsTests()
        {
            var db = host.Db;
            db.Set<VatRate>().Add(new VatRate { Id = Vat23, Value = 0.23 });
            db.Set<VatRate>().Add(new VatRate { Id = Vat8, Value = 0.08 });
            db.Set<SellingPriceType>().Add(new SellingPriceType { Id = 1, Symbol = "A" });
            db.Set<SellingPriceType>().Add(new SellingPriceType { Id = 2, Symbol = "B" });
            db.Set<ProductsShort>().Add(new ProductsShort { Id = Tow, Code = "TOW1", Name = "Krzesło", UnitOfMeasurement = "szt.", VatRateId = Vat23 });
            // Usl has Type 1 and Zestaw has Type 2; Tow keeps the default type. The set test
            // relies on Zestaw being treated as a set.
            db.Set<ProductsShort>().Add(new ProductsShort { Id = Usl, Code = "USL1", Name = "Montaż", UnitOfMeasurement = "godz.", VatRateId = Vat8, Type = 1 });
            db.Set<ProductsShort>().Add(new ProductsShort { Id = Zestaw, Code = "ZES1", Name = "Krzesło z montażem", VatRateId = Vat23, Type = 2 });
            // Tow is priced 100 under type A and 90 under type B. Usl is priced 50 under type A
            // only. Zestaw has no price of its own here.
            db.Set<ProductSellingPrice>().AddRange(new[] { new ProductSellingPrice { ProductId = Tow, SellingPriceTypeId = 1, Net = 100m }, new ProductSellingPrice { ProductId = Tow, SellingPriceTypeId = 2, Net = 90m }, new ProductSellingPrice { ProductId = Usl, SellingPriceTypeId = 1, Net = 50m } });
            db.Set<ProductSetComponent>().AddRange(new[] { new ProductSetComponent { SetId = Zestaw, ProductId = Tow }, new ProductSetComponent { SetId = Zestaw, ProductId = Usl } });
            db.Set<Currency>().Add(new Currency { Id = Eur, Shortcut = "EUR", IsActive = true });
            // The EUR rate is dated yesterday, and the currency test expects it to be picked for
            // today's offer as 4.
            db.Set<CurrencyExchangeRate>().Add(new CurrencyExchangeRate { Currency = "EUR", Date = DateTime.Today.AddDays(-1), Rate = 4m });
            db.Set<CashRegistry>().Add(new CashRegistry { Id = 1, Name = "Kasa", RegistryType = 1, IsDefault = true });
            db.Set<PaymentForm>().Add(new PaymentForm { Id = 1, Name = "Gotówka", RegistryType = 1, IsDefault = true });
            db.Set<OfferStatus>().Add(new OfferStatus { Id = 1, Name = "Nowa", IsInitial = true });
            db.Set<OfferStatus>().Add(new OfferStatus { Id = 2, Name = "Zastąpiona" });
            db.Set<OfferStatus>().Add(new OfferStatus { Id = 3, Name = "Wygrana", StatusOfferStatusValueId = 1 });
            db.Set<Contractor>().Single(x => x.Id == 10).Discount = 10;
            // Adds the columns and the single row that the printout test reads back as the company
            // name "Firma".
            var company = CompanyDatabase.Current.Table("CompanyData");
            foreach (var column in new[] { "Name", "Nip", "City", "PostCode", "Street", "HouseNo" })
            {
                company.Columns.Add(column, typeof(string));
            }

            company.Rows.Add("Firma", "1112223344", "Kraków", "30-001", "Długa", "1");
            // The template is stored before any window opens, so each new offer previews a number
            // such as "OF/1/CEN/" + year.
            host.Resolve<IOfferApplicationService>().SaveOfferNumberTemplate("OF/#n/#W/#R");
            // Any question the view models ask in these tests, such as replacing a set by its
            // articles, is answered Yes.
            host.Messages.NextAnswer = MessageResult.Yes;
        }

        /// <summary>
        /// Every window that saves in these tests has IsLoaded set first, here and again before
        /// copy.Save().
        /// </summary>
        private OfferDetailsMasterViewModel NewOfferWindow()
        {
            var vm = host.Resolve<OfferDetailsMasterViewModel>();
            vm.IsLoaded = true;
            return vm;
        }

        /// <summary>Przeliczenie wszystkich pozycji kończy kontynuacja zadania (nagłówek VAT): czeka na nią.</summary>
        private static void Wait(OfferDetailsMasterViewModel vm)
        {
            // The assertion fails if InProgress is still true after 5000 ms.
            Assert.True(System.Threading.SpinWait.SpinUntil(() => !vm.InProgress, 5000));
        }

        /// <summary>
        /// The position is initialized before it is added and gets its quantity afterwards.
        /// SelectedArticleChanged(null) is then called, and the caller reads prices that reflect
        /// that quantity.
        /// </summary>
        private ArticlePositionModel AddPosition(OfferDetailsMasterViewModel vm, int articleId, decimal quantity)
        {
            var position = new ArticlePositionModel(articleId);
            vm.InitializePosition(position);
            vm.Articles.Add(position);
            position.Quantity = quantity;
            vm.SelectedArticleChanged(null);
            return position;
        }

        /// <summary>
        /// Saves an offer for contractor 10 with one Tow position and returns its new id. With the
        /// default quantity of 2 the position is worth 2 × 90 = 180 net.
        /// </summary>
        private int SaveNewOffer(decimal quantity = 2)
        {
            var vm = NewOfferWindow();
            vm.ContractorId = 10;
            AddPosition(vm, Tow, quantity);
            Assert.True(vm.Save());
            return vm.Id.Value;
        }

        [Fact]
        public void CreateAndEditOffer_NumbersPricesAndSavesPositionsNoteAndAttachment()
        {
            var created = new List<int>();
            var modified = new List<int>();
            // The lists collect the offer ids published on insert and on update, so the test can
            // check that each event fires once with the right id.
            host.Events.GetEvent<PubSubEvent<NewOfferEvent>>().Subscribe(e => created.Add(e.OfferId));
            host.Events.GetEvent<PubSubEvent<OfferModifiedEvent>>().Subscribe(e => modified.Add(e.OfferId));
            var file = Path.GetTempFileName();
            File.WriteAllText(file, "specyfikacja");

            var vm = NewOfferWindow();
            // The preview is "OF/1/CEN/" + year: serial 1, department code CEN and the year from
            // #R.
            Assert.Equal("OF/1/CEN/" + year, vm.OfferNumberFromTemplate);
            vm.ContractorId = 10;
            vm.Subject = "Krzesła";
            vm.NoticeText = "Dostawa w 14 dni";
            var position = AddPosition(vm, Tow, 2);
            vm.Attachments.Add(new OfferAttachment { FileName = "spec.txt", TemporaryFilePath = file, UserId = 1, State = ObjectState.New });
            Assert.True(vm.Save());

            var offer = host.Resolve<IOfferApplicationService>().GetOfferById(vm.Id.Value);
            Assert.Equal(new[] { offer.Id }, created);
            // OfferNumber keeps its own serial/year form, separate from the templated number.
            Assert.Equal("1/" + year, offer.OfferNumber);
            Assert.Equal("OF/1/CEN/" + year, offer.OfferNumberFromTemplate);
            Assert.Equal("Dostawa w 14 dni", offer.NoticeText);
            Assert.Equal(1, offer.OfferCreatorId);
            // Price A of 100 less the contractor's 10% gives 90. Two pieces give 180 net, 23% VAT
            // on that is 41.4, and the gross total is 221.4.
            Assert.Equal(180m, offer.SummaryNetPriceAfterDiscount);
            Assert.Equal(41.4m, offer.ValueVatPLN);
            Assert.Equal(221.4m, offer.SummaryGrossPrice);
            var stored = offer.Articles.Single();
            Assert.Equal("TOW1", stored.ArticleCode);
            Assert.Equal(90m, stored.PriceListPrice);
            Assert.Equal(180m, stored.ValueNet);
            var attachment = host.Resolve<IOfferApplicationService>().GetAttachmentsForOffer(offer.Id).Single();
            // The temporary file's text must come back byte for byte from the stored attachment
            // binary.
            Assert.Equal("specyfikacja", System.Text.Encoding.UTF8.GetString(host.Resolve<IOfferApplicationService>().GetAttachmentWithBinaryById(attachment.Id).File));

            // A 50% discount on the 180 price-list value leaves 90 net and a DiscountAmount of 90.
            // The number from the template is not regenerated on update.
            vm.Articles.Single().DiscountPercent = 50;
            vm.SelectedArticleChanged(null);
            Assert.True(vm.Save());
            Assert.Equal(new[] { offer.Id }, modified);
            offer = host.Resolve<IOfferApplicationService>().GetOfferById(offer.Id);
            Assert.Equal(90m, offer.SummaryNetPriceAfterDiscount);
            Assert.Equal(90m, offer.Articles.Single().DiscountAmount);
            Assert.Equal("OF/1/CEN/" + year, offer.OfferNumberFromTemplate);
        }

        [Fact]
        public void OfferNumberTemplate_SavesTemplateAndListsMacros()
        {
            var vm = host.Resolve<OfferNumberTemplateViewModel>();
            Assert.Equal("OF/#n/#W/#R", vm.NumberTemplate);
            vm.NumberTemplate = "#n/#w/#r";
            Assert.True(vm.IsDirty);
            vm.SaveCommand.Execute(null);

            Assert.False(vm.IsDirty);
            Assert.Equal("#n/#w/#r", host.Resolve<IOfferApplicationService>().GetOfferNumberTemplate());
            Assert.Contains(vm.NumberTemplateMacros, x => x.Value == "#W" && x.Description == "Kod działu");
        }

        [Fact]
        public void StatusOfCopiedOffer_OffersOpenStatusesAndSetsTheChosenOne()
        {
            var id = SaveNewOffer();
            var vm = host.Resolve<StatusOfCopiedOfferViewModel>();
            var changed = false;
            vm.OnChangeStatus += () => changed = true;
            // Wygrana, the only status that carries StatusOfferStatusValueId, is not offered.
            Assert.Equal(new[] { "Nowa", "Zastąpiona" }, vm.OfferStatuses.Select(x => x.Name));

            vm.OfferId = id;
            vm.ChangeCommand.Execute(null);
            // With no status chosen, the command shows a message and does not raise
            // OnChangeStatus.
            Assert.False(changed);
            Assert.Contains(host.Messages.Messages, x => x.Contains("Wybierz Status"));

            vm.OfferStatusId = 2;
            vm.ChangeCommand.Execute(null);
            Assert.True(changed);
            Assert.Equal(2, host.Resolve<IOfferApplicationService>().GetOfferById(id).OfferStatusId);
        }

        [Fact]
        public void CopyOffer_OpensCopyWithNewNumberInitialStatusAndPositionsAndSavesItAsNewOffer()
        {
            var id = SaveNewOffer();
            // The source offer is moved off the initial status first, so the copy's status 1 shows
            // the reset to the initial status.
            host.Resolve<IOfferStatusService>().SetOfferStatus(id, 2);
            var command = (CopyOfferCommand)host.Container.Resolve<ICommand>("CopyOfferCommand");
            OfferDetailsMasterViewModel copy = null;
            // Opened hands over the new window, which is otherwise not reachable from the command.
            command.Opened += x => copy = x;
            command.Execute(id);

            // The copy takes the next serial, 2, starts with status 1 and no attachments, and
            // keeps the 180 net position.
            Assert.Equal("OF/2/CEN/" + year, copy.OfferNumberFromTemplate);
            Assert.Equal(1, copy.OfferStatusId);
            Assert.Empty(copy.Attachments);
            Assert.Equal(180m, copy.Articles.Single().ValueNet);
            copy.IsLoaded = true;
            Assert.True(copy.Save());

            Assert.NotEqual(id, copy.Id.Value);
            var offers = host.Resolve<IOfferApplicationService>().GetAllOffersWithDependantEntities();
            // Both offers exist after the save, in the order they were created, and each has
            // exactly one position.
            Assert.Equal(new[] { "OF/1/CEN/" + year, "OF/2/CEN/" + year }, offers.Select(x => x.OfferNumberFromTemplate));
            Assert.All(offers, x => Assert.Single(x.Articles));
        }

        [Fact]
        public void PrintPreviewAndDesign_FillTemplatesWithOffers()
        {
            var folder = host.Resolve<IReportTemplateService>().GetPathToReportTemplates();
            Directory.CreateDirectory(folder);
            // The preview, print and design commands need one template file in the template
            // folder; a minimal layout is enough.
            File.WriteAllText(Path.Combine(folder, "Oferta.repx"), "<XtraReportsLayoutSerializer />");
            var first = SaveNewOffer();
            var second = SaveNewOffer(1);
            // XtraReport.Shown lists each shown report, so it is cleared before the three commands
            // run.
            XtraReport.Shown.Clear();

            var preview = (PrintPreviewCommand)host.Container.Resolve<ICommand>("PrintPreviewCommand");
            // The preview window is accepted as soon as it opens, and its close action is replaced
            // with a no-op.
            preview.Opened += x =>
            {
                x.CloseWindow = () => { };
                x.AcceptCommand.Execute(null);
            };
            preview.Execute(first);
            var print = host.Resolve<PrintOfferViewModel>();
            print.CloseWindow = () => { };
            print.SetOfferByIds(new[] { first, second });
            print.PrintCommand.Execute(null);
            var design = host.Resolve<EditReportTemplateViewModel>();
            design.SelectedReportTemplate = design.ReportTemplates.Single();
            design.OpenReportTemplateCommand.Execute(null);

            // Preview and designer each get one record; printing two ids gives two records.
            Assert.Equal(new[] { "Podgląd wydruku: Oferta.repx (1 rek.)", "Wydruk: Oferta.repx (2 rek.)", "Projektant wydruku: Oferta.repx (1 rek.)" }, XtraReport.Shown.Select(x => x.ShownAs));
            // The first record is read dynamically to check the contractor, the payment register,
            // the company name and a position's VAT text.
            dynamic printed = ((System.Collections.IList)XtraReport.Shown[0].DataSource)[0];
            Assert.Equal("ABC sp. z o.o.", (string)printed.Contractor.Name);
            Assert.Equal("Kasa", (string)printed.Payment.PaymentRegister);
            Assert.Equal("Firma", (string)printed.Company.Name);
            Assert.Equal("23%", (string)printed.Articles[0].VatRate);
        }

        [Fact]
        public void SearchOffers_BuildsCriteriaAndFiltersCardIndexByProduct()
        {
            var chairs = SaveNewOffer();
            var vm = NewOfferWindow();
            vm.ContractorId = 10;
            AddPosition(vm, Usl, 1);
            Assert.True(vm.Save());

            var search = host.Resolve<SearchOffersViewModel>();
            // The article picker lists all three seeded products, the set included, in code order.
            Assert.Equal(new[] { "TOW1", "USL1", "ZES1" }, search.ArticlesSource.Select(x => x.Code));
            search.ContractorId = 10;
            search.DateFrom = new DateTime(2026, 1, 1);
            search.ValueFrom = 12.5m;
            // The value limit is checked against the gross total when IsGrossPrice is true and
            // against the net total after discount otherwise.
            Assert.Equal("[ContractorId] = 10 AND [OfferDate] >= #2026-01-01# AND (([IsGrossPrice] = true AND [SummaryGrossPrice] >= 12.5m) OR ([IsGrossPrice] = false AND [SummaryNetPriceAfterDiscount] >= 12.5m))",
                host.Resolve<IOfferSearchQueryBuilder>().BuildQuery(search).Query);
            search.ClearCommand.Execute(null);
            // After clearing, no criteria remain and the query is null.
            Assert.Null(host.Resolve<IOfferSearchQueryBuilder>().BuildQuery(search).Query);

            var cardIndex = host.Resolve<OffersCardIndexViewModel>();
            cardIndex.ArticleId = Tow;
            using (var wc = new PrilaDex.Common.Application.WorkingContext())
            {
                // Only the first offer contains Tow; the second holds only Usl, so filtering by
                // Tow returns only the first.
                Assert.Equal(new[] { chairs }, ((ApplicationServices.OffersListQueryableSource)cardIndex.Source).GetQueryable(wc).Select(x => x.Id));
            }
        }

        [Fact]
        public void OfferHistory_GroupsSavesAndTranslatesColumns()
        {
            var id = SaveNewOffer();
            var vm = NewOfferWindow();
            // The loaded offer has delivery to the contractor's address set. Unchecking it and
            // setting a subject produces one update change set after the insert one.
            vm.SetOfferById(id, null);
            vm.IsLoaded = true;
            vm.IsDeliveryDetailsCheckboxChecked = false;
            vm.Subject = "Nowy temat";
            Assert.True(vm.Save());

            var changeSets = vm.HistoryViewModel.Changes;
            Assert.Equal(2, changeSets.Count);
            var insert = changeSets[0].Changes;
            // Insert entries are grouped as the offer id plus ":Dodano ofertę", and positions are
            // grouped under ":Dodano artykuł". Field names and values are translated, for example
            // department CEN and the contractor's name.
            Assert.Contains(insert, x => x.FieldName == "Kontrahent" && x.NewValue == "ABC sp. z o.o." && x.Group == id + ":Dodano ofertę");
            Assert.Contains(insert, x => x.FieldName == "Dział" && x.NewValue == "CEN");
            Assert.Contains(insert, x => x.FieldName == "Nazwa artykułu" && x.NewValue == "Krzesło" && x.Group.EndsWith(":Dodano artykuł"));
            var update = changeSets[1].Changes;
            // A boolean is shown as Tak/Nie, and a field that was not set before has a null
            // OldValue.
            Assert.Contains(update, x => x.FieldName == "Dostawa na adres kontrahenta" && x.OldValue == "Tak" && x.NewValue == "Nie");
            Assert.Contains(update, x => x.FieldName == "Temat" && x.OldValue == null && x.NewValue == "Nowy temat");
        }

        [Fact]
        public void PositionPrices_CatalogPriceTypeContractorDiscountCurrencyAndGrossBasis()
        {
            var vm = NewOfferWindow();
            var position = AddPosition(vm, Tow, 3);
            // With no contractor, price type A applies without discount: 100 per unit, 3 × 100 =
            // 300.
            Assert.Equal(100m, position.StartPrice);
            Assert.Equal(100m, position.PriceListPrice);
            Assert.Equal(300m, position.ValueNet);

            // The contractor's Registry "7" becomes the payment register id 7. No seeded payment
            // form belongs to it, so the payment type list is empty.
            host.Db.Set<Contractor>().Single(x => x.Id == 10).Registry = "7";
            vm.ContractorId = 10;
            Wait(vm);
            Assert.Equal(7, vm.OfferPaymentRegisterId);
            Assert.Empty(vm.OfferPaymentTypeSource);
            // Price type B with the 10% discount: StartPrice 90, list price 81, 3 × 81 = 243.
            vm.PriceType = vm.FindPriceType('B');
            Wait(vm);
            Assert.Equal(90m, position.StartPrice);
            Assert.Equal(81m, position.PriceListPrice);
            Assert.Equal(243m, position.ValueAfterDiscount);

            // On a gross basis, prices include 23% VAT: 90 × 1.23 = 110.7 and 81 × 1.23 = 99.63.
            // Three units give 298.89 gross, 55.89 VAT, and the net total stays 243.
            vm.NetGrossSelected = 1;
            Wait(vm);
            Assert.Equal(110.7m, position.StartPrice);
            Assert.Equal(99.63m, position.Price);
            Assert.Equal(298.89m, position.ValueGross);
            Assert.Equal(55.89m, position.ValueVat);
            Assert.Equal(243m, position.ValueNet);
            Assert.Equal(298.89m, vm.GrossValue);

            vm.NetGrossSelected = 0;
            Wait(vm);
            vm.IsCurrencyCheckboxChecked = true;
            vm.SelectedCurrencyId = Eur;
            Wait(vm);
            // In EUR at rate 4, prices are divided by the rate, 90 / 4 = 22.5 and 81 / 4 = 20.25,
            // while NetValue stays 243 in PLN.
            Assert.Equal(4m, vm.CurrencyRate);
            Assert.Equal(22.5m, position.StartPrice);
            Assert.Equal(20.25m, position.Price);
            Assert.Equal(243m, vm.NetValue);
        }

        [Fact]
        public void PositionDiscounts_PercentCustomPriceAmountSpreadAndVatReset()
        {
            var vm = NewOfferWindow();
            var chair = AddPosition(vm, Tow, 2);
            var service = AddPosition(vm, Usl, 2);

            // 15% off 100 gives a price of 85, 2 × 15 = 30 discount and 170 after discount.
            chair.DiscountPercent = 15;
            Assert.Equal(85m, chair.Price);
            Assert.Equal(30m, chair.DiscountAmount);
            Assert.Equal(170m, chair.ValueAfterDiscount);

            // A typed price marks the discount as custom and derives the percent: (100 − 80) / 100
            // = 20%.
            chair.Price = 80m;
            Assert.True(chair.IsCustomDiscount);
            Assert.Equal(20m, chair.DiscountPercent);
            vm.ContractorId = 10;
            Wait(vm);
            Assert.Equal(80m, chair.Price);
            // The contractor's discount lowers the list price to 90, but the custom price 80 is
            // kept. The percent becomes (90 − 80) / 90 ≈ 11.11.
            Assert.Equal(11.11m, chair.DiscountPercent);

            vm.SelectedArticles.Add(chair);
            vm.SelectedArticles.Add(service);
            // The amount is spread in proportion to list values. The chair is 180 and the service
            // 2 × 45 = 90, 270 in all, so 27 is 10%: 180 → 162 and 90 → 81, 243 in total. This
            // replaces the chair's custom price.
            vm.SetDiscountAmountForAllArticles(27m);
            Assert.Equal(162m, chair.ValueAfterDiscount);
            Assert.Equal(81m, service.ValueAfterDiscount);
            Assert.Equal(243m, vm.NetValue);

            // 23% of 81 is 18.63. Setting null restores the product's own 8% rate, giving 6.48.
            service.DefaultVatRate = Vat23;
            Assert.Equal(18.63m, service.ValueVat);
            service.DefaultVatRate = null;
            Assert.Equal(Vat8, service.DefaultVatRate);
            Assert.Equal(6.48m, service.ValueVat);
        }

        [Fact]
        public void ProductSet_IsReplacedByItsArticlesWhenTheUserAgrees()
        {
            var vm = NewOfferWindow();
            AddPosition(vm, Tow, 1);
            AddPosition(vm, Zestaw, 1);
            // Passing the set's DTO, with the Yes answer from the constructor, replaces the set
            // position by its components.
            vm.SelectedArticleChanged(host.Resolve<IOfferArticleService>().GetArticleDto(Zestaw));

            Assert.Equal(new[] { "TOW1", "TOW1", "USL1" }, vm.Articles.Select(x => x.ArticleCode));
            Assert.Equal(new[] { 1, 2, 3 }, vm.Articles.Select(x => x.OrdinalNumber));
            // Positions are renumbered 1 to 3. Net value at price A without contractor is 100 +
            // 100 + 50 = 250.
            Assert.Equal(250m, vm.NetValue);
        }

        [Fact]
        public void Catalogue_ArticlesPricesSetComponentsAndExtraUnitComeFromCompanyFile()
        {
            // This second host reads its catalogue from the given company file instead of the
            // seeded tables.
            var crm = new ContactsHost("crm.xml");
            var articles = crm.Resolve<IOfferArticleService>();

            // Each article carries net prices keyed by the price type symbols 'A' and 'B', and the
            // set is typed ArticleType.Set.
            Assert.Equal(new[] { ("HER", 10m, 9m, ArticleType.Good), ("KAW", 20m, 18m, ArticleType.Good), ("ZES", 28m, 25m, ArticleType.Set) },
                articles.GetArticleDtosAll().Select(x => (x.Code, x.NetPrices['A'], x.NetPrices['B'], x.ArticleType)));
            Assert.Equal(new[] { "KAW", "HER" }, articles.GetArticleDtosForSet(102).Select(x => x.Code));
            Assert.Equal(new[] { "szt", "karton" }, crm.Resolve<IUoMRepository>().GetUnitsOfMeasurement(100));
            Assert.Equal(12m, crm.Resolve<ITalsazoDocumentCalculator>().GetProductInfo(100).GetUoMConversionFactor("karton"));
        }

        [Fact]
        public void EditedPositionDate_MarksOfferDirty()
        {
            var vm = NewOfferWindow();
            // Loading a saved offer leaves it clean; only the later position edit makes it dirty.
            vm.SetOfferById(SaveNewOffer(), null);
            Assert.False(vm.IsDirty);

            vm.Articles.Single().PlannedCompletionDate = DateTime.Today.AddDays(7);
            Assert.True(vm.IsDirty);
        }

        [Fact]
        public void OrderGeneratedForOpenOffer_RefreshesQuantityCompleted()
        {
            var vm = NewOfferWindow();
            vm.SetOfferById(SaveNewOffer(), null);
            // The order update is published only while the window is subscribed, so the refresh
            // happens between these two calls.
            vm.SubscribeEvents();
            var position = vm.Articles.Single();
            host.Db.Set<OfferOrderPosition>().Add(new OfferOrderPosition { OrderId = 7, OrderPositionId = 70, OfferId = vm.Id.Value, OfferPositionId = position.Id.Value, Quantity = 1.5m });
            // The "ZO" update for order 7 makes the window read the order link row added just
            // above.
            host.BasUpdate.Publish("ZO", new BasUpdateInfoEx(OperationType.Add, 7, false));
            vm.UnsubscribeEvents();

            // The 1.5 from the link row shows as completed quantity, and a generated order blocks
            // price edits.
            Assert.Equal(1.5m, position.QuantityCompleted);
            Assert.True(vm.IsOrderGenerated);
            Assert.False(position.CanEditPrice);
        }

        [Fact]
        public void Numbering_DepartmentCodeAndShortcutAndNumberTakenMeanwhileIsRegenerated()
        {
            var service = host.Resolve<IOfferApplicationService>();
            service.SaveOfferNumberTemplate("#n-#w-#W");
            // #w writes the department name and #W its code; the serial is the 5 passed in.
            Assert.Equal("5-Oddział-ODD", service.GetOfferNumber(new Offer { OfferDate = DateTime.Today, DeprtmentId = 2 }, 5));

            var vm = NewOfferWindow();
            vm.ContractorId = 10;
            Assert.Equal("1-Centrala-CEN", vm.OfferNumberFromTemplate);
            var other = SaveNewOffer();
            // The other offer takes serial 1 after the window showed its preview, so the save
            // stores 2 instead of the previewed number.
            Assert.True(vm.Save());
            Assert.NotEqual(other, vm.Id.Value);
            Assert.Equal("2-Centrala-CEN", service.GetOfferById(vm.Id.Value).OfferNumberFromTemplate);
        }

        [Fact]
        public void Numbering_TemplateWithoutSerialNumberIsRefusedAfterThreeTries()
        {
            // Without #n, every offer in a year gets the same number, so a second offer cannot get
            // a unique one.
            host.Resolve<IOfferApplicationService>().SaveOfferNumberTemplate("OF/#R");
            SaveNewOffer();
            var vm = NewOfferWindow();
            vm.ContractorId = 10;

            // The save throws a plain Exception with the user-facing message instead of returning
            // false.
            var error = Assert.Throws<Exception>(() => vm.Save());
            Assert.Equal("Nie można zapisać oferty ze względu na brak unikalności danych.", error.Message);
        }
    }
}
