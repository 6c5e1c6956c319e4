/*
 * Backs a contact edit window: it copies a Contact model into bindable properties, lets the user
 * edit them, and builds a new Contact from them when saving. A contact is loaded through
 * SetContactById or SetNewContact, and both hand the same Contact instance to every plugin view
 * model, with this object as their parent. Most editable setters raise change notifications and
 * set IsDirty, which is stored on Contact itself; several also write through to Contact so that
 * MapViewModelToContact can read them back. Save validates the contact, drops new attachments
 * whose files cannot be opened, and stores the contact and any new tags in one transaction. It
 * then reloads the saved contact by id. Contractor lookups run through a WorkingContext that this
 * object owns and disposes.
 */
using Contacts.BusinessLayer.Common;
using Contacts.BusinessLayer.DTOs;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.Consts;
using Contacts.Interfaces.Events;
using Contacts.Interfaces.Exceptions;
using Contacts.Interfaces.Plugins;
using Prism.Commands;
using Prism.Events;
using PrilaDex.Common.Application;
using PrilaDex.Common.Interfaces;
using PrilaDex.Common.Wpf.ViewModel;
using PrilaDex.Users.Interfaces.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Transactions;
using System.Windows.Input;
using Username = System.String;

namespace Contacts.ApplicationLayer.ViewModels.Contacts
{
    public class ContactDetailsMasterViewModel : ViewModelBase
    {
        private readonly Unity.IUnityContainer _unityContainer;
        private readonly IContactsApplicationService _contactsApplicationService;
        private readonly IShowMessage _showMessageService;
        private readonly ILoginService _loginService;
        private readonly IEnumerable<IContactViewPlugin> _plugins;
        private readonly IContractorService _contractorService;
        private readonly IContactStateManager _contactStateManager;
        private readonly IEventAggregator _eventAggregator;
        private readonly IUsersService _usersService;
        private readonly IModulePermissionManager _modulePermissionManager;
        public Action CloseWindowAction;
        /// <summary>
        /// Every contractor query is built against this context, and Dispose releases it only when
        /// disposing is true.
        /// </summary>
        private readonly WorkingContext _workingContext = new WorkingContext();
        /// <summary>
        /// Decides whether clearing ContractorId also blanks the Contractor and Nip text fields.
        /// </summary>
        private bool _isLoaded;

        /// <summary>
        /// The model being edited. SetContactById and SetNewContact replace it. It carries the
        /// dirty flag, plus the connections, attachments, tags, address and notes, which have no
        /// properties of their own here.
        /// </summary>
        public Contact Contact = new Contact();

        private bool _isSaving;
        private bool? _dialogResult;
        private int? _id;
        private string _firstName;
        private string _lastName;
        private string _position;
        private int _ownerId;
        private int? _contractorId;
        private string _contractor;
        private string _nip;
        /// <summary>
        /// Starts true, meaning no contractor is picked from the list; the ContractorId setter
        /// switches it.
        /// </summary>
        private bool _contractorIsText = true;
        private bool _isActive;
        private ICommand _saveCommand;
        private ICommand _removeContractorCommand;
        private ICommand _addNewContractorCommand;
        private ICommand _contractorPreviewCommand;

        public ContactDetailsMasterViewModel(Unity.IUnityContainer unityContainer,
                                             IContactsApplicationService contactsApplicationService,
                                             IShowMessage showMessageService,
                                             IUsersService usersService,
                                             ILoginService loginService,
                                             IEnumerable<IContactViewPlugin> plugins,
                                             IContractorService contractorService,
                                             IContactStateManager contactStateManager,
                                             IEventAggregator eventAggregator,
                                             IModulePermissionManager modulePermissionManager)
        {
            _unityContainer = unityContainer;
            _contactsApplicationService = contactsApplicationService;
            _showMessageService = showMessageService;
            _loginService = loginService;
            // The injected plugins are copied into an array, so every later loop sees the same
            // plugin instances.
            _plugins = plugins.ToArray();
            _contractorService = contractorService;
            _contactStateManager = contactStateManager;
            _eventAggregator = eventAggregator;
            _usersService = usersService;
            _modulePermissionManager = modulePermissionManager;

            // Commands are created before the lookups. InitilizeLookups sets OwnerId, which marks
            // the fresh default Contact dirty until a load or SetNewContact clears the flag.
            InitializeCommands();
            InitilizeLookups();
        }

        /// <summary>
        /// Assigns no services and creates no commands, so the command properties return null on an
        /// instance built this way.
        /// </summary>
        public ContactDetailsMasterViewModel()
        {
        }


        private void InitializeCommands()
        {
            // None of the commands has a CanExecute predicate, so each stays enabled. Save and
            // CreateContractor do their own checks and report problems through message boxes.
            _saveCommand = new DelegateCommand(() => { Save(); });

            _removeContractorCommand = new DelegateCommand(() => { RemoveContractor(); });

            _addNewContractorCommand = new DelegateCommand(() => { CreateContractor(); });

            _contractorPreviewCommand = new DelegateCommand(() => { CurrentContractorPreview(); });
        }
        private void CurrentContractorPreview()
        {
            // Passes false as the second argument, where CreateContractor passes its permission
            // result.
            _contractorService.ShowContarctorPreview(ContractorId, false);
        }
        /// <summary>
        /// A plain flag with no change notification, set from outside this class.
        /// </summary>
        public bool IsLoaded
        { 
            get => _isLoaded; 
            set => _isLoaded = value; 
        }

        private void InitilizeLookups()
        {
            OwnersSource = _usersService.GetAllUsers();

            // OwnerId is still 0 here because the constructor runs before any contact is loaded,
            // so the current user becomes the default owner.
            if(OwnerId == 0)
            {
                OwnerId = _loginService.CurrentUser.Id;  
            }
            

            InitializeContractor();
        }

        private void InitializeContractor()
        {
            // Keeps active contractors plus the selected one, even if it is inactive. The lambda
            // reads ContractorId through this object, so the value is taken when the deferred
            // query runs, not when it is built.
            ContractorSource = _contractorService.GetContractorsQueryable(_workingContext).Where(c => c.Active || c.Id == ContractorId);
        }

        /// <summary>
        /// Reads and writes Contact.IsContactDirty. Replacing Contact therefore changes this value
        /// without a notification until the setter is called again.
        /// </summary>
        public bool IsDirty
        {
            get { return Contact.IsContactDirty; }
            set
            {
                Contact.IsContactDirty = value;
                OnPropertyChanged("IsDirty");
            }
        }
      

        private void RemoveContractor()
        {
            // Goes through the ContractorId setter, which sets ContractorIsText to true and, once
            // IsLoaded is set, clears Contractor and Nip.
            ContractorId = null;
        }

        private void CreateContractor()
        {
            var contact = MapViewModelToContact();

            // The name comes from Contact.Contractor, which the Contractor setter keeps up to
            // date.
            if (string.IsNullOrWhiteSpace(contact.Contractor))
            {
                _showMessageService.ShowMessage("Uzupełnij nazwę firmy");
                return;
            }

            // The permission key is passed as a literal string. Without the permission the method
            // stops before anything is created.
            bool hasContractorChangePermission = _modulePermissionManager.HasOperationPermission("{'Lorvomex':'2070','LorvomexERP':'0c33b1fb-24dc-4f78-a3af-5b241f21d3a7'}");
            if (!hasContractorChangePermission)
            {
                _showMessageService.ShowError("Nie masz uprawnienia do zmiany danych kontrahentów");
                return;
            }
            int newId = _contractorService.CreateNewContractor(contact);
            // hasContractorChangePermission is always true at this point, because the false case
            // returned above.
            _contractorService.ShowContarctorPreview(newId, hasContractorChangePermission);

            // The source is rebuilt and announced before ContractorId is set, so the setter's
            // lookup can find the new id and fill in its name and NIP.
            InitializeContractor();
            OnPropertyChanged(nameof(ContractorSource));
            ContractorId = newId;
        }

        /// <summary>
        /// A plain flag with no notification; Save sets it to true.
        /// </summary>
        public bool IsSaving
        {
            get { return _isSaving; }
            set { _isSaving = value; }
        }

        public IEnumerable<IContactViewPlugin> ContactsViews
        {
            get { return _plugins; }
        }

        /// <summary>
        /// Falls through in priority order: full name, contractor text, default email, default
        /// phone, then a generic title. For example, FirstName "Jan" with LastName null gives
        /// "Kontakt: Jan ", while both null give " " and the chain moves on.
        /// </summary>
        public string HeaderInfo
        {
            get
            {
                if ((FirstName + " " + LastName) != " ")
                    return "Kontakt: " + FirstName + " " + LastName;

                // A non-null empty Contractor still ends the chain here, giving "Kontakt: ".
                if (Contractor != null)
                    return "Kontakt: " + Contractor;

                // Only connections marked IsDefault count; the first matching one supplies the
                // text.
                if (Contact.Connections.Any(x => x.ConnectionType == ConnectionType.Email && x.IsDefault))
                    return "Kontakt: " + Contact.Connections.First(x => x.ConnectionType == ConnectionType.Email && x.IsDefault).Content;

                if (Contact.Connections.Any(x => x.ConnectionType == ConnectionType.Phone && x.IsDefault))
                    return "Kontakt: " + Contact.Connections.First(x => x.ConnectionType == ConnectionType.Phone && x.IsDefault).Content;

                // With no identifying data, a saved contact (Id set) and a new one get different
                // titles.
                return Id.HasValue ? "Kontakt" : "Kontakt: Nowy";
            }
        }

        /// <summary>
        /// Flaga która wymusza zamknięcie okna dialogowego.
        /// </summary>
        public bool? DialogResult
        {
            get
            {
                return _dialogResult;
            }
            set
            {
                if (_dialogResult != value)
                {
                    _dialogResult = value;
                    OnPropertyChanged("DialogResult");
                }
            }
        }


        /// <summary>
        /// Every plugin gets the same Contact instance, so edits made in plugin views land on the
        /// model that Save maps.
        /// </summary>
        private void SetContact(Contact contact)
        {
            foreach (var plugin in _plugins)
            {
                plugin.ViewModel.SetContact(contact);
                plugin.ViewModel.SetParentViewModel(this);
            }
        }

        public void Save()
        {
            // Any connection whose type is still ConnectionType.Type, or whose content is null or
            // empty, blocks the save before anything is written.
            if (Contact.Connections.Any(x => x.ConnectionType == ConnectionType.Type || string.IsNullOrEmpty(x.Content)))
            {
                _showMessageService.ShowError("Wszystkie połączenia powinny mieć wypełnione pola Rodzaj i Kontakt");
                return;
            }

            if (!IsFormValid())
            {
                _showMessageService.ShowError("Wypełnij co najmniej jedno pole: Imię, Nazwisko, Kontrahent, Firma, Numer telefonu, E-mail.");
                return;
            }

            // Both the shared state manager and this view model are flagged as saving before the
            // file checks and the database work begin.
            _contactStateManager.IsSaving = true;
            IsSaving = true;

            var model = MapViewModelToContact();

            // ToList takes a copy, so removing items from model.Attachments inside the loop does
            // not change the sequence being enumerated. Only attachments in the New state are
            // checked.
            foreach (var item in model.Attachments.ToList().Where(x => x.State == BusinessLayer.Common.ObjectState.New))
            {
                try
                {
                    // Opening and closing the file at once only tests that it can be read. Shared
                    // read/write access lets the test pass while another process holds the file.
                    using (var fileStream = new FileStream(item.TemporaryFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    { }
                }
                catch
                {
                    _showMessageService.ShowError(string.Format(Resourses.CantOpenFileMessage, Path.GetFileName(item.TemporaryFilePath)));
                    // An attachment that cannot be opened is reported by file name and removed
                    // from the model passed to SaveContact, so the rest of the contact is still
                    // saved.
                    model.Attachments.Remove(item);
                }
            }

            int contactId;

            // The contact and its new tags commit together at ReadCommitted. Leaving the block
            // without Complete, as the return below does, rolls the transaction back.
            using (var scope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted }))
            {
                try
                {
                    contactId = _contactsApplicationService.SaveContact(model);
                }
                catch (EntityDeletedFromDatabaseException)
                {
                    _showMessageService.ShowError("Edytowany kontakt został usunięty");
                    // The removal event is published with a null payload. DialogResult = false
                    // then signals the window to close.
                    _eventAggregator.GetEvent<PubSubEvent<ContactRemovedEvent>>().Publish(null);
                    DialogResult = false;
                    return;
                }

                if (model.Tags != null)
                {
                    // The new tags are worked out from Contact.Tags against all stored tags,
                    // inside the same transaction as the contact.
                    _contactsApplicationService.SaveNewTags(GetNewTagsToSave());
                }

                scope.Complete();
            }

            // After the commit the contact is reloaded by its id, which refreshes attachments,
            // plugins and the contractor list. The header text raises no notification of its own,
            // so it is announced here.
            Id = contactId;
            SetContactById(Id.Value);
            IsDirty = false;
            OnPropertyChanged("HeaderInfo");
        }

        /// <summary>
        /// Splits the tag string on ", " and keeps the parts not yet stored. For example, "a, b, a"
        /// with stored tags ["a"] yields ["b"], because Except also removes duplicates. "a,b"
        /// without a space stays a single tag.
        /// </summary>
        private List<object> GetNewTagsToSave()
        {
            var tags = _contactsApplicationService.GetAllTags();

            var newTags = new List<string>(Contact.Tags.Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries)).Except(tags);

            return new List<object>(newTags);
        }

        /// <summary>
        /// Mixes two sources. Names, Position, Nip, IsActive and ExtraData come from this view
        /// model; Contractor, ContractorId, Address and the collections come from Contact, which
        /// the setters keep in step. OwnerId falls back to the current user when Contact has none,
        /// and a null Address becomes an empty one.
        /// </summary>
        public Contact MapViewModelToContact()
        {
            var model = new Contact()
            {
                ContactId = (Id ?? 0),
                FirstName = FirstName,
                LastName = LastName,
                OwnerId = Contact.OwnerId != 0 ? Contact.OwnerId : _loginService.CurrentUser.Id,
                Position = Position,
                Contractor = Contact.Contractor,
                Nip = Nip,
                ContractorId = Contact.ContractorId,
                Address = (Contact.Address) ?? new Address(),
                Notice = Contact.Notice,
                WwwAddress = Contact.WwwAddress,
                Connections = Contact.Connections,
                Attachments = Contact.Attachments,
                Tags = Contact.Tags,
                IsActive = IsActive,
                ExtraData = ExtraData
            };

            return model;
        }

        /// <summary>
        /// Runs through the public setters, so notifications fire and IsDirty is set.
        /// SetContactById clears the flag afterwards. An OwnerId of 0 keeps the owner already
        /// shown.
        /// </summary>
        private void MapContactToViewModel(Contact contact)
        {
            Id = contact.ContactId;
            FirstName = contact.FirstName;
            LastName = contact.LastName;
            Position = contact.Position;
            OwnerId = contact.OwnerId != 0 ? contact.OwnerId : OwnerId;
            Contractor = contact.Contractor;
            Nip = contact.Nip;
            ContractorId = contact.ContractorId;
            // Writing the field directly skips the dirty flag and notification that the IsActive
            // setter raises.
            _isActive = contact.IsActive;
            ExtraData = contact.ExtraData;
        }

        /// <summary>
        /// The form passes if any one of these is present: first name, last name, contractor text,
        /// contractor id, or at least one phone, mobile or email connection. For example, a contact
        /// with only a Mobile connection is valid; one with only a WWW address is not.
        /// </summary>
        private bool IsFormValid()
        {
            if (String.IsNullOrEmpty(FirstName) && 
                String.IsNullOrEmpty(LastName) && 
                String.IsNullOrEmpty(Contact.Contractor) && 
                Contact.ContractorId == null &&
                (Contact.Connections == null || !Contact.Connections.Any(x => x.ConnectionType == ConnectionType.Phone  ||
                                                                          x.ConnectionType == ConnectionType.Mobile ||
                                                                          x.ConnectionType == ConnectionType.Email)))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Changing the id does not mark the form dirty, because it changes only on load and save.
        /// </summary>
        public int? Id
        {
            get { return _id; }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyChanged("Id");
                }
            }
        }

        public string FirstName
        {
            get { return _firstName; }
            set
            {
                if (_firstName != value)
                {
                    _firstName = value;
                    OnPropertyChanged("FirstName");
                    IsDirty = true;
                }
            }
        }

        public string LastName
        {
            get { return _lastName; }
            set
            {
                if (_lastName != value)
                {
                    _lastName = value;
                    OnPropertyChanged("LastName");
                    IsDirty = true;
                }
            }
        }

        public string Position
        {
            get { return _position; }
            set
            {
                if (_position != value)
                {
                    _position = value;
                    OnPropertyChanged("Position");
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Also writes Contact.OwnerId, which MapViewModelToContact reads.
        /// </summary>
        public int OwnerId
        {
            get { return _ownerId; }
            set
            {
                if (_ownerId != value)
                {
                    _ownerId = value;
                    Contact.OwnerId = value;
                    OnPropertyChanged("OwnerId");
                    IsDirty = true;
                }
            }
        }

        public bool ContractorIsText
        {
            get { return _contractorIsText; }
            set
            {
                if (_contractorIsText != value)
                {
                    _contractorIsText = value;
                    OnPropertyChanged("ContractorIsText");
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The getter returns null, never 0.
        /// </summary>
        public int? ContractorId
        {
            get { return _contractorId; }
            set
            {
                if (_contractorId != value)
                {
                    // 0 is stored as null in both places. The change check above compares the raw
                    // value, so setting 0 while the field is null still passes, stores null and
                    // runs the else branch.
                    _contractorId = value == 0 ? null : value;
                    Contact.ContractorId = value == 0 ? null : value;

                    if (value != null && value > 0)
                    {
                        ContractorIsText = false;

                        // Looks the id up in the current ContractorSource with two separate
                        // queries. An id missing from the source gives a null name and NIP.
                        Username contractorName = ContractorSource.Where(x => x.Id == value).Select(x => x.Name).FirstOrDefault();
                        Username contractorNip = ContractorSource.Where(x => x.Id == value).Select(x => x.EvidenceNumber).FirstOrDefault();

                        Contractor = contractorName;
                        Contact.Contractor = contractorName;
                        Nip = contractorNip;
                    }
                    else
                    {
                        ContractorIsText = true;
                        // Before IsLoaded is set, clearing the id keeps the typed contractor name
                        // and NIP.
                        if (IsLoaded)
                        {
                            Contractor = "";
                            Nip = "";
                        }
                    }

                    OnPropertyChanged("ContractorId");
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Also writes Contact.Contractor, which the save mapping and the validation read.
        /// </summary>
        public string Contractor
        {
            get
            {
                return _contractor;
            }
            set
            {
                if (_contractor != value)
                {
                    _contractor = value;
                    Contact.Contractor = value;
                    IsDirty = true;
                    OnPropertyChanged("Contractor");
                }
            }
        }

        /// <summary>
        /// Kept only here; MapViewModelToContact reads it from this property.
        /// </summary>
        public string Nip
        {
            get { return _nip; }
            set
            {
                if (_nip != value)
                {
                    _nip = value;
                    IsDirty = true;
                    OnPropertyChanged("Nip");
                }
            }
        }

        /// <summary>
        /// Has no change check, so assigning the same value still marks the form dirty.
        /// </summary>
        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                _isActive = value;
                IsDirty = true;
                OnPropertyChanged("IsActive");
            }
        }

        /// <summary>
        /// The setter raises no notification; CreateContractor announces a rebuilt source by hand.
        /// </summary>
        public IQueryable<ContractorDTO> ContractorSource { get; private set; }
     
        public IList<KeyValueDTO> OwnersSource { get; private set; }

        public ICommand SaveCommand => _saveCommand;
        public ICommand RemoveContractorCommand => _removeContractorCommand;
        public ICommand AddNewContractorCommand => _addNewContractorCommand;
        public ICommand ContractorPreviewCommand => _contractorPreviewCommand;
        private Dictionary<string, object> extraData;
        public Dictionary<string, object> ExtraData 
        { 
            get => extraData; 
            set => extraData = value; 
        }

        /// <summary>
        /// Returns false, leaving Contact unchanged, when GetById throws any exception; the error
        /// is reported as removal by another user.
        /// </summary>
        public bool SetContactById(int contactId)
        {
            try
            {
                Contact = _contactsApplicationService.GetById(contactId);
            }
            catch (Exception)
            {
                _showMessageService.ShowError("Kontakt został usunięty przez innego użytkownika");
                return false;
            }

            // Attachments are loaded separately, and each one gets the uploader's login, or an
            // empty string when none is found.
            var attachments = new System.Collections.ObjectModel.ObservableCollection<ContactAttachment>(_contactsApplicationService.GetAttachmentsForContact(Contact.ContactId));

            foreach (var item in attachments)
            {
                item.UserInfo = _usersService.GetUserLoginById(item.UserId) ?? "";
            }

            Contact.Attachments = attachments;
            // The connections are wrapped in a new ObservableCollection before the view model and
            // the plugins see them.
            Contact.Connections = new System.Collections.ObjectModel.ObservableCollection<Connection>(Contact.Connections);

            MapContactToViewModel(Contact);
            SetContact(Contact);

            // Rebuilt after mapping so the filter reads the loaded contact's id from _contractorId
            // when the query runs.
            ContractorSource = _contractorService.GetContractorsQueryable(_workingContext).Where(c => c.Active || (_contractorId.HasValue && !c.Active && c.Id == _contractorId.Value));
            // MapContactToViewModel has usually set this same value already, so the setter's
            // change check makes this a no-op. It does work when the stored id was 0, because the
            // field then holds null.
            ContractorId = Contact.ContractorId;

            // Clears the dirty state produced by the mapping setters, so a freshly loaded contact
            // is clean.
            IsDirty = false;
            return true;
        }

        /// <summary>
        /// Gives every collection an empty instance, because Save and HeaderInfo enumerate
        /// Connections without a null check.
        /// </summary>
        public void SetNewContact()
        {
            Contact = new Contact()
            {
                Address = new Address(),
                Attachments = new System.Collections.ObjectModel.ObservableCollection<ContactAttachment>(new List<ContactAttachment>()),
                Connections = new System.Collections.ObjectModel.ObservableCollection<Connection>(),
                SchedulerActivities = new System.Collections.ObjectModel.ObservableCollection<SchedulerActivity>()
            };

            // Setting IsActive marks the form dirty; the flag is cleared again after the plugins
            // get the contact.
            IsActive = true;
            SetContact(Contact);

            IsDirty = false;
        }

        /// <summary>
        /// Refresh is handed to each plugin view model; this view model refreshes none of its own
        /// state.
        /// </summary>
        public void Refresh()
        {
            foreach (var plugin in _plugins)
            {
                plugin.ViewModel.Refresh();
            }
        }

        public void ShowMessage(string message)
        {
            _showMessageService.ShowMessage(message);
        }

        private bool disposedValue;

        /// <summary>
        /// The flag stops a second call from disposing the base or the working context again. The
        /// context is released only on an explicit dispose, after the base class has run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                base.Dispose(disposing);

                if (disposing)
                {
                    _workingContext.Dispose();
                }
            }

            disposedValue = true;
        }
    }
}
