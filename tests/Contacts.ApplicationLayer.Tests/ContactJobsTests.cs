/*
 * Exercises the contacts application layer through a ContactsHost that supplies view models,
 * services, an event aggregator, a database context and a message recorder. Each test drives view
 * models the way the user interface would: it calls SetNewContact, sets properties, then runs Save
 * or a command. It then checks the outcome in three places: the messages the host recorded, the
 * Prism events published, and what the application services return afterwards. xUnit creates a new
 * class instance for each test, so every test gets its own host from the field initializer.
 * Several tests seed data with AddContact or by adding rows to _host.Db before resolving the view
 * model under test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Contacts.ApplicationLayer.ViewModels.Contacts;
using Contacts.BusinessLayer.Common;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.Consts;
using Contacts.Interfaces.Events;
using PrilaDex.Common.Interfaces;
using Prism.Events;
using Xunit;

namespace Contacts.ApplicationLayer.Tests
{
    public class ContactJobsTests
    {
        /// <summary>
        /// Built once per test instance; the test that needs a company file builds a second host
        /// rather than reusing this one.
        /// </summary>
        private readonly ContactsHost _host = new ContactsHost();

        [Fact]
        public void CreateAndEditContact_SavesTagsAndPublishesEvents()
        {
            var created = new List<int>();
            var modified = new List<int>();
            // Subscribing before any save lets the lists capture every id published; the first
            // save must add only to created, the second only to modified.
            _host.Events.GetEvent<PubSubEvent<NewContactEvent>>().Subscribe(e => created.Add(e.ContactId));
            _host.Events.GetEvent<PubSubEvent<ContactModifiedEvent>>().Subscribe(e => modified.AddRange(e.ContactsIds));
            var vm = _host.Resolve<ContactDetailsMasterViewModel>();
            // Every test calls SetNewContact before touching fields, putting the view model into
            // its new-contact state.
            vm.SetNewContact();
            vm.FirstName = "Anna";
            vm.LastName = "Nowak";
            // Tags are entered as one comma-separated string; GetAllTags is expected to return
            // them trimmed and sorted, so "VIP, Hurt" comes back as Hurt, then VIP.
            vm.Contact.Tags = "VIP, Hurt";

            vm.Save();

            // The first contact saved in a fresh host gets id 1.
            Assert.Equal(1, vm.Id);
            Assert.Equal(new[] { 1 }, created);
            Assert.Equal(new[] { "Hurt", "VIP" }, _host.Resolve<IContactsApplicationService>().GetAllTags());
            Assert.Equal("Kontakt: Anna Nowak", vm.HeaderInfo);

            // Saving the same view model again becomes an update: it publishes
            // ContactModifiedEvent for id 1, stores the new last name and clears IsDirty.
            vm.LastName = "Nowak-Kowalska";
            vm.Save();

            Assert.Equal(new[] { 1 }, modified);
            Assert.Equal("Nowak-Kowalska", _host.Resolve<IContactsApplicationService>().GetById(1).LastName);
            Assert.False(vm.IsDirty);
        }

        [Fact]
        public void SaveContact_WarnsAboutContactWithSameEmailAndRefusesEmptyForm()
        {
            var vm = _host.Resolve<ContactDetailsMasterViewModel>();
            vm.SetNewContact();
            // Saving with every identifying field empty is refused: Id stays null and an error
            // listing the fields to fill is recorded.
            vm.Save();
            Assert.Null(vm.Id);
            Assert.Contains("Błąd: Wypełnij co najmniej jedno pole: Imię, Nazwisko, Kontrahent, Firma, Numer telefonu, E-mail.", _host.Messages.Messages);

            // Two new contacts share the same default e-mail connection; saving the second records
            // a warning naming the first.
            foreach (var name in new[] { "Anna", "Ewa" })
            {
                vm = _host.Resolve<ContactDetailsMasterViewModel>();
                vm.SetNewContact();
                vm.FirstName = name;
                vm.Contact.Connections.Add(new Connection { ConnectionType = ConnectionType.Email, Content = "biuro@abc.pl", IsDefault = true });
                vm.Save();
            }

            Assert.Contains("Ostrzeżenie: Kontakt Anna ma ten sam adres e-mail.", _host.Messages.Messages);
        }

        [Fact]
        public void SaveContact_DeletedMeanwhileByOtherUser_ClosesWindowAndReportsRemoval()
        {
            var removed = new List<ContactRemovedEvent>();
            _host.Events.GetEvent<PubSubEvent<ContactRemovedEvent>>().Subscribe(removed.Add);
            var vm = _host.Resolve<ContactDetailsMasterViewModel>();
            vm.SetNewContact();
            vm.FirstName = "Anna";
            vm.Save();
            // The contact is removed outside the view model, and the events from that removal are
            // cleared so that only what the next Save publishes is checked.
            _host.Resolve<IContactsApplicationService>().RemoveContacts(new[] { vm.Id.Value });
            removed.Clear();

            vm.LastName = "Nowak";
            vm.Save();

            Assert.Contains("Błąd: Edytowany kontakt został usunięty", _host.Messages.Messages);
            // Saving an edit to a contact that no longer exists records an error and publishes one
            // ContactRemovedEvent with a null payload. It also sets DialogResult to false and does
            // not re-create the contact.
            Assert.Equal(new ContactRemovedEvent[] { null }, removed);
            Assert.False(vm.DialogResult);
            Assert.Empty(_host.Resolve<IContactsApplicationService>().GetAllContacts());
        }

        [Fact]
        public void SaveContact_IdOfRemovedLastContactIsNotGivenAgain()
        {
            // The two seeded contacts get ids 1 and 2; after the highest id is removed, the next
            // new contact must get 3, not 2.
            _host.AddContact("Anna", 1);
            _host.AddContact("Bogdan", 1);
            _host.Resolve<IContactsApplicationService>().RemoveContacts(new[] { 2 });
            var vm = _host.Resolve<ContactDetailsMasterViewModel>();
            vm.SetNewContact();
            vm.FirstName = "Zofia";

            vm.Save();

            Assert.Equal(3, vm.Id);
        }

        [Fact]
        public void NewContact_ContractorsToPickComeFromCompanyFile()
        {
            // The contractors offered to a new contact must match those in crm.xml, in the file's
            // order.
            var vm = new ContactsHost("crm.xml").Resolve<ContactDetailsMasterViewModel>();

            vm.SetNewContact();

            Assert.Equal(new[] { "Hurtownia Alfa sp. z o.o.", "Beta S.A." }, vm.ContractorSource.Select(x => x.Name));
        }

        [Fact]
        public void CreateContractorFromContact_IsRefusedWithoutContractorChangePermission()
        {
            var vm = _host.Resolve<ContactDetailsMasterViewModel>();
            vm.SetNewContact();
            vm.FirstName = "Anna";
            vm.Contractor = "Nowa Firma";

            // The default host's user lacks permission to change contractor data, so the command
            // records an error, leaves ContractorId null and creates no contractor.
            vm.AddNewContractorCommand.Execute(null);

            Assert.Contains("Błąd: Nie masz uprawnienia do zmiany danych kontrahentów", _host.Messages.Messages);
            Assert.Null(vm.ContractorId);
            Assert.DoesNotContain(_host.Resolve<IContractorService>().GetAllContractors(), x => x.Name == "Nowa Firma");
        }

        [Fact]
        public void ContactAttachments_AddedFileIsSavedWithItsContentAndRemovedOneIsDeleted()
        {
            var file = Path.GetTempFileName();
            // Both attachments point at this temporary file; its text is what the stored binary
            // must decode to as UTF-8.
            File.WriteAllText(file, "umowa");
            var vm = _host.Resolve<ContactDetailsMasterViewModel>();
            vm.SetNewContact();
            vm.FirstName = "Anna";
            var attachments = vm.ContactsViews.Select(x => x.ViewModel).OfType<ContactDetailsAttachmentsViewModel>().Single();
            attachments.Attachments.Add(new ContactAttachment { FileName = "umowa.txt", TemporaryFilePath = file, UserId = 1, AddTime = DateTime.Now, State = ObjectState.New });
            attachments.Attachments.Add(new ContactAttachment { FileName = "zbedny.txt", TemporaryFilePath = file, UserId = 1, AddTime = DateTime.Now, State = ObjectState.New });
            // The second, still unsaved attachment is removed before the first Save, so only one
            // attachment is stored.
            attachments.SelectedAttachments.Add(attachments.Attachments[1]);
            attachments.RemoveFile(null);
            Assert.Single(attachments.Attachments);

            vm.Save();

            var saved = _host.Resolve<IContactsApplicationService>().GetAttachmentsForContact(vm.Id.Value).Single();
            Assert.Equal("umowa.txt", saved.FileName);
            Assert.Equal("umowa", System.Text.Encoding.UTF8.GetString(_host.Resolve<IContactsApplicationService>().GetAttachmentWithBinaryById(saved.Id).File));

            // The selection is cleared first so that only the saved attachment is selected;
            // removing it and saving deletes it from storage.
            attachments.SelectedAttachments.Clear();
            attachments.SelectedAttachments.Add(attachments.Attachments.Single());
            attachments.RemoveFile(null);
            vm.Save();

            Assert.Empty(_host.Resolve<IContactsApplicationService>().GetAttachmentsForContact(vm.Id.Value));
            File.Delete(file);
        }

        [Fact]
        public void ContactAttachments_DescriptionChangeIsSavedAndNoAnswerKeepsFile()
        {
            var file = Path.GetTempFileName();
            var vm = _host.Resolve<ContactDetailsMasterViewModel>();
            vm.SetNewContact();
            vm.FirstName = "Anna";
            var attachments = vm.ContactsViews.Select(x => x.ViewModel).OfType<ContactDetailsAttachmentsViewModel>().Single();
            attachments.Attachments.Add(new ContactAttachment { FileName = "a.txt", TemporaryFilePath = file, State = ObjectState.New });
            vm.Save();

            var attachment = attachments.Attachments.Single();
            attachments.SelectedAttachments.Add(attachment);
            // SetActiveDescription and CheckIfDescriptionChange bracket the Description edit so
            // that the change is registered for saving.
            attachments.SetActiveDescription();
            attachment.Description = "oferta podpisana";
            attachments.CheckIfDescriptionChange();
            // The host's message service answers No to the removal prompt, so RemoveFile keeps the
            // attachment and the following Save stores only the new description.
            _host.Messages.NextAnswer = MessageResult.No;
            attachments.RemoveFile(null);
            vm.Save();

            Assert.Equal("oferta podpisana", _host.Resolve<IContactsApplicationService>().GetAttachmentsForContact(vm.Id.Value).Single().Description);
            File.Delete(file);
        }

        [Fact]
        public void ChangeOwner_MovesContactsToChosenUser()
        {
            _host.AddContact("Anna", 1);
            _host.AddContact("Ewa", 1);
            var changed = new List<int>();
            _host.Events.GetEvent<PubSubEvent<ContactModifiedEvent>>().Subscribe(e => changed.AddRange(e.ContactsIds));
            var vm = _host.Resolve<ChangeOwnerForContactsViewModel>();
            var saved = false;
            vm.OnSaveSucceed += () => saved = true;
            // Both seeded contacts start with owner 1. Choosing the owner named ewa, which
            // GetMyContacts(2) shows to be user 2, moves both contacts. It publishes their ids,
            // raises OnSaveSucceed and shows the hint for several contacts.
            vm.IdList = new List<int> { 1, 2 };
            vm.Owner = vm.OwnersSource.Single(x => x.Name == "ewa");

            vm.SaveCommand.Execute(null);

            Assert.True(saved);
            Assert.Equal(new[] { 1, 2 }, changed);
            Assert.Equal(new[] { "Anna", "Ewa" }, _host.Resolve<IContactsApplicationService>().GetMyContacts(2).Select(x => x.FirstName));
            Assert.Equal(Resourses.ChangeManyContactsOwnerHint, vm.ChangeOwnerHintText);
        }

        [Fact]
        public void ContractorContacts_ListsOwnContactsAndRefusesRemovingContactUsedByOffer()
        {
            // Two contacts belong to user 1 and one to user 2, all on contractor 10; the offer
            // refers to the first contact.
            _host.AddContact("Anna", 1, 10);
            _host.AddContact("Ewa", 1, 10);
            _host.AddContact("Obcy", 2, 10);
            _host.Db.Set<Offer>().Add(new Offer { Id = 1, ContactId = 1, ContractorId = 10, DeprtmentId = 1 });
            var vm = _host.Resolve<ContactContractorsViewModel>();

            // Only the contractor's contacts owned by the current user are listed, each with its
            // owner's name resolved.
            vm.SetContractor(10);

            Assert.Equal(new[] { "Anna Test", "Ewa Test" }, vm.Contacts.Select(x => x.NameAndSurname));
            Assert.All(vm.Contacts, x => Assert.Equal("jan", x.OwnerName));

            vm.SelectedContacts.Add(vm.Contacts[0]);
            vm.SelectedContacts.Add(vm.Contacts[1]);
            // Removing both selected contacts fails for the one referenced by an offer: an error
            // is recorded, that contact stays listed and the other is removed.
            vm.RemoveSelectedContacts();

            Assert.Contains("Błąd [" + Resourses.DeleteContactHeader + "]: " + Resourses.DeleteContactFailMessage, _host.Messages.Messages);
            Assert.Equal(new[] { "Anna Test" }, vm.Contacts.Select(x => x.NameAndSurname));
        }

        [Fact]
        public void AnonymiseAndListContacts_WithoutAllContactsPermissionOnlyOwnContactsAreListed()
        {
            _host.AddContact("Anna", 1);
            _host.AddContact("Obcy", 2);
            var service = _host.Resolve<IContactsApplicationService>();

            // Anonymising replaces the display name with the shared anonymised name and sets
            // FirstName to null.
            service.MakeContactAnonymous(1);

            Assert.Equal(Contact.GetAnonimisedContactName(), service.GetContactDtoById(1).NameAndSurname);
            Assert.Null(service.GetById(1).FirstName);
            // Without the all-contacts permission the default user sees only contact 1. With the
            // flag set, GetAllContactDtos also yields an entry with id 0 ahead of it. User 2 sees
            // only contact 2.
            Assert.Equal(new[] { 1 }, service.GetAllContacts().Select(x => x.ContactId));
            Assert.Equal(new[] { 0, 1 }, service.GetAllContactDtos(true).Select(x => x.Id));
            Assert.Equal(new[] { 2 }, service.GetMyContacts(2).Select(x => x.ContactId));
        }

        [Fact]
        public void OffersOfContactAndContractor_AreFilteredByUserDepartments()
        {
            _host.AddContact("Anna", 1, 10);
            var offers = _host.Db.Set<Offer>();
            offers.Add(new Offer { Id = 1, OfferNumber = "OF/1", ContactId = 1, ContractorId = 10, DeprtmentId = 1 });
            offers.Add(new Offer { Id = 2, OfferNumber = "OF/2", ContactId = 1, ContractorId = 10, DeprtmentId = 2 });
            offers.Add(new Offer { Id = 3, OfferNumber = "OF/3", ContractorId = 10, DeprtmentId = 1 });
            offers.Add(new Offer { Id = 4, OfferNumber = "OF/4", ContractorId = 10, DeprtmentId = 2 });

            // The default user belongs only to department 1, so both department-2 offers are
            // dropped. OF/1 is grouped under the contact, whose text ends with a space. OF/3 has
            // no contact and is grouped under the contractor.
            var result = _host.Resolve<IContactsApplicationService>().GetOfferGroupedByContactAndContractor(1, 10);

            Assert.Equal(new[] { "OF/1", "OF/3" }, result.Select(x => x.OfferNumber));
            Assert.Equal(new[] { "Anna Test ", "ABC sp. z o.o." }, result.Select(x => x.ContactOrContractor));
        }

        [Fact]
        public void Departments_OfUserWithDefaultOne()
        {
            // Adding department 2 to user 1 gives two departments, only the first of which is the
            // default; an unknown id yields an empty shortcut.
            _host.Db.Set<UserDepartment>().Add(new UserDepartment { UserId = 1, DepartmentId = 2 });
            var service = _host.Resolve<IDepartmentService>();

            var departments = service.GetDepartments(1);

            Assert.Equal(new[] { "Centrala", "Oddział" }, departments.Select(x => x.DeprtmentName));
            Assert.Equal(new[] { true, false }, departments.Select(x => x.IsDefualtForCurrentUser));
            Assert.Equal("Oddział", service.GetDepartmentById(2).DeprtmentName);
            Assert.Equal(string.Empty, service.GetDepartmentIdShortcut(99));
        }
    }
}
