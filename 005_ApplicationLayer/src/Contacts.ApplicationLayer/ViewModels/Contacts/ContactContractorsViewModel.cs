/*
 * Shows the contacts linked to one contractor and lets the user act on them. SetContractor stores
 * the contractor id and loads the list. After SubscribeEvents, any contact being modified, added
 * or removed reloads the whole list from the service; UnsubscribeEvents detaches the same
 * handlers. Changes to the selection update two flags used to gate operations. The selection also
 * feeds removal and a new calendar appointment, and the open command forwards to a caller-supplied
 * action.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Contacts.BusinessLayer.DTOs;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.Consts;
using Contacts.Interfaces.Events;
using Contacts.Interfaces.ViewsInterfaces;
using DevExpress.XtraScheduler;
using Prism.Commands;
using Prism.Events;
using PrilaDex.App.Interfaces.Commands;
using PrilaDex.Common.Interfaces;
using PrilaDex.Common.Wpf;
using PrilaDex.Common.Wpf.Helpers;
using Unity;

namespace Contacts.ApplicationLayer.ViewModels.Contacts
{
    public class ContactContractorsViewModel
    {
        private readonly IContactsApplicationService _contactsApplicationService;
        private readonly IShowMessage _showMessage;
        private readonly IEventAggregator _eventAggregator;
        private readonly IGlobalCalendar _calendar;
        /// <summary>
        /// Assigned by the owner of this view model; OpenContact calls it directly without a null
        /// check.
        /// </summary>
        public Action OpenContactAction;
        private ObservableCollection<ICommand> _toolbarCommands;
        private ICommand _openContactCommand;
        /// <summary>
        /// Recomputed on every change to SelectedContacts; true only when exactly one contact is
        /// selected.
        /// </summary>
        public bool CanDoOperationOnSingleContact;

        /// <summary>
        /// True when at least one contact is selected, so with two selected this is true while the
        /// single flag is false.
        /// </summary>
        public bool CanDoOperationOnMultipleContacts;

        /// <summary>
        /// Stays 0 until SetContractor is called, so reloads before that query contractor 0.
        /// </summary>
        public int ContractorId { get; private set; }

        public ContactContractorsViewModel(IContactsApplicationService contactsApplicationService,
           IEnumerable<ICommandPlugin<ContactDTO>> contactCommands, IUnityContainer container, 
            IShowMessage showMessage, IEventAggregator eventAggregator, GlobalCalendarHelper globalCalendarHelper)
        {
            Contacts = new ObservableCollection<ContactDTO>();
            SelectedContacts = new ObservableCollection<ContactDTO>();
            _contactsApplicationService = contactsApplicationService;
            _showMessage = showMessage;
            _eventAggregator = eventAggregator;
            _toolbarCommands = new ObservableCollection<ICommand>(contactCommands);
            _calendar = globalCalendarHelper.GetGlobalCalendar();
            // Hooked here so the selection flags follow every Add, Remove or Clear made by the
            // view.
            SelectedContacts.CollectionChanged += SelectedContactsOnCollectionChanged;
            _openContactCommand = new DelegateCommand(OpenContact);
        }

        public void SubscribeEvents()
        {
            _eventAggregator.GetEvent<PubSubEvent<ContactModifiedEvent>>().Subscribe(ContactModified);
            _eventAggregator.GetEvent<PubSubEvent<NewContactEvent>>().Subscribe(NewContactAdded);
            _eventAggregator.GetEvent<PubSubEvent<ContactRemovedEvent>>().Subscribe(ContactRemoved);
        }

        private void ContactModified(ContactModifiedEvent obj)
        {
            ReloadList();
        }

        private void NewContactAdded(NewContactEvent obj)
        {
            ReloadList();
        }

        private void ContactRemoved(ContactRemovedEvent obj)
        {
            ReloadList();
        }

        public void UnsubscribeEvents()
        {
            _eventAggregator.GetEvent<PubSubEvent<ContactModifiedEvent>>().Unsubscribe(ContactModified);
            _eventAggregator.GetEvent<PubSubEvent<NewContactEvent>>().Unsubscribe(NewContactAdded);
            _eventAggregator.GetEvent<PubSubEvent<ContactRemovedEvent>>().Unsubscribe(ContactRemoved);
        }

        private void ReloadList()
        {
            // Each event handler ends up here and replaces the whole list instead of patching the
            // changed item.
            var contacts = _contactsApplicationService.GetContactsWithContactor(ContractorId);
            // Clearing and refilling keeps the same collection instance that the view is bound to.
            Contacts.Clear();

            Contacts.AddRange(contacts);
        }

        private void OpenContact()
        {
            OpenContactAction.Invoke();
        }

        /// <summary>
        /// Recomputes both flags from the current count, whatever the kind of change.
        /// </summary>
        private void SelectedContactsOnCollectionChanged(object sender,
            System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            CanDoOperationOnSingleContact = SelectedContacts.Count == 1;
            CanDoOperationOnMultipleContacts = SelectedContacts.Any();
        }

        public ObservableCollection<ContactDTO> Contacts { get; set; }
        public ObservableCollection<ContactDTO> SelectedContacts { get; set; }

        public void SetContractor(int contractorId)
        {
            ContractorId = contractorId;
            ReloadList();
        }

        public ObservableCollection<ICommand> ToolbarCommands
        {
            get => _toolbarCommands;
            set => _toolbarCommands = value;
        }

        public ICommand OpenContactCommand => _openContactCommand;

        public void RefreshSource()
        {
            var contacts = _contactsApplicationService.GetContactsWithContactor(ContractorId);
            Contacts.Clear();
            Contacts.AddRange(contacts);
        }

        /// <summary>
        /// Sends the ids of all selected contacts in one call. A non-empty result shows an error:
        /// one entry selects the singular message, more than one the plural. The list is reloaded
        /// in every case.
        /// </summary>
        public void RemoveSelectedContacts()
        {
            var answer = _contactsApplicationService.RemoveContacts(SelectedContacts.Select(x => x.Id));
            if (answer.Any())
            {
                var message = answer.Count == 1
                    ? Resourses.DeleteContactFailMessage
                    : Resourses.DeleteContactsFailMessage;
                _showMessage.ShowError(message, Resourses.DeleteContactHeader);
            }

            RefreshSource();
        }

        /// <summary>
        /// Creates a one-hour appointment starting now and tags it with this contractor and the
        /// selected contacts before opening the edit form. For selected ids 4 and 9,
        /// ContactsCustomField holds [4, 9] and ContractorsCustomField holds [ContractorId].
        /// </summary>
        public void OpenCalandar()
        {
            Appointment appointment = _calendar.Control.Storage.AppointmentStorage.CreateAppointment(AppointmentType.Normal);
            appointment.Start = DateTime.Now;
            appointment.Duration = TimeSpan.FromHours(1);
            // Ids are cast to object so both custom fields hold List<object>.
            var contactsIds = SelectedContacts.Select(s => s.Id).Cast<object>().ToList();
            appointment.CustomFields["ContractorsCustomField"] = new List<object>() { ContractorId };
            appointment.CustomFields["ContactsCustomField"] = contactsIds;
            _calendar.Control.ShowEditAppointmentForm(appointment);
        }
    }
}
