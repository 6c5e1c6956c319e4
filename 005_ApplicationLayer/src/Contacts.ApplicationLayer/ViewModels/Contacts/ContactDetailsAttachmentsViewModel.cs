/*
 * Backs the attachments tab of a contact's detail view: it shows the contact's attachments, tracks
 * the grid selection, and adds, removes, opens and saves files. Nothing is written to storage
 * here. Each attachment is marked New, Modified or Deleted through ObjectState, and the contact is
 * flagged dirty so whoever owns the contact can do the save. SetContact must run before IsDirty or
 * RemoveFile is used, and SetParentViewModel must run before IsDirty is set, because the setter
 * notifies the parent. File bytes come from the application service only when a file is opened or
 * written to disk, and every target path is kept inside the chosen folder.
 */
using Contacts.BusinessLayer.Common;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.Consts;
using Contacts.Interfaces.ViewModelsInterfaces;
using Prism.Commands;
using PrilaDex.App.Interfaces.Commands;
using PrilaDex.Common.Interfaces;
using PrilaDex.Common.Wpf.ViewModel;
using PrilaDex.Users.Interfaces.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Input;

namespace Contacts.ApplicationLayer.ViewModels.Contacts
{
    public class ContactDetailsAttachmentsViewModel : ViewModelBase, IContactPartialViewModel
    {
		#region Consturctor
        private readonly ILoginService _loginService;
        private readonly IShowMessage _showMessageService;
        private readonly IContactsApplicationService _contactsApplicationService;
        private readonly IUsersService _usersService;
        /// <summary>
        /// Plugin commands for attachments; the constructor copies them into ToolbarCommands.
        /// </summary>
        private readonly IEnumerable<ICommandPlugin<ContactAttachment>> _attachmentsContactCommands;
        private readonly global::Contacts.Interfaces.Managers.IApplicationConfigManager _configManager;
        private Contact _contact;
        private ViewModelBase _parentVM;
        private bool _isLoaded;

        private bool _canOpenFile;
        private bool _canDeleteFile;
        /// <summary>
        /// Description of the single selected row, captured by SetActiveDescription and compared
        /// later by CheckIfDescriptionChange to detect an edit.
        /// </summary>
        private string _selectedRowDescription = "";

        private ICommand _addNewFileCommand;
        private ICommand _lostFocusCommand;
        private ICommand _removeFileCommand;
        private ICommand _saveFileCommand;
        private ICommand _openFileCommand;


        public ContactDetailsAttachmentsViewModel(ILoginService loginService, IShowMessage showMessageService,
            IContactsApplicationService contactsApplicationService, IUsersService usersService,
            IEnumerable<ICommandPlugin<ContactAttachment>> attachmentsContactCommands, global::Contacts.Interfaces.Managers.IApplicationConfigManager configManager)
        {
            _loginService = loginService;
            _showMessageService = showMessageService;
            _contactsApplicationService = contactsApplicationService;
            _usersService = usersService;
            _attachmentsContactCommands = attachmentsContactCommands;
            _configManager = configManager;

            SelectedAttachments = new ObservableCollection<ContactAttachment>();
            // The CanOpenFile and CanDeleteFile flags are updated only from this handler, so it is
            // attached before anything can be selected.
            SelectedAttachments.CollectionChanged += SelectedAttachmentsOnCollectionChanged;
            _addNewFileCommand = new DelegateCommand(AddNewFiles);
            _removeFileCommand = new DelegateCommand<ContactAttachment>(RemoveFile);
            _openFileCommand = new DelegateCommand(OpenFile);
            _saveFileCommand = new DelegateCommand(SaveFile);
            _lostFocusCommand = new DelegateCommand(OnLostFocus);

            // The ObservableCollection constructor copies the injected commands, so later changes
            // to the enumerable do not reach the toolbar.
            _toolbarCommands = new ObservableCollection<ICommand>(_attachmentsContactCommands);
        }

        public bool IsLoaded { get => _isLoaded; set => _isLoaded = value; }

        #endregion

        #region Events
        private void OnLostFocus()
        {
        }

        private void SelectedAttachmentsOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // Opening needs exactly one selected row and deleting needs at least one; e.g. two
            // selected rows give CanOpenFile false and CanDeleteFile true.
            CanOpenFile = SelectedAttachments.Count == 1;
            CanDeleteFile = SelectedAttachments.Any();
        }

        public bool CanOpenFile
        {
            get { return _canOpenFile; }
            set
            {
                _canOpenFile = value;
                OnPropertyChanged(nameof(CanOpenFile));
            }
        }

        public bool CanDeleteFile
        {
            get { return _canDeleteFile; }
            set
            {
                _canDeleteFile = value;
                OnPropertyChanged(nameof(CanDeleteFile));
            }
        }

        /// <summary>
        /// Records the baseline description for a single selected row; with zero or several rows
        /// selected, the previous baseline is kept.
        /// </summary>
        public void SetActiveDescription()
        {
            if (SelectedAttachments.Count == 1)
            {
                var activeAttachment = SelectedAttachments.FirstOrDefault();
                _selectedRowDescription = activeAttachment.Description;
            }
        }

        public void CheckIfDescriptionChange()
        {
            if (SelectedAttachments.Count == 1)
            {
                var activeAttachment = SelectedAttachments.FirstOrDefault();

                // Only Unchanged rows become Modified, so a New or Deleted row keeps its state.
                if (_selectedRowDescription != activeAttachment.Description && activeAttachment.State == ObjectState.Unchanged)
                {
                    // Treats null and empty as the same value: a change from null to "" does not
                    // mark the row, but a change from "" to "x" does.
                    if (!string.IsNullOrEmpty(_selectedRowDescription) || !string.IsNullOrEmpty(activeAttachment.Description))
                    {
                        activeAttachment.State = ObjectState.Modified;
                        IsDirty = true;
                        // Re-filling the list makes the grid show the new state.
                        RefreshGrid();
                    }
                }
            }
        }

        #endregion

        #region Properties
        public ObservableCollection<ContactAttachment> SelectedAttachments { get; set; }
        public ObservableCollection<ContactAttachment> Attachments { get; set; }

        public ICommand AddNewFileCommand { get { return _addNewFileCommand; } }
        public ICommand LostFocusCommand { get { return _lostFocusCommand; } }
        public ICommand RemoveFileCommand { get { return _removeFileCommand; } }
        public ICommand SaveFileCommand { get { return _saveFileCommand; } }
        public ICommand OpenFileCommand { get { return _openFileCommand; } }

        private ObservableCollection<ICommand> _toolbarCommands;
        public ObservableCollection<ICommand> ToolbarCommands { get { return _toolbarCommands; } set => _toolbarCommands = value; }

        #endregion

        #region Functions
        public void SaveFile()
        {
            if (!SelectedAttachments.Any())
            {
                _showMessageService.ShowError("Wybierz pliki do zapisania na dysku!");
                return;
            }

            if (SelectedAttachments.Count == 1)
            {
                // The stored bytes are fetched by Id; a null result stops the save with an error.
                var file = _contactsApplicationService.GetAttachmentWithBinaryById(SelectedAttachments.FirstOrDefault().Id);

                if (file == null)
                {
                    _showMessageService.ShowError("Wybrany plik nie znajduje się jeszcze w bazie danych");
                    return;
                }

                // The extension is the text after the last dot; e.g. "report.v2.pdf" gives "pdf"
                // and the filter "pdf file |*.pdf". A name with no dot uses the whole name as the
                // extension.
                var nameSplit = file.FileName.Split('.');
                var extension = nameSplit[nameSplit.Length - 1];
                var filter = extension + " file |*." + extension;

                var dialog = new Microsoft.Win32.SaveFileDialog { InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal), FileName = file.FileName, Filter = filter };
                if (dialog.ShowDialog() == true)
                {
                    File.WriteAllBytes(dialog.FileName, file.File);
                    _showMessageService.ShowMessage("Poprawnie zapisano plik.");
                }
            }
            else
            {
                // With several rows selected, the user picks one folder and each file is written
                // there under its own stored name.
                var dialog = new System.Windows.Forms.FolderBrowserDialog();
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (var contactAttachment in SelectedAttachments)
                    {
                        // Each file is fetched separately. A missing file or an invalid name ends
                        // the loop, so files already written stay on disk and no success message
                        // is shown.
                        var file = _contactsApplicationService.GetAttachmentWithBinaryById(contactAttachment.Id);
                        if (file == null)
                        {
                            _showMessageService.ShowError("Wybrany plik nie znajduje się jeszcze w bazie danych");
                            return;
                        }
                        // GetPathInFolder keeps only the bare file name, so a stored name cannot
                        // place the file outside the chosen folder.
                        var targetPath = GetPathInFolder(dialog.SelectedPath, contactAttachment.FileName);
                        if (targetPath == null)
                        {
                            _showMessageService.ShowError("Nieprawidłowa nazwa pliku: " + contactAttachment.FileName);
                            return;
                        }
                        File.WriteAllBytes(targetPath, file.File);
                    }
                    _showMessageService.ShowMessage($"Poprawnie zapisano {SelectedAttachments.Count}.");
                }
            }


        }

        public void RemoveFile(ContactAttachment obj)
        {
            if (SelectedAttachments.Count > 0)
            {
                // The confirmation uses singular or plural wording depending on the selection
                // count, and the action covers the whole current selection.
                var listOfFilesString = SelectedAttachments.Count == 1 ? Resourses.DeleteAttachmentQuestion : Resourses.DeleteAttachmentsQuestion;
                var result = _showMessageService.ShowQuestion(listOfFilesString, "Usuwanie załącznika z Kontaktu");
                if (result == PrilaDex.Common.Interfaces.MessageResult.Yes)
                {
                    foreach (var contactAttachment in SelectedAttachments)
                    {
                        contactAttachment.State = ObjectState.Deleted;
                    }

                    //Reset widoku
                    for (int i = Attachments.Count - 1; i >= 0; i--)
                    {
                        // The loop runs from the end, so removing the item at index i does not
                        // shift the indexes still to be visited.
                        if (Attachments[i].State == ObjectState.Deleted)
                        {
                            // Id 0 is treated as never stored, so the row is simply dropped.
                            // Stored rows stay in the list as Deleted so the contact's owner can
                            // carry out the deletion.
                            if (Attachments[i].Id == 0)
                            {
                                Attachments.Remove(Attachments[i]);
                            }
                            else
                            {
                                // After SetContact, _contact.Attachments is the same collection as
                                // Attachments, so this finds the row just marked. Single throws if
                                // no row, or more than one row, has this Id.
                                _contact.Attachments.Single(x => x.Id == Attachments[i].Id).State = ObjectState.Deleted;
                                _contact.IsContactDirty = true;
                            }
                        }
                    }
                    IsDirty = true;
                    RefreshGrid();
                }
            }
        }

        /// <summary>
        /// Returns a full path for fileName inside folder, or null if the name is empty or would
        /// leave the folder. Only the last path segment is kept; e.g. "..\x.txt" becomes "x.txt". A
        /// name of ".." resolves to the parent folder, fails the prefix check and returns null. A
        /// name ending in a separator has an empty last segment and also returns null.
        /// </summary>
        private static string GetPathInFolder(string folder, string fileName)
        {
            var name = Path.GetFileName(fileName ?? string.Empty);
            if (string.IsNullOrEmpty(name))
                return null;

            var baseFolder = Path.GetFullPath(folder);
            // The trailing separator stops a sibling folder such as C:\DataX from matching the
            // prefix C:\Data.
            var prefix = baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseFolder : baseFolder + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(Path.Combine(baseFolder, name));
            // The length test rejects a path that resolves to the folder itself. The comparison
            // ignores case, like Windows paths do.
            if (!fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) || fullPath.Length == prefix.Length)
                return null;

            return fullPath;
        }

        private void RefreshGrid()
        {   
            // Clearing and re-adding the same items makes the collection raise change
            // notifications, so the grid redraws rows whose State changed.
            var lista = Attachments.ToList();
            Attachments.Clear();
            Attachments.AddRange(lista);
        }

        public void OpenFile()
        {
            // Opening works only with exactly one selected row.
            if (SelectedAttachments.Count() != 1)
                return;

            var file = _contactsApplicationService.GetAttachmentWithBinaryById(SelectedAttachments.FirstOrDefault().Id);
            if (file == null)
            {
                _showMessageService.ShowError("Wybrany plik nie znajduje się jeszcze w bazie danych");
                return;
            }

            try
            {
                // The file goes to the temp folder under its stored name, and WriteAllBytes
                // replaces any earlier copy with that name before the path is passed to
                // Process.Start.
                var path = GetPathInFolder(Path.GetTempPath(), file.FileName);
                if (path == null)
                {
                    _showMessageService.ShowError("Nieprawidłowa nazwa pliku: " + file.FileName);
                    return;
                }
                File.WriteAllBytes(path, file.File);
                Process.Start(path);
            }
            catch (Exception ex)
            {
                // Any failure while writing or starting the file is shown as an error message
                // instead of being thrown.
                _showMessageService.ShowError(ex.Message);
            }
        }

        public void AddNewFiles()
        {
            var dialog = new Microsoft.Win32.OpenFileDialog()
            {
                Multiselect = true,
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
            };

            if (dialog.ShowDialog() == true)
            {
                // Limits are read from config in megabytes and compared using 1048576 bytes per
                // MB; e.g. a limit of 10 means 10,485,760 bytes.
                int maxFileSizeInMB = _configManager.GetConfigWithType<int>("MaxFileSizeInMB");
                int warnFileSizeInMB = _configManager.GetConfigWithType<int>("WarnFileSizeInMB");

                var fileFormatChecker = new FileFormatChecker();
                string fileErrorMessage;
                List<string> filesNames = new List<string>();
                bool fileErrorMessageExist = false;
                foreach (var fileName in dialog.FileNames)
                {                    
                    // The checker fails in two ways. A non-empty message stops the whole add at
                    // once, and files already added in this pass stay. An empty message only
                    // records the file name for one combined report after the loop.
                    if (!fileFormatChecker.CheckIfFormatIsOk(Path.GetExtension(fileName), out fileErrorMessage))
                    {
                        if (fileErrorMessage != string.Empty)
                        {
                            System.Windows.Forms.MessageBox.Show(fileErrorMessage, "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            IsDirty = true;
                            return;
                        }
                        else
                        {
                            fileErrorMessageExist = true;
                            filesNames.Add(Path.GetFileName(fileName));
                        }                       
                        continue;
                    }

                    var selectedFileInfo = new FileInfo(fileName);

                    long fileSize = selectedFileInfo.Length;

                    // A file over the maximum is skipped with an error; a file over only the
                    // warning size is added with a warning. E.g. with max 20 and warn 5, a 7 MB
                    // file is added with a warning and a 25 MB file is skipped.
                    if (fileSize > (1048576 * maxFileSizeInMB))
                    {
                        _showMessageService.ShowError(string.Format(Resourses.TooBigFileNameMessage, Path.GetFileName(fileName), maxFileSizeInMB));
                        continue;
                    }

                    if (fileSize > (1048576 * warnFileSizeInMB))
                    {
                        _showMessageService.ShowWarning(string.Format(Resourses.BigFileWarningMessage, Path.GetFileName(fileName), warnFileSizeInMB));
                    }
                    // The new attachment keeps only the local path in TemporaryFilePath; no bytes
                    // are read here and no Id is assigned.
                    var file = new ContactAttachment
                    {
                        AddTime = DateTime.Now,
                        FileName = Path.GetFileName(fileName),
                        TemporaryFilePath = fileName,
                        UserId = _loginService.CurrentUser.Id,
                        UserInfo = _usersService.GetUserLoginById(_loginService.CurrentUser.Id) ?? "",
                        State = ObjectState.New
                    };
                    Attachments.Add(file);
                }
                // Set even when every selected file was skipped.
                IsDirty = true;

                if(fileErrorMessageExist)
                {
                    // One combined message lists every file that failed the format check with an
                    // empty message.
                    System.Windows.Forms.MessageBox.Show(fileFormatChecker.PrepareAndGetFormatedErrorMessage(filesNames), "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }

            }
        }
        #endregion

        #region ParentVM Refresh

        /// <summary>
        /// On the first call, Attachments becomes the contact's own collection (null if that is not
        /// an ObservableCollection). Later calls copy the new contact's items into the existing
        /// collection and point the contact at it. This keeps bindings to Attachments working and
        /// lets the view and the contact share one instance.
        /// </summary>
        public void SetContact(Contact contact)
        {
            _contact = contact;

            if (Attachments == null)
            {
                Attachments = _contact.Attachments as ObservableCollection<ContactAttachment>;
            }
            else
            {
                Attachments.Clear();
                Attachments.AddRange(_contact.Attachments);
                _contact.Attachments = Attachments;
            }
        }
        #endregion

        public void SetParentViewModel(ViewModelBase parent)
        {
            // Stored so that the IsDirty setter can notify the parent view model.
            _parentVM = parent;
        }

        public void Refresh()
        {

        }

        public string HeaderInfo { get { return "Załaczniki"; } }

        public bool IsTabVisible => true;

        /// <summary>
        /// The dirty flag is stored on the contact, not here. The setter raises "IsDirty" on the
        /// parent view model, so the parent reports the change for this tab.
        /// </summary>
        public bool IsDirty
        {
            get => _contact.IsContactDirty;
            set
            {
                _contact.IsContactDirty = value;
                _parentVM.OnPropertyChanged("IsDirty");
            }
        }
    }
}
