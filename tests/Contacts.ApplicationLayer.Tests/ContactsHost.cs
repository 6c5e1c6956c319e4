using System;
using System.Linq;
using Contacts.ApplicationLayer;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.Managers;
using Lorvomex.Common.Company;
using PrilaDex.App.Interfaces.BasUpdate;
using PrilaDex.Common.Application;
using PrilaDex.Common.Interfaces;
using PrilaDex.Handel.ApplicationLayer;
using PrilaDex.Common.Licencing;
using PrilaDex.Company.Interfaces.Services;
using PrilaDex.Handel.Dal;
using PrilaDex.Handel.Interfaces.Services.Documents;
using PrilaDex.HandelBusinessLayer.Entities;
using PrilaDex.Users.Interfaces.DTO;
using PrilaDex.Users.Interfaces.Services;
using Prism.Events;
using Prism.Ioc;
using Unity;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Contacts.ApplicationLayer.Tests
{
    /// <summary>
    /// Kontener jak na starcie programu (usługi platformy + moduł Contacts) nad pustą bazą firmy z użytkownikami,
    /// kontrahentem i działami.
    /// </summary>
    public class ContactsHost
    {
        public ContactsHost()
        {
            CompanyDatabase.Current = new CompanyDatabase();
            Container = new UnityContainer();
            Container.RegisterInstance(Container);
            Container.RegisterInstance<IEventAggregator>(Events);
            var login = new LoginService();
            login.LogOn(new User { Id = 1, Login = "jan" });
            Container.RegisterInstance<ILoginService>(login);
            Container.RegisterInstance<IShowMessage>(Messages);
            Container.RegisterInstance<IModuleLicence>(new ModuleLicence());
            Container.RegisterInstance<IBasUpdateSubscription>(BasUpdate);
            Container.RegisterInstance<ICompanyDataService>(new CompanyDataService());
            Container.RegisterInstance<IDocumentNoticesService>(new DocumentNoticesService());
            Container.RegisterInstance<IDocumentAttachmentsService>(new DocumentAttachmentsService());
            Container.RegisterInstance<IVatCalculator>(new VatCalculator());
            Container.RegisterInstance<ICurrencyManager>(new CurrencyManager());
            Container.RegisterInstance<IOfferArticleCalculatorService>(new OfferArticleCalculatorService());
            TradeDocumentsPlatform.Register(Container);
            new ContactsModule().RegisterTypes(new UnityContainerExtension(Container));

            var db = Db;
            db.Set<UserTeleContact>().Add(new UserTeleContact { Id = 1, LoginName = "jan", IsActive = true });
            db.Set<UserTeleContact>().Add(new UserTeleContact { Id = 2, LoginName = "ewa", IsActive = true });
            db.Set<Contractor>().Add(new Contractor { Id = 10, Shortcut = "ABC", Name = "ABC sp. z o.o.", NIP = "5250001009", Active = true });
            db.Set<Department>().Add(new Department { Id = 1, Shortcut = "Centrala", Code = "CEN" });
            db.Set<Department>().Add(new Department { Id = 2, Shortcut = "Oddział", Code = "ODD" });
            db.Set<UserDepartment>().Add(new UserDepartment { UserId = 1, DepartmentId = 1, IsDefault = true });
        }

        public IUnityContainer Container { get; }

        public EventAggregator Events { get; } = new EventAggregator();

        public BasUpdateSubscription BasUpdate { get; } = new BasUpdateSubscription();

        public ShowMessageService Messages { get; } = new ShowMessageService(null);

        public TradeDbContext Db => new WorkingContext().DbContext;

        public T Resolve<T>()
        {
            return Container.Resolve<T>();
        }

        public Contact AddContact(string firstName, int ownerId, int? contractorId = null)
        {
            var contact = new Contact { ContactId = Db.NextId<Contact>(x => x.ContactId), FirstName = firstName, LastName = "Test", OwnerId = ownerId, ContractorId = contractorId, IsActive = true };
            Db.Set<Contact>().Add(contact);
            return contact;
        }
    }
}
