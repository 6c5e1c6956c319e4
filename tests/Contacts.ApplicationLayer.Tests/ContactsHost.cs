/*
 * Builds a started application shell for tests, either over a fresh company database seeded with
 * two users, one contractor and two departments, or over a company file resolved against the
 * application base directory. The company database is assigned as the process-wide current one
 * before the shell is created and started. That static state is why the assembly turns off
 * parallel test runs: two hosts at once would replace each other's database. Tests reach services
 * through the shell's Unity container and read or seed data through Db.
 */
using System;
using System.IO;
using Contacts.BusinessLayer.Model;
using Forte.Start;
using Lorvomex.Common.Company;
using PrilaDex.App.Interfaces.BasUpdate;
using PrilaDex.Common.Application;
using PrilaDex.Common.Interfaces;
using PrilaDex.Handel.Dal;
using PrilaDex.HandelBusinessLayer.Entities;
using PrilaDex.Users.Interfaces.DTO;
using Prism.Events;
using Unity;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Contacts.ApplicationLayer.Tests
{
    /// <summary>
    /// Program uruchomiony jak na starcie (Forte.Start.Shell, linia TALSAZO) nad pustą bazą firmy z użytkownikami,
    /// kontrahentem i działami albo nad plikiem firmy (jak start z argumentem); zalogowany użytkownik jan.
    /// </summary>
    public class ContactsHost
    {
        public ContactsHost(string companyFile = null)
        {
            // A relative file name is combined with the base directory, so the file has to sit
            // beside the test output.
            CompanyDatabase.Current = companyFile == null ? new CompanyDatabase() : CompanyDatabase.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, companyFile));
            Shell = new Shell(new Settings { ProductLine = "TALSAZO", OnlineLicencing = true }, Output);
            Shell.Start();
            Container = Shell.Container;
            // Id 1 matches the UserTeleContact and UserDepartment rows seeded below.
            Shell.LoginService.LogOn(new User { Id = 1, Login = "jan" });
            if (companyFile != null)
            {
                // A loaded company file is used as it is, and none of the sample rows below are
                // added.
                return;
            }

            var db = Db;
            db.Set<UserTeleContact>().Add(new UserTeleContact { Id = 1, LoginName = "jan", IsActive = true });
            db.Set<UserTeleContact>().Add(new UserTeleContact { Id = 2, LoginName = "ewa", IsActive = true });
            db.Set<Contractor>().Add(new Contractor { Id = 10, Shortcut = "ABC", Name = "ABC sp. z o.o.", NIP = "5250001009", Active = true });
            db.Set<Department>().Add(new Department { Id = 1, Shortcut = "Centrala", Code = "CEN" });
            db.Set<Department>().Add(new Department { Id = 2, Shortcut = "Oddział", Code = "ODD" });
            // Only user 1 gets a department, with department 1 as the default; department 2 has no
            // user.
            db.Set<UserDepartment>().Add(new UserDepartment { UserId = 1, DepartmentId = 1, IsDefault = true });
        }

        public StringWriter Output { get; } = new StringWriter();

        public Shell Shell { get; }

        public IUnityContainer Container { get; }

        public IEventAggregator Events => Container.Resolve<IEventAggregator>();

        /// <summary>
        /// The casts require the container to hold these concrete types; any other registration
        /// throws InvalidCastException.
        /// </summary>
        public BasUpdateSubscription BasUpdate => (BasUpdateSubscription)Container.Resolve<IBasUpdateSubscription>();

        public ShowMessageService Messages => (ShowMessageService)Container.Resolve<IShowMessage>();

        /// <summary>
        /// Each read creates a new WorkingContext, so a caller that needs one context for several
        /// steps keeps the returned value, as the constructor does.
        /// </summary>
        public TradeDbContext Db => new WorkingContext().DbContext;

        public T Resolve<T>()
        {
            return Container.Resolve<T>();
        }

        public Contact AddContact(string firstName, int ownerId, int? contractorId = null)
        {
            // The next id comes from NextId over the existing ContactId values; the owner and the
            // optional contractor are taken as given.
            var contact = new Contact { ContactId = Db.NextId<Contact>(x => x.ContactId), FirstName = firstName, LastName = "Test", OwnerId = ownerId, ContractorId = contractorId, IsActive = true };
            Db.Set<Contact>().Add(contact);
            return contact;
        }
    }
}
