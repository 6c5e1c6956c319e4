/*
 * Exercises the new-type offer document view models end to end: creation from an offer kind,
 * pricing and recalculation, numbering shared with classic offers, history, edit locking, copying,
 * printing, offer kinds and card filters. Each test gets its own ContactsHost, and the constructor
 * extends its database with price types, VAT rates, products, a discounted contractor, a payment
 * setup and an EUR rate. Changes that start view-model work go through Ui, which runs them and any
 * tasks they start synchronously on the test thread, so the assertions that follow see finished
 * recalculations. NewOffer and AddPosition build a kind 1 document with one position, the starting
 * point of most tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Contacts.ApplicationLayer.Managers.Interfaces;
using Contacts.ApplicationLayer.ViewModels.NewOffers;
using Contacts.ApplicationLayer.ViewModels.NewOffers.Reports;
using Contacts.BusinessLayer.Common;
using Contacts.BusinessLayer.DTOs.NewOffer.Report;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.Managers;
using Contacts.Interfaces.Repositories;
using PrilaDex.Common.Interfaces;
using PrilaDex.Handel.ApplicationLayer;
using PrilaDex.Handel.ApplicationLayer.Interfaces.Reports;
using PrilaDex.Handel.BusinessLayer.DTO.Report;
using PrilaDex.Handel.BusinessLayer.Entities;
using PrilaDex.Handel.BusinessLayer.Entities.Pricing;
using PrilaDex.Handel.BusinessLayer.Entities.ReportTemplates;
using PrilaDex.Handel.Core.BusinessLayer.Entities.WorkParameters;
using PrilaDex.Handel.Core.Constants;
using PrilaDex.Handel.Interfaces.TalsazoInterop;
using PrilaDex.Handel.Interfaces.ViewModels.Documents;
using PrilaDex.HandelBusinessLayer.Entities;
using PrilaDex.Users.Interfaces.DTO;
using PrilaDex.Users.Interfaces.Services;
using Unity;
using Xunit;
using OfferDetailsMasterViewModel = Contacts.ApplicationLayer.ViewModels.Offers.OfferDetailsMasterViewModel;

namespace Contacts.ApplicationLayer.Tests
{
    /// <summary>
    /// Oferty nowego typu przez to, co rejestruje moduł Contacts, nad bazą firmy z cennikiem dwóch typów cen
    /// (A brutto, B netto), stawkami 23/8/0%, kontrahentem z rabatem 10% i typem ceny B netto, rodzajem oferty "Standard".
    /// Numeracja (szablon "OF/#n/#R") i statusy ofert to usługi ofert klasycznych zarejestrowane przez moduł.
    /// </summary>
    public class NewOfferJobsTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so every test starts on a fresh
        /// host and database.
        /// </summary>
        private readonly ContactsHost _host = new ContactsHost();

        public NewOfferJobsTests()
        {
            var db = _host.Db;
            db.Set<OfferStatus>().Add(new OfferStatus { Id = 1, Name = "Nowa", IsInitial = true });
            // The template is stored through the offer service rather than as a row; the tests
            // expect its first number to be OF/1/ followed by the current year.
            _host.Resolve<IOfferApplicationService>().SaveOfferNumberTemplate("OF/#n/#R");
            db.Set<VatRate>().AddRange(new[] { new VatRate { Id = 1, Value = 0.23, Name = "23" }, new VatRate { Id = 2, Value = 0.08, Name = "8" }, new VatRate { Id = 3, Value = 0, Name = "0" } });
            // Type A is gross and type B is net; offer kind 1 below uses A, and contractor 11 uses
            // B.
            db.Set<SellingPriceType>().Add(new SellingPriceType { Id = 1, Name = "Detaliczna", Symbol = "A", IsActive = true, DefinedType = true, IsGross = true });
            db.Set<SellingPriceType>().Add(new SellingPriceType { Id = 2, Name = "Hurtowa", Symbol = "B", IsActive = true, DefinedType = true, IsGross = false });
            db.Set<ProductsShort>().Add(new ProductsShort { Id = 100, Code = "KAW", Name = "Kawa", UnitOfMeasurement = "szt", VatRateId = 1, BasePrice = 15m });
            db.Set<ProductsShort>().Add(new ProductsShort { Id = 101, Code = "HER", Name = "Herbata", UnitOfMeasurement = "szt", VatRateId = 2 });
            db.Set<ProductsShort>().Add(new ProductsShort { Id = 102, Code = "USL", Name = "Montaż", UnitOfMeasurement = "h", VatRateId = 1, Type = 1 });
            // One carton of product 100 is 12 pieces; the first test switches units through this
            // factor.
            db.Set<ProductUnitConversion>().Add(new ProductUnitConversion { ProductId = 100, UnitOfMeasurement = "karton", Factor = 12m });
            // Gross is net times the product's VAT rate: 20 × 1.23 = 24.60 and 18 × 1.23 = 22.14
            // for product 100, 10 × 1.08 = 10.80 for product 101. Product 102 has no selling
            // prices.
            db.Set<ProductSellingPrice>().AddRange(new[]
            {
                new ProductSellingPrice { ProductId = 100, SellingPriceTypeId = 1, Net = 20m, Gross = 24.60m },
                new ProductSellingPrice { ProductId = 100, SellingPriceTypeId = 2, Net = 18m, Gross = 22.14m },
                new ProductSellingPrice { ProductId = 101, SellingPriceTypeId = 1, Net = 10m, Gross = 10.80m },
                new ProductSellingPrice { ProductId = 101, SellingPriceTypeId = 2, Net = 9m, Gross = 9.72m }
            });
            // Contractor 11 has a 10% discount, price type B and price kind N, which the
            // contractor-change and print tests expect positions to pick up.
            db.Set<Contractor>().Add(new Contractor { Id = 11, Shortcut = "XYZ", Name = "XYZ S.A.", NIP = "7770001111", City = "Poznań", PostalCode = "60-001", Street = "Długa", HouseNumber = "5", Discount = 10, SalesPriceType = "B", SalesPriceKind = "N", Active = true });
            db.Set<CashRegistry>().Add(new CashRegistry { Id = 1, Name = "KASA", RegistryType = 0 });
            db.Set<PaymentForm>().Add(new PaymentForm { Id = 1, Klient = 5, Name = "Gotówka", RegistryType = 0, Active = 1 });
            // Offer kind 1, which NewOffer uses, prices in type A gross and points to payment
            // register 1.
            db.Set<OfferKind>().Add(new OfferKind { Id = 1, CardName = "Standard", SellingPriceTypeId = 1, IsGross = true, PaymentRegisterId = 1 });
            // Gives user 1 department 1, register 1 and payment form 1, whose Klient value 5 is
            // the PaymentFormId a saved offer is expected to carry.
            db.Set<UserWorkContext>().Add(new UserWorkContext { UserId = 1, DepartmentId = 1, PaymentRegistryId = 1, PaymentFormId = 1 });
            db.Set<Currency>().Add(new Currency { Id = 1, Shortcut = "EUR", IsActive = true });
            // The rate is dated yesterday, and the currency test expects it as the EUR rate 4.0.
            db.Set<CurrencyRateEntry>().Add(new CurrencyRateEntry { Currency = "EUR", Date = DateTime.Today.AddDays(-1), Rate = 4.0 });
            // Adds a CompanyData table with name and tax number columns to the current company
            // database, which the print test reads as the company section.
            var company = Lorvomex.Common.Company.CompanyDatabase.Current.Table("CompanyData");
            company.Columns.Add("Name");
            company.Columns.Add("Nip");
            company.Rows.Add("Forte Handel sp. z o.o.", "5250000000");
        }

        [Fact]
        public void NewOfferDocument_PricesPositionsFromKindSavesAndLoads()
        {
            // Product 100 in type A gross, quantity 2: list price 24.60, gross 2 × 24.60 = 49.20,
            // net 2 × 20 = 40.00, VAT 9.20.
            var vm = NewOffer(out var position, 100, 2);

            Assert.Equal(24.60m, position.PriceListPrice);
            Assert.Equal(new[] { 49.20m, 9.20m, 40.00m }, new[] { vm.GrossValue, vm.VatValue, vm.NetValue });
            // With factor 12 the list price becomes 24.60 × 12 = 295.20 and net becomes 2 × 12 ×
            // 20 = 480.00; switching back to pieces restores factor 1 and 40.00.
            Ui(() => position.UnitOfMeasurement = "karton");
            Assert.Equal(new[] { 12m, 295.20m, 480.00m, 480.00m }, new[] { position.ConversionFactor, position.PriceListPrice, position.ValueNet, vm.NetValue });
            Ui(() => position.UnitOfMeasurement = "szt");
            Assert.Equal(new[] { 1m, 24.60m, 40.00m }, new[] { position.ConversionFactor, position.PriceListPrice, vm.NetValue });
            Assert.Equal("OF/1/" + DateTime.Today.Year, vm.OfferNumber);
            vm.Subject = "Kawa dla biura";
            // The duplicate tag is expected to be stored once, so the reloaded tags are the two
            // distinct values in order.
            vm.SelectedTags = new List<object> { "VIP", "Hurt", "VIP" };
            var contact = _host.AddContact("Anna", 1, 10);
            // The contact is added with contractor 10, so setting it is expected to fill the
            // document's contractor.
            Ui(() => vm.SetContact(contact.ContactId));
            Assert.Equal(10, vm.ContractorData.ContractorId);

            Assert.True(Ui(vm.SaveDocument));

            var loaded = _host.Resolve<OfferDocumentDetailsMasterViewModel>();
            loaded.Edit(vm.Id.Value);
            // The loaded header is expected to keep the payment form's Klient value 5 and to
            // prefix the number with the offer label.
            Assert.Equal(new object[] { "Kawa dla biura", contact.ContactId, 10, 5, 49.20m, "Oferta: OF/1/" + DateTime.Today.Year }, new object[] { loaded.Subject, loaded.ContactId, loaded.ContractorData.ContractorId, loaded.PaymentFormId, loaded.GrossValue, loaded.HeaderInfo });
            Assert.Equal(new object[] { "VIP", "Hurt" }, loaded.SelectedTags);
            var loadedPosition = Assert.Single(loaded.PositionsViewModel.Positions);
            Assert.Equal(new object[] { 100, "KAW", 2m, 49.20m }, new object[] { loadedPosition.ProductId, loadedPosition.ProductCode, loadedPosition.Quantity, loadedPosition.ValueGross });
            // A saved document reopens read-only; the history and lock tests call BeginEdit before
            // changing it.
            Assert.True(loaded.IsReadOnly);
        }

        [Fact]
        public void Numbering_OfferDocumentsAndClassicOfferShareOneSequence()
        {
            var first = NewOffer(out _, 100, 1);
            var second = NewOffer(out _, 100, 1);
            // Both documents get a contractor, because without a contractor or contact saving
            // raises a warning question, as the save test shows.
            Ui(() => first.ContractorData.ContractorId = second.ContractorData.ContractorId = 10);
            Assert.True(Ui(first.SaveDocument) && Ui(second.SaveDocument));

            // The classic offer is saved after both documents, so it draws the third number.
            Assert.True(ClassicOffer(10).Save());

            var year = DateTime.Today.Year;
            // Each offer row is expected to hold a plain number and a templated one: the documents
            // take 1 and 2, and the classic offer takes 3, so all three come from one counter.
            Assert.Equal(new[] { "1/" + year, "OF/1/" + year, "2/" + year, "OF/2/" + year, "3/" + year, "OF/3/" + year },
                _host.Db.Set<Offer>().OrderBy(x => x.Id).SelectMany(x => new[] { x.OfferNumber, x.OfferNumberFromTemplate }));
        }

        [Fact]
        public void OfferDocumentHistory_SaveAndEditShownAsChangeSets()
        {
            var vm = NewOffer(out _, 100, 1);
            Ui(() => vm.ContractorData.ContractorId = 10);
            Ui(vm.SaveDocument);
            var edit = _host.Resolve<OfferDocumentDetailsMasterViewModel>();
            edit.Edit(vm.Id.Value);
            // The reopened document is read-only, so the edit starts with BeginEdit.
            Assert.True(edit.BeginEdit());
            edit.Subject = "Nowy temat";
            Assert.True(Ui(edit.SaveDocument));

            var loaded = _host.Resolve<OfferDocumentDetailsMasterViewModel>();
            loaded.Edit(vm.Id.Value);
            var changeSets = loaded.HistoryViewModel.Changes;
            Assert.Equal(2, changeSets.Count);
            // The first change set records the contractor set at creation, grouped under the
            // document id and the add-offer label; the second holds the subject edit, whose old
            // value was null.
            Assert.Contains(changeSets[0].Changes, x => x.FieldName == "Kontrahent" && x.NewValue == "ABC sp. z o.o." && x.Group == vm.Id + ":Dodano ofertę");
            Assert.Contains(changeSets[1].Changes, x => x.FieldName == "Temat" && x.OldValue == null && x.NewValue == "Nowy temat");
        }

        [Fact]
        public void GrossContractor_PricedGrossInClassicOfferAndOfferDocument()
        {
            // Contractor 10 is switched to price kind B before the documents are built.
            _host.Db.Set<Contractor>().Single(x => x.Id == 10).SalesPriceKind = "B";
            var document = NewOffer(out _, 100, 1);
            // Setting the document to net first means that the later true IsGross can only come
            // from the contractor change.
            Ui(() => document.IsGross = false);

            Ui(() => document.ContractorData.ContractorId = 10);

            // The classic offer is expected to show the contractor's gross kind as
            // NetGrossSelected 1.
            Assert.Equal(new object[] { 1, true }, new object[] { ClassicOffer(10).NetGrossSelected, document.IsGross });
        }

        [Fact]
        public void SaveOffer_WithoutContractorAndContact_AsksAboutWarningAndSavesOnlyWhenConfirmed()
        {
            var vm = NewOffer(out _, 100, 1);
            // The answer No to the missing contractor/contact question stops the save, so Id stays
            // null.
            _host.Messages.NextAnswer = MessageResult.No;

            Assert.False(Ui(vm.SaveDocument));
            Assert.Null(vm.Id);
            Assert.Contains(_host.Messages.Messages, m => m.Contains("Kontakt lub kontrahent nie został w wybrany."));

            // Quantity 0 makes validation fail even after the answer Yes, and the error names the
            // position by its ordinal number.
            vm.PositionsViewModel.Positions[0].Quantity = 0;
            _host.Messages.NextAnswer = MessageResult.Yes;
            Assert.False(Ui(vm.SaveDocument));
            Assert.Contains(_host.Messages.Messages, m => m.StartsWith("Błąd [Zapis dokumentu]: Pozycja 1: Ilość musi być większa od zera."));
        }

        [Fact]
        public void ContractorChange_RecalculatesPositionsWithContractorPriceTypeKindAndDiscount()
        {
            var vm = NewOffer(out var position, 100, 2);

            Ui(() => vm.ContractorData.ContractorId = 11);

            Assert.Equal(new object[] { 2, false, 2 }, new object[] { vm.SellingPriceTypeId, vm.IsGross, position.PositionSellingPriceTypeId });
            // Type B with a 10% discount: list price 18, discount 1.80, price 16.20, net 2 × 16.20
            // = 32.40, VAT 23% of 32.40 = 7.452 rounded to 7.45, gross 39.85.
            Assert.Equal(new[] { 18m, 1.80m, 16.20m, 32.40m, 7.45m, 39.85m }, new[] { position.PriceListPrice, position.DiscountAmount, position.Price, position.ValueNet, position.ValueVat, position.ValueGross });
            Assert.Equal(new[] { 39.85m, 7.45m, 32.40m }, new[] { vm.GrossValue, vm.VatValue, vm.NetValue });
            // The receiver is expected to follow the contractor when none was set.
            Assert.Equal(11, vm.ContractorData.ReceiverId);
        }

        [Fact]
        public void RecalculationBranches_PriceTypeCurrencyRateZeroVatAndPriceKind()
        {
            var vm = NewOffer(out var position, 100, 2);

            // Changing the header price type asks whether to reprice positions issued in type A;
            // the position is then expected on type B net, list price 18 and net 2 × 18 = 36.
            Ui(() => vm.SellingPriceTypeId = 2);
            Assert.Contains("Pytanie: Czy chcesz uaktualnić nowy typ ceny w pozycjach wystawionych w cenie A?", _host.Messages.Messages);
            Assert.Equal(new object[] { false, 2, 18m, 36m }, new object[] { vm.IsGross, position.PositionSellingPriceTypeId, position.PriceListPrice, position.ValueNet });

            // EUR at the seeded rate 4.0: list price 18 / 4.0 = 4.50, net 2 × 4.50 = 9.00.
            Ui(() => { vm.IsCurrencyVisible = true; vm.Currency = "EUR"; });
            Assert.Equal(new[] { 4.0m, 4.50m, 9.00m }, new[] { vm.CurrencyRate.Value, position.PriceListPrice, vm.NetValue });

            // Rate 4.5: 18 / 4.5 = 4.00, net 8.00, gross 8.00 × 1.23 = 9.84.
            Ui(() => vm.CurrencyRate = 4.5m);
            Assert.Equal(new[] { 4.00m, 8.00m, 9.84m }, new[] { position.PriceListPrice, vm.NetValue, vm.GrossValue });

            // Zero VAT moves the position to rate 3, so VAT is 0 and gross equals net 8.00.
            Ui(() => vm.ZeroVatRate = true);
            Assert.Equal(new object[] { 3, 0m, 8.00m }, new object[] { position.VatRateId, vm.VatValue, vm.GrossValue });

            Ui(() => { vm.ZeroVatRate = false; vm.IsGross = true; });
            // VAT 23% is back and pricing is gross: list price 4.00 × 1.23 = 4.92, gross 9.84, VAT
            // 1.84.
            Assert.Equal(new object[] { 1, 4.92m, 9.84m, 1.84m }, new object[] { position.VatRateId, position.PriceListPrice, vm.GrossValue, vm.VatValue });
        }

        [Fact]
        public void RecalculationBranches_DeclinedContractorRecalculationAndReceiverContext()
        {
            var vm = NewOffer(out var position, 100, 1);
            _host.Messages.NextAnswer = MessageResult.No;

            Ui(() => vm.ContractorData.ContractorId = 11);

            // Declining the recalculation keeps kind 1's type A gross price 24.60, even though the
            // contractor is now 11.
            Assert.Equal(new object[] { 1, true, 24.60m }, new object[] { vm.SellingPriceTypeId, vm.IsGross, position.PriceListPrice });

            vm.ContractorData.ReceiverId = 10;
            // The recalculation context is expected to copy contractor and receiver from the view
            // model as separate values.
            var context = new OfferDocumentMasterViewModelToRecalculationContext(vm);
            Assert.Equal(new int?[] { 11, 10 }, new[] { context.ContractorId, context.ReceiverId });
        }

        [Fact]
        public void EditLock_OrderGeneratedOrOtherUserEditing_RefusesAndCopyGetsNewNumberAndId()
        {
            var saved = NewOffer(out _, 100, 2);
            Ui(() => saved.ContractorData.ContractorId = 10);
            Ui(saved.SaveDocument);
            var id = saved.Id.Value;

            var first = _host.Resolve<OfferDocumentDetailsMasterViewModel>();
            first.Edit(id);
            Assert.True(first.BeginEdit());
            var other = _host.Resolve<OfferDocumentDetailsMasterViewModel>();
            // The second view model gets its own login service with user 2, so the lock held by
            // the first one counts as another user's.
            other.DocumentLoginService = OtherUser();
            other.Edit(id);
            Assert.False(other.BeginEdit());
            // The warning names the login of user 1, who holds the lock.
            Assert.Contains("Ostrzeżenie: Dokument jest edytowany przez użytkownika jan.", _host.Messages.Messages);
            // Disposing the first view model releases its lock, after which user 2 can begin
            // editing.
            first.Dispose();
            Assert.True(other.BeginEdit());
            other.Dispose();

            // A related document linked to the offer table makes BeginEdit refuse, and the related
            // list shows its number.
            _host.Db.Set<RelatedDocument>().Add(new RelatedDocument { TableId = (int)Tables.DokumentyOferta, DocumentId = id, RelatedTableId = 1, RelatedDocumentId = 7, RelatedDocumentNumber = "ZO 7/2026" });
            var locked = _host.Resolve<OfferDocumentDetailsMasterViewModel>();
            locked.Edit(id);
            Assert.False(locked.BeginEdit());
            Assert.Equal("ZO 7/2026", Assert.Single(locked.RelatedDocumentsViewModel.RelatedDocuments).RelatedDocumentNumber);

            var copy = _host.Resolve<OfferDocumentDetailsMasterViewModel>();
            // A copy starts editable and on save gets its own id and number; its article rows are
            // added beside the original's, two rows in total with one still on the original offer.
            Ui(() => copy.InitializeCopy(id));
            Assert.False(copy.IsReadOnly);
            Ui(copy.SaveDocument);
            Assert.NotEqual(id, copy.Id);
            Assert.Equal(2, _host.Db.Set<OfferArticle>().Count());
            Assert.Single(_host.Db.Set<OfferArticle>(), x => x.OfferId == id);
        }

        [Fact]
        public void AddManyItemsAndRemovePositionsCommand_ChosenProductsAddedSelectedRemovedHeaderRecalculated()
        {
            var vm = NewOffer(out var coffee, 100, 1);
            ((TalsazoNavigator)_host.Resolve<ITalsazoNavigator>()).NextChosenProducts = new ChosenProducts { Items = { 101, 100 } };
            vm.LinkClient = new object();
            Ui(() => vm.AddManyItemsCommand.Execute(null));
            var tea = vm.PositionsViewModel.Positions[1];
            var coffee2 = vm.PositionsViewModel.Positions[2];
            Assert.Equal(new object[] { "HER", 1m, "KAW" }, new object[] { tea.ProductCode, tea.Quantity, coffee2.ProductCode });
            vm.PositionsViewModel.SelectedPositions.Add(coffee2);

            // Removing the selected second coffee leaves the first coffee and the tea, renumbered
            // 1 and 2, with gross 24.60 + 10.80 = 35.40.
            Ui(() => vm.RemoveDocumentPositionsCommand.Execute(null));

            Assert.Equal(new[] { coffee, tea }, vm.PositionsViewModel.Positions);
            Assert.Equal(new[] { 1, 2 }, vm.PositionsViewModel.Positions.Select(x => x.OrdinalNumber));
            Assert.Equal(35.40m, vm.GrossValue);
            // Only checks that these commands exist.
            Assert.All(new[] { vm.SaveInBufferCommand, vm.ContractorPreviewCommand, vm.ReceiverPreviewCommand, vm.UseIncidentalContractorDataCommand, vm.UseIncidentalDeliveryDataCommand, vm.ContractorAddCommand, vm.ReceiverAddCommand, vm.InitializePositionCommand }, Assert.NotNull);
        }

        [Fact]
        public void OfferKinds_AddUpdateAndRefuseEmptyName()
        {
            // Department 1 gets flag 128, and the departments list is expected to hold only
            // department 1, leaving out department 2 with its unchanged flag.
            _host.Db.Set<Contacts.BusinessLayer.Model.Department>().First(x => x.Id == 1).Flag = 128;
            var vm = _host.Resolve<OfferKindViewModel>();
            Assert.Equal(new[] { 1 }, vm.DepartmentsSource.Select(x => x.Id));

            vm.SaveCommand.Execute(null);
            // Saving without a name shows this error and adds no kind, as the final count of two
            // confirms.
            Assert.Contains("Błąd: Nazwa rodzaju nie może być pusta.", _host.Messages.Messages);

            vm.OfferKindName = "Eksport";
            vm.PaymentRegisterId = 1;
            vm.PaymentFormId = 5;
            vm.OfferInCurrency = true;
            vm.SaveCommand.Execute(null);
            var kinds = _host.Resolve<IOfferKindsRepository>();
            var added = kinds.GetAll().Single(x => x.CardName == "Eksport");
            // The view model is expected to end with DialogResult true after a successful save.
            Assert.Equal(new object[] { 1, 5, true, true }, new object[] { added.PaymentRegisterId, added.PaymentFormId, added.OfferInCurrency, vm.DialogResult });

            var edit = _host.Resolve<OfferKindViewModel>();
            edit.InitializeForEdit(added.Id);
            edit.OfferKindName = "Eksport UE";
            edit.SaveCommand.Execute(null);
            Assert.Equal("Eksport UE", kinds.GetById(added.Id).CardName);
            // Two kinds remain, the seeded one and the edited one, so the update changed the row
            // rather than adding another.
            Assert.Equal(2, kinds.GetAll().Count);
        }

        [Fact]
        public void PrintOffer_FillsReportDataFromOfferContractorCompanyAndVatSummary()
        {
            var vm = NewOffer(out _, 100, 2);
            // For contractor 11 with 10% off type B: coffee 2 × 16.20 = 32.40 at 23% gives 39.85,
            // and tea 9 − 0.90 = 8.10 at 8% gives 8.75, for 48.60 in total.
            AddPosition(vm, 101, 1);
            vm.Subject = "Oferta na kawę";
            Ui(() => vm.ContractorData.ContractorId = 11);
            Ui(vm.SaveDocument);

            var print = _host.Resolve<OfferPrintReportInstanceViewModel>();
            print.DocumentId = vm.Id.Value;
            // The data source is a list with one ReportObject whose sections are read by name.
            var report = (ReportObject)Assert.Single((List<object>)print.GetReportDataSourceWithData());

            var offer = (OfferDtoForReport)report["OfferDtoForReport"];
            var contractor = (ContractorDtoForReport)report["Contractor"];
            // The price type name comes from type B, the amount in words is in Polish, and the
            // creator is the logged-on user.
            Assert.Equal(new object[] { "Oferta na kawę", "PLN", "Hurtowa", 48.60m, "czterdzieści osiem złotych 60/100", "jan" }, new object[] { offer.Subject, offer.Currency, offer.PriceType, offer.SummaryGrossPrice, offer.AmountToPayInWords, offer.OfferCreator.LoginName });
            Assert.Equal(new[] { "XYZ S.A.", "7770001111", "60-001" }, new[] { contractor.Name, contractor.NIP, contractor.PostalCode });
            Assert.Equal("XYZ S.A.", offer.Receiver.Name);
            // The company name comes from the CompanyData table that the constructor added.
            Assert.Equal("Forte Handel sp. z o.o.", ((CompanyDtoForReport)report["Company"]).Name);
            var vat = (List<VatValuesSummary>)report["VatValuesForSummary"];
            Assert.Equal(new[] { "23", "8" }, vat.Select(x => x.VatRateName));
            Assert.Equal(new[] { 32.40m, 8.10m }, vat.Select(x => x.SummedValueNet));
            var positions = (List<ReportObject>)report["Positions"];
            Assert.Equal(new object[] { "KAW", "23", "HER", "8" }, new[] { positions[0]["ProductCode"], positions[0]["VatRateName"], positions[1]["ProductCode"], positions[1]["VatRateName"] });
        }

        [Fact]
        public void PrintOffer_IncidentalContractorAfterAnotherOfferAndTemplateDesign()
        {
            // Another offer with a registered contractor is printed first, so the check below
            // shows that its contractor data are not carried over to the next report.
            var other = NewOffer(out _, 100, 1);
            Ui(() => other.ContractorData.ContractorId = 11);
            Ui(other.SaveDocument);
            var vm = NewOffer(out _, 100, 1);
            vm.ContractorData.IsIncidentalContractor = true;
            vm.ContractorData.ContractorName = "Jan Kowalski";
            Ui(vm.SaveDocument);
            // The stored contractor row is edited directly, and the report is expected to read the
            // postal code and city from it.
            var stored = _host.Db.Set<OfferContractorAndReceiver>().Single(x => x.OfferId == vm.Id);
            stored.ContractorCode = "00-950";
            stored.ContractorCity = "Warszawa";

            var dataSource = _host.Resolve<IOfferDataSourceService>();
            dataSource.GetOfferDocumentReportDataSource(other.Id.Value, null);
            var report = (ReportObject)((List<object>)dataSource.GetOfferDocumentReportDataSource(vm.Id.Value, null))[0];
            var contractor = (ContractorDtoForReport)report["Contractor"];
            Assert.Equal(new[] { "Jan Kowalski", "00-950", "Warszawa" }, new[] { contractor.Name, contractor.PostalCode, contractor.City });

            // Adding a commercial-offer template lets the designer open and makes the print view
            // list it.
            _host.Db.Set<DocumentReportTemplate>().Add(new DocumentReportTemplate { Id = 1, Name = "Oferta", DocumentType = ReportTemplateDocumentType.CommercialOffer });
            var design = _host.Resolve<OfferEditReportTemplateViewModel>();
            Assert.True(design.OpenDesigner());
            // Designer data has the same sections but no offer behind them, so Subject is null.
            var empty = (ReportObject)((List<object>)design.DesignerDataSource)[0];
            Assert.Null(((OfferDtoForReport)empty["OfferDtoForReport"]).Subject);
            var print = _host.Resolve<OfferPrintReportInstanceViewModel>();
            Assert.Equal("Oferta", Assert.Single(print.Templates).Name);
        }

        [Fact]
        public void OffersCustomFilters_ApplyProductFilterAndClear()
        {
            var filters = _host.Resolve<IOffersCardIndexCustomFiltersService>();
            var changes = 0;
            filters.ActiveFilterChanged += (s, e) => changes++;
            var vm = _host.Resolve<OffersCustomFiltersViewModel>();
            // Only products 100 and 101 are listed, not product 102 with Type 1; sorted descending
            // the codes are KAW, HER.
            Assert.Equal(new[] { "KAW", "HER" }, vm.ArticlesSource.Select(x => x.Code).OrderByDescending(x => x));

            vm.ArticleId = 101;
            vm.ApplyCommand.Execute(null);
            // Apply publishes the chosen article and raises ActiveFilterChanged once.
            Assert.Equal(new object[] { 101, 1 }, new object[] { filters.ActiveFilter.ArticleId, changes });

            vm.ClearCommand.Execute(null);
            vm.ApplyCommand.Execute(null);
            Assert.Null(filters.ActiveFilter.ArticleId);
            // A newly resolved filter view model is expected to show no article after the filter
            // was cleared.
            Assert.Null(_host.Resolve<OffersCustomFiltersViewModel>().ArticleId);
        }

        /// <summary>
        /// Creates a document from offer kind 1 inside Ui so its setup work finishes, then adds one
        /// position.
        /// </summary>
        private OfferDocumentDetailsMasterViewModel NewOffer(out OfferDocumentPositionViewModel position, int productId, decimal quantity)
        {
            var vm = _host.Resolve<OfferDocumentDetailsMasterViewModel>();
            Ui(() => vm.NewDocument(new NewDocumentParameters { KindId = 1 }));
            position = AddPosition(vm, productId, quantity);
            return vm;
        }

        /// <summary>
        /// Sets IsLoaded before the contractor; the tests then read NetGrossSelected or call Save
        /// on the result.
        /// </summary>
        private OfferDetailsMasterViewModel ClassicOffer(int contractorId)
        {
            var vm = _host.Resolve<OfferDetailsMasterViewModel>();
            vm.IsLoaded = true;
            vm.ContractorId = contractorId;
            return vm;
        }

        /// <summary>
        /// Adds the empty position first and then sets product and quantity inside one Ui call, so
        /// pricing that reacts to these changes finishes before the method returns.
        /// </summary>
        private static OfferDocumentPositionViewModel AddPosition(OfferDocumentDetailsMasterViewModel vm, int productId, decimal quantity)
        {
            var position = new OfferDocumentPositionViewModel();
            Ui(() =>
            {
                vm.PositionsViewModel.Positions.Add(position);
                position.ProductId = productId;
                position.Quantity = quantity;
            });
            return position;
        }

        /// <summary>
        /// A separate login service with user 2 logged on, used to act as a second user on the same
        /// document.
        /// </summary>
        private static ILoginService OtherUser()
        {
            var login = new LoginService();
            login.LogOn(new User { Id = 2, Login = "ewa" });
            return login;
        }

        /// <summary>Jak na wątku okna: zadania tła modelu widoku i ich kontynuacje biegną od razu, po kolei.</summary>
        private static T Ui<T>(Func<T> action)
        {
            // With InlineScheduler, StartNew runs the delegate at once on this thread, and tasks
            // or continuations started inside on TaskScheduler.Current also run inline, so Result
            // never waits on another thread.
            var task = Task.Factory.StartNew(action, CancellationToken.None, TaskCreationOptions.None, new InlineScheduler());
            try
            {
                return task.Result;
            }
            catch (AggregateException e)
            {
                // Rethrows the inner exception so a failing assertion or view-model error surfaces
                // with its own type rather than as AggregateException.
                throw e.InnerException;
            }
        }

        private static void Ui(Action action)
        {
            Ui(() =>
            {
                action();
                return 0;
            });
        }

        /// <summary>
        /// QueueTask runs each task as soon as it is queued, so nothing is ever pending and
        /// GetScheduledTasks has nothing to report.
        /// </summary>
        private sealed class InlineScheduler : TaskScheduler
        {
            protected override void QueueTask(Task task) => TryExecuteTask(task);

            protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued) => TryExecuteTask(task);

            protected override IEnumerable<Task> GetScheduledTasks() => Enumerable.Empty<Task>();
        }
    }
}
