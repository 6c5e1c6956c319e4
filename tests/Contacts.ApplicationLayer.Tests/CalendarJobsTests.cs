/*
 * Runs end-to-end tests of the Contacts calendar against a ContactsHost, which provides the
 * container, database set, Prism events and recorded messages. Each test saves activities in one
 * of two ways: through the calendar card index view model, or by filling a scheduler appointment
 * and adding it to the scheduler storage, as the form does. It then checks what the calendar
 * application service returns, what the view models list, which events were published and which
 * message texts the host recorded. The assertions rely on the host's data: user 1 "jan" is the
 * logged user, user 2 is "ewa", and contractor 10 is "ABC sp. z o.o.".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Contacts.ApplicationLayer.Calendar;
using Contacts.ApplicationLayer.ViewModels.Calendar;
using Contacts.ApplicationLayer.ViewModels.Contacts;
using Contacts.BusinessLayer.Common;
using Contacts.BusinessLayer.DTOs;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.Events;
using Contacts.Interfaces.Managers;
using Contacts.Interfaces.ViewsInterfaces;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Localization;
using Prism.Events;
using Xunit;

namespace Contacts.ApplicationLayer.Tests
{
    public class CalendarJobsTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for every test, so each test starts with its
        /// own host and its own data. The properties below call Resolve on every access.
        /// </summary>
        private readonly ContactsHost _host = new ContactsHost();

        private ICalendarApplicationService Service => _host.Resolve<ICalendarApplicationService>();

        private CalendarCardIndexViewModel CardIndex => _host.Resolve<CalendarCardIndexViewModel>();

        /// <summary>
        /// The cast to GlobalCalendar gives access to Control, with the scheduler storage and the
        /// list of appointment forms opened for editing, which the scheduler-driven tests inspect.
        /// </summary>
        private GlobalCalendar Calendar => (GlobalCalendar)_host.Resolve<IGlobalCalendar>();

        /// <summary>
        /// Builds an unsaved activity for tomorrow from 9:00 to 10:00 with activity type id 1. The
        /// users are given as ResourceIds XML; for example, { 1, 2 } gives two ResourceId elements
        /// with Values 1 and 2, and null leaves SchedulerUserIds null. The contact is read back
        /// through the contacts service, so it must already exist in the host.
        /// </summary>
        private SchedulerActivity NewActivity(string subject, int? ownerId, int[] usersIds, int? contactId = null, int? contractorId = null, int type = 0)
        {
            var activity = new SchedulerActivity
            {
                Subject = subject,
                Type = type,
                StartDate = DateTime.Today.AddDays(1).AddHours(9),
                EndDate = DateTime.Today.AddDays(1).AddHours(10),
                SchedulerUserId = ownerId,
                SchedulerUserIds = usersIds == null ? null : "<ResourceIds>" + string.Concat(usersIds.Select(x => "<ResourceId Type=\"System.Int32\" Value=\"" + x + "\" />")) + "</ResourceIds>",
                ActivityType = new ActivityType { Id = 1 }
            };
            if (contactId != null)
            {
                activity.Contacts.Add(_host.Resolve<IContactsApplicationService>().GetById(contactId.Value));
            }
            if (contractorId != null)
            {
                activity.SchedulerAppointmentContractors.Add(new SchedulerActivityContractor { ContractorId = contractorId.Value });
            }
            return activity;
        }

        /// <summary>Użytkownik wypełnia formularz wizyty i zapisuje ją w kalendarzu.</summary>
        private void SaveForm(Appointment appointment, string subject, int ownerId, params int[] usersIds)
        {
            // SchedulerUserId is the owner and SchedulerUsersCustomField lists the assigned users.
            // The later assertions expect the AppointmentStorage.Add call to put the activity in
            // the database, as a saved form would.
            appointment.Subject = subject;
            appointment.CustomFields["SchedulerUserId"] = ownerId;
            appointment.CustomFields["SchedulerUsersCustomField"] = usersIds.Cast<object>().ToList();
            Calendar.Control.Storage.AppointmentStorage.Add(appointment);
        }

        /// <summary>
        /// Traces one activity through insert, update and delete. It is the first activity, so it
        /// gets id 1, and the expected event list holds exactly one event of each kind, in that
        /// order. Users 1 and 2 are listed as "jan; ewa". The attachment's UserInfo comes from its
        /// UserId 2, and its stored bytes are the temp file's UTF-8 text.
        /// </summary>
        [Fact]
        public void PlanChangeAndDeleteActivity_SavesWithAttachmentAndPublishesEvents()
        {
            var published = new List<string>();
            _host.Events.GetEvent<PubSubEvent<NewAppointmentsEvent>>().Subscribe(e => published.Add("nowa " + e.Activity.Id));
            _host.Events.GetEvent<PubSubEvent<AppointmentsChangedEvent>>().Subscribe(e => published.Add("zmiana " + e.Activity.Subject));
            _host.Events.GetEvent<PubSubEvent<AppointmentsRemovedEvent>>().Subscribe(e => published.Add("usunięta " + e.ActivityId));
            var file = Path.GetTempFileName();
            File.WriteAllText(file, "notatka");
            var activity = NewActivity("Spotkanie", 1, new[] { 1, 2 }, contractorId: 10);
            activity.Attachments.Add(new SchedulerActivityAttachment { FileName = "notatka.txt", TemporaryFilePath = file, UserId = 2, State = ObjectState.New });

            var id = CardIndex.InsertNewActivity(activity);
            var stored = Service.GetSchedulerActivity(id);
            stored.Subject = "Spotkanie przeniesione";
            CardIndex.UpdateActivity(stored);

            var saved = Service.GetShedulerActivitiesForContractor(10).Single();
            Assert.Equal("Spotkanie przeniesione", saved.Subject);
            Assert.Equal("jan; ewa", saved.SchedulerUser);
            var attachment = Service.GetAttachmentsForActivity(id).Single();
            Assert.Equal("ewa", attachment.UserInfo);
            Assert.Equal("notatka", System.Text.Encoding.UTF8.GetString(Service.GetAttachmentWithBinaryById(attachment.Id).File));

            // Deleting the activity must remove its attachments too, as HasAttachments then
            // reports none.
            CardIndex.DeleteActivity(id, false);

            Assert.Null(Service.GetSchedulerActivity(id));
            Assert.False(Service.HasAttachments(id));
            Assert.Equal(new[] { "nowa 1", "zmiana Spotkanie przeniesione", "usunięta 1" }, published);
            File.Delete(file);
        }

        /// <summary>
        /// The contact's activities tab lists only activities owned by the logged user: "Spotkanie
        /// Ewy z Anną" is owned by user 2, and "Zadanie" has the Task type, so both are excluded.
        /// The tab's single toolbar command opens a new appointment form prefilled with the contact
        /// and with contractor 10, which was given to AddContact.
        /// </summary>
        [Fact]
        public void ContactActivitiesTab_ListsOwnActivitiesOfContactWithoutTasksAndPlansNewOne()
        {
            var anna = _host.AddContact("Anna", 1, 10);
            CardIndex.InsertNewActivity(NewActivity("Telefon do Anny", 1, new[] { 1 }, anna.ContactId));
            CardIndex.InsertNewActivity(NewActivity("Spotkanie Ewy z Anną", 2, new[] { 2 }, anna.ContactId));
            CardIndex.InsertNewActivity(NewActivity("Zadanie", 1, new[] { 1 }, anna.ContactId, type: (int)BusinessLayer.Enums.ActivityType.Task));
            var contactWindow = _host.Resolve<ContactDetailsMasterViewModel>();

            contactWindow.SetContactById(anna.ContactId);

            var tab = contactWindow.ContactsViews.Select(x => x.ViewModel).OfType<ContactDetailsActivitiesViewModel>().Single();
            Assert.True(tab.IsTabVisible);
            Assert.Equal(new[] { "Telefon do Anny" }, tab.Activities.Select(x => x.Subject));
            Assert.Equal("jan", tab.Activities.Single().SchedulerUser);

            tab.ToolbarCommands.Single().Execute(tab);

            var form = Calendar.Control.EditedAppointments.Single();
            Assert.Equal(new List<object> { anna.ContactId }, form.CustomFields["ContactsCustomField"]);
            Assert.Equal(new List<object> { 10 }, form.CustomFields["ContractorsCustomField"]);
        }

        /// <summary>
        /// Toolbar command 0 opens a new form prefilled with the view model's contractor. The
        /// service returns both saved activities for contractor 10, but the view model lists only
        /// the one owned by the logged user.
        /// </summary>
        [Fact]
        public void ContractorActivities_AddedInSchedulerAreListedForUserAndRemoved()
        {
            var vm = _host.Resolve<ContractorActivitiesViewModel>();
            vm.SetContarctorById(10);

            vm.ToolbarCommands[0].Execute(vm);
            Assert.Equal(new List<object> { 10 }, Calendar.Control.EditedAppointments.Last().CustomFields["ContractorsCustomField"]);
            SaveForm(Calendar.Control.EditedAppointments.Last(), "Wizyta u klienta", 1, 1);
            vm.ToolbarCommands[0].Execute(vm);
            SaveForm(Calendar.Control.EditedAppointments.Last(), "Wizyta Ewy", 2, 2);

            Assert.Equal(new[] { "Wizyta u klienta", "Wizyta Ewy" }, Service.GetShedulerActivitiesForContractor(10).Select(x => x.Subject));
            Assert.Equal(new[] { "Wizyta u klienta" }, vm.Activities.Select(x => x.Subject));
            Assert.Equal("jan", vm.Activities.Single().SchedulerUser);

            vm.SelectedActivities.Add(vm.Activities.Single());
            // Toolbar command 1 removes the selected activities after asking a question. The
            // host's default answer lets the removal go ahead, and only the removed activity
            // disappears from the service.
            vm.ToolbarCommands[1].Execute(vm);

            Assert.Equal("Pytanie [Usuwanie czynności z kontaktu]: Czy na pewno chcesz usunąć " + Environment.NewLine + "1 czynności?", _host.Messages.Messages.Single());
            Assert.Empty(vm.Activities);
            Assert.Equal(new[] { "Wizyta Ewy" }, Service.GetShedulerActivitiesForContractor(10).Select(x => x.Subject));
        }

        /// <summary>
        /// Opening the selected activity adds its form to EditedAppointments. EndUpdate on that
        /// form commits the subject change, and both the service and the list show the new subject.
        /// </summary>
        [Fact]
        public void ContractorActivities_ActivityChangedInSchedulerIsSavedAndListed()
        {
            var vm = _host.Resolve<ContractorActivitiesViewModel>();
            vm.SetContarctorById(10);
            vm.ToolbarCommands[0].Execute(vm);
            SaveForm(Calendar.Control.EditedAppointments.Last(), "Wizyta u klienta", 1, 1);
            vm.SelectedActivities.Add(vm.Activities.Single());
            vm.OpenActivityCommand.Execute(null);
            var form = Calendar.Control.EditedAppointments.Last();

            form.Subject = "Wizyta przeniesiona";
            form.EndUpdate();

            Assert.Equal(new[] { "Wizyta przeniesiona" }, Service.GetShedulerActivitiesForContractor(10).Select(x => x.Subject));
            Assert.Equal(new[] { "Wizyta przeniesiona" }, vm.Activities.Select(x => x.Subject));
        }

        /// <summary>
        /// The search results view is opened first and stays empty after an insert until a query
        /// has been prepared. Activity types 1 and 2 are added with names so the form can offer
        /// them.
        /// </summary>
        [Fact]
        public void SearchActivities_FiltersByFormAndReloadsOnCalendarEvents()
        {
            _host.AddContact("Anna", 1, 10);
            _host.Db.Set<ActivityType>().Add(new ActivityType { Id = 1, Name = "Spotkanie" });
            _host.Db.Set<ActivityType>().Add(new ActivityType { Id = 2, Name = "Telefon" });
            var openResults = (OpenSearchActivityCommand)CardIndex.OpenSearchViewCommand;
            openResults.Execute(null);
            var results = openResults.OpenedViewModel;
            CardIndex.InsertNewActivity(NewActivity("Spotkanie z Anną", 1, new[] { 1 }, 1, 10));
            Assert.Empty(results.Activities);

            var telephone = NewActivity("Telefon", 1, new[] { 1 });
            telephone.ActivityType = new ActivityType { Id = 2 };
            CardIndex.InsertNewActivity(telephone);
            CardIndex.InsertNewActivity(NewActivity("Spotkanie Ewy", 2, new[] { 2 }));
            results.OpenSearchActivityFormCommand.Execute(results.SearchFormSettingsArgs);
            var form = ((OpenSearchFormCommandPlugin)results.OpenSearchActivityFormCommand).OpenedViewModel;
            // The search form offers user ids 0 and 1, so Ewa's activity cannot match. Filtering
            // on type 1 also drops "Telefon", which has type 2.
            Assert.Equal(new[] { 0, 1 }, form.UsersSource.Select(x => x.Id));
            form.ActivityType = form.ActivityTypesSource.Single(x => x.Id == 1);

            form.PrepeareQuery();

            var found = results.Activities.Single();
            Assert.Equal("Spotkanie z Anną", found.Subject);
            Assert.Equal("Anna Test", found.ContactsString);
            Assert.Equal("ABC sp. z o.o.", found.ContractorsString);
            Assert.Equal("jan", found.UsersString);

            // An activity inserted after the query appears in the open results without a new
            // query, so the results are reloaded with the last query on calendar events.
            CardIndex.InsertNewActivity(NewActivity("Drugie spotkanie", 1, new[] { 1, 2 }));

            Assert.Equal(new[] { "Spotkanie z Anną", "Drugie spotkanie" }, results.Activities.Select(x => x.Subject));
        }

        /// <summary>
        /// Adds two appointments that start in five minutes with reminders, one per user. Only the
        /// logged user's alert is returned. Once that alert is recorded in the reminder manager, a
        /// second trigger returns nothing.
        /// </summary>
        [Fact]
        public void Reminders_AlertsForOtherUsersAndAlreadyShownOnesAreDropped()
        {
            var storage = Calendar.Control.Storage;
            foreach (var user in new[] { 1, 2 })
            {
                var appointment = storage.AppointmentStorage.CreateAppointment(AppointmentType.Normal);
                appointment.Start = DateTime.Now.AddMinutes(5);
                appointment.Duration = TimeSpan.FromHours(1);
                appointment.HasReminder = true;
                SaveForm(appointment, "Przypomnienie " + user, user, user);
            }

            var shown = storage.TriggerAlerts(DateTime.Now);

            Assert.Equal(new[] { "Przypomnienie 1" }, shown.Select(x => x.ActualAppointment.Subject));
            _host.Resolve<IReminderManager>().Reminders.AddRange(shown);
            Assert.Empty(storage.TriggerAlerts(DateTime.Now));
        }

        [Fact]
        public void SchedulerLocalizer_GivesPolishCaptionsAfterModuleStart()
        {
            // A null container provider is passed: the Polish scheduler captions are expected to
            // be set even without one.
            new ContactsModule().OnInitialized(null);

            Assert.Equal("Tydzień", SchedulerLocalizer.GetString(SchedulerStringId.Caption_RGCWeekView));
            Assert.Equal("Przełącz na widok miesiąca", SchedulerLocalizer.GetString(SchedulerStringId.TabHeader_MonthView));
            Assert.Equal("Grupuj wg użytkowników", SchedulerLocalizer.GetString(SchedulerStringId.Caption_GroupByResource));
        }

        /// <summary>
        /// Without a module licence, the inserted activity is not returned by the service or the
        /// card index. All users are still loaded, but only the logged user is shown and used as
        /// the default.
        /// </summary>
        [Fact]
        public void WithoutModuleLicence_CalendarListsNoActivitiesAndShowsOnlyLoggedUser()
        {
            CardIndex.InsertNewActivity(NewActivity("Spotkanie", 1, new[] { 1 }));

            Assert.Empty(Service.GetAllSchedulerActivities());
            Assert.Empty(CardIndex.SchedulerActivities);
            Assert.Equal(new[] { "ewa", "jan" }, CardIndex.SchedulerUsers.Select(x => x.UserName));
            Assert.Equal(new[] { "jan" }, CardIndex.ShownSchedulerUsers.Select(x => x.UserName));
            Assert.Equal("jan", CardIndex.DefaultUser.UserName);
        }

        /// <summary>
        /// The activity is owned by user 2 and assigned to users 1 and 2. The logged user 1 may not
        /// remove it, so a refusal message is shown and both the list and the database keep it.
        /// </summary>
        [Fact]
        public void ContractorActivities_ActivityOfLoggedUserAssignedToOtherIsNotRemoved()
        {
            var vm = _host.Resolve<ContractorActivitiesViewModel>();
            vm.SetContarctorById(10);
            vm.ToolbarCommands[0].Execute(vm);
            SaveForm(Calendar.Control.EditedAppointments.Last(), "Wspólna wizyta", 2, 1, 2);

            vm.SelectedActivities.Add(vm.Activities.Single());
            vm.RemoveActivity();

            Assert.StartsWith("Pytanie [Usuwanie czynności z kontaktu]: Nie masz uprawnień do usunięcia 1 czynności.", _host.Messages.Messages.Single());
            Assert.Single(vm.Activities);
            Assert.Single(Service.GetShedulerActivitiesForContractor(10));
        }

        /// <summary>
        /// The unsaved appointment is placed in Items instead of going through
        /// AppointmentStorage.Add, so it has no database id and is picked by Id 0. Removing it
        /// takes it out of the storage and leaves the saved activity in place.
        /// </summary>
        [Fact]
        public void ContractorActivities_RemovingUnsavedRowKeepsSavedActivities()
        {
            var savedId = CardIndex.InsertNewActivity(NewActivity("Zapisana", 1, new[] { 1 }, contractorId: 10));
            var unsaved = Calendar.Control.Storage.AppointmentStorage.CreateAppointment(AppointmentType.Normal);
            unsaved.CustomFields["ContractorsCustomField"] = new List<object> { 10 };
            unsaved.CustomFields["SchedulerUsersCustomField"] = new List<object> { 1 };
            unsaved.CustomFields["SchedulerUserId"] = 1;
            Calendar.Control.Storage.AppointmentStorage.Items.Add(unsaved);
            var vm = _host.Resolve<ContractorActivitiesViewModel>();
            vm.SetContarctorById(10);

            vm.SelectedActivities.Add(vm.Activities.Single(x => x.Id == 0));
            vm.RemoveActivity();

            Assert.NotNull(Service.GetSchedulerActivity(savedId));
            Assert.DoesNotContain(unsaved, Calendar.Control.Storage.AppointmentStorage.Items);
        }

        /// <summary>
        /// With no owner and no users (SchedulerUserIds null), the user names are an empty string,
        /// not null.
        /// </summary>
        [Fact]
        public void ContractorActivitiesFromService_ActivityWithoutUsersHasEmptyUserNames()
        {
            CardIndex.InsertNewActivity(NewActivity("Bez użytkowników", null, null, contractorId: 10));

            Assert.Equal(string.Empty, Service.GetShedulerActivitiesForContractor(10).Single().SchedulerUser);
        }
    }
}
