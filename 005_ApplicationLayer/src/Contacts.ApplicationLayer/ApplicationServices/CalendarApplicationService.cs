/*
 * Coordinates calendar activities between the calendar repository and the user, contractor,
 * attachment and permission services. Reads are gated twice: without module permission an empty
 * result comes back, and without the checked operation permission only activities whose contacts
 * all belong to the current user remain. Each activity's assigned users are stored as DevExpress
 * XtraScheduler resource-id XML, which the list methods decode and turn into a "; "-joined name
 * string in SchedulerUser. Saving writes the activity first and then uploads binaries for its
 * newly added attachments.
 */
using Contacts.ApplicationLayer.Common.Extensions;
using Contacts.BusinessLayer.Common;
using Contacts.BusinessLayer.DTOs;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.Repositories;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Xml;
using PrilaDex.Users.Interfaces.Services;
using PrilaDex.Common.Application;
using System.Collections.Generic;
using System.Linq;

namespace Contacts.ApplicationLayer.ApplicationServices
{
    public class CalendarApplicationService : ICalendarApplicationService
    {
        private readonly ICalendarRepository _calendarRepository;
        private readonly IUsersService _usersService;
        private readonly IAttachmentOperationsRepository _attachmentOperationsRepository;
        private readonly IContractorService _contractorService;
        private readonly IModulePermissionManager _modulePermissionManager;
        private readonly ILoginService _loginService;

        public CalendarApplicationService(
            ICalendarRepository calendarRepository,
            IUsersService usersService,
            IAttachmentOperationsRepository attachmentOperationsRepository,
            IContractorService contractorService,
            IModulePermissionManager modulePermissionManager,
            ILoginService loginService)
        {
            _calendarRepository = calendarRepository;
            _usersService = usersService;
            _attachmentOperationsRepository = attachmentOperationsRepository;
            _contractorService = contractorService;
            _modulePermissionManager = modulePermissionManager;
            _loginService = loginService;
        }

        /// <summary>
        /// Returns the id from the repository save. Only attachments in the New state get their
        /// binary stored, so existing attachments are not re-uploaded on each save.
        /// </summary>
        public int SaveSchedulerActivity(SchedulerActivity schedulerActivity)
        {
            int id = _calendarRepository.SaveSchedulerActivity(schedulerActivity);

            var activityAttachments = schedulerActivity
                .Attachments
                .Where(x => x.State == ObjectState.New);

            foreach (var attachment in activityAttachments)
            {
                _attachmentOperationsRepository.AddBinaryToAttachment(attachment);
            }

            return id;
        }

        public void RemoveSchedulerActivity(int id)
        {
            _calendarRepository.RemoveSchedulerActivity(id);
        }

        /// <summary>
        /// Maps each active user to a visible SchedulerUser, copying Id and Name.
        /// </summary>
        public List<SchedulerUser> GetSchedulerUsers()
        {
            return _usersService.GetAllActiveUsers().Select(user => new SchedulerUser()
            {
                Hidden = false,
                Id = user.Id,
                UserName = user.Name,
            }).ToList();
        }

        public List<SchedulerActivity> GetAllSchedulerActivities()
        {
            if (!_modulePermissionManager.HasModulePermission())
            {
                // Returns an empty list rather than null, so callers can enumerate without checks.
                return Enumerable.Empty<SchedulerActivity>().ToList();
            }

            var schedulerActivities = _calendarRepository.GetAllSchedulerActivities();

            // An activity is dropped if any contact has an OwnerId other than the current user's.
            // Owners {5,5} with user 5 keep it; owners {5,7} drop it. An activity with no contacts
            // is kept, because Any over an empty collection is false.
            if (!_modulePermissionManager.HasOperationPermission("{'Lorvomex':'1000','LorvomexERP':'CMF1000'}"))
            {
                schedulerActivities = schedulerActivities
                    .Where(x => !x
                        .Contacts
                        .Any(y => !(y.OwnerId == _loginService.CurrentUser.Id)))
                    .ToList();
            }

            // All users are loaded once, not only active ones, so ids of inactive users still
            // resolve to names.
            var users = _usersService.GetAllUsers();

            foreach (var schedulerActivity in schedulerActivities)
            {
                // SchedulerUserIds holds the resource-id XML that the XtraScheduler persistence
                // helper parses back into ids.
                var resourcesIds = (ResourceIdCollection)new AppointmentResourceIdCollectionXmlPersistenceHelper(new ResourceIdCollection()).FromXml(schedulerActivity.SchedulerUserIds);
                string userNames = string.Empty;

                foreach (int resourceId in resourcesIds)
                {
                    // An id with no matching user adds nothing here, but the separator is still
                    // appended, giving for example "Ann; ; Bob".
                    userNames += users.Where(x => x.Id == resourceId).Select(x => x.Name).FirstOrDefault();
                    userNames += "; ";
                }

                // Strips the final "; ". Ids 3 and 8 named Ann and Bob build "Ann; Bob; ", which
                // becomes "Ann; Bob". With no ids the string stays empty.
                schedulerActivity.SchedulerUser = userNames.Length >= 2 ? userNames.Substring(0, userNames.Length - 2) : userNames;
            }

            return schedulerActivities;
        }

        /// <summary>
        /// Applies the same two permission gates as GetAllSchedulerActivities, but composes the
        /// ownership filter onto the query instead of filtering a list. It does not fill
        /// SchedulerUser names.
        /// </summary>
        public IQueryable<SchedulerActivity> GetSchedulerActivitiesQueryable(WorkingContext workingContext) 
        {
            if (!_modulePermissionManager.HasModulePermission())
            {
                return Enumerable.Empty<SchedulerActivity>().AsQueryable();
            }
            var schedulerActivities = _calendarRepository.GetSchedulerActivitiesQueryable(workingContext);

            if (!_modulePermissionManager.HasOperationPermission("{'Lorvomex':'1000','LorvomexERP':'CMF1000'}"))
            {
                schedulerActivities = schedulerActivities
                    .Where(x => !x
                        .Contacts
                        .Any(y => y.OwnerId != _loginService.CurrentUser.Id));
            }

            return schedulerActivities;
        }

        public List<ActivityType> GetActivityTypes()
        {
            return _calendarRepository.GetActivityTypes();
        }

        public SchedulerActivity GetSchedulerActivity(int id)
        {
            return _calendarRepository.GetSchedulerActivity(id);
        }

        /// <summary>
        /// Applies no permission checks. Names come from one GetUserLoginById call per resource id,
        /// so the string holds logins rather than display names.
        /// </summary>
        public List<SchedulerActivity> GetShedulerActivitiesForContractor(int contractorId)
        {
            var schedulerActivities = _calendarRepository.GetShedulerActivitiesForContractor(contractorId);

            foreach (var schedulerActivity in schedulerActivities)
            {
                var resourcesIds = (ResourceIdCollection)new AppointmentResourceIdCollectionXmlPersistenceHelper(new ResourceIdCollection()).FromXml(schedulerActivity.SchedulerUserIds);
                var userNames = string.Empty;

                foreach (int resourceId in resourcesIds)
                {
                    userNames += _usersService.GetUserLoginById(resourceId);
                    userNames += "; ";
                }

                schedulerActivity.SchedulerUser = userNames.Length >= 2 ? userNames.Substring(0, userNames.Length - 2) : userNames;
            }

            return schedulerActivities;
        }

        public List<int> GetContactsIds(int id)
        {
            var ids = new List<int>();
            var activity = _calendarRepository.GetSchedulerActivity(id);

            // A null Contacts collection yields an empty list of ids.
            if (activity.Contacts != null)
            {
                ids.AddRange(activity.Contacts.Select(contact => contact.ContactId));
            }

            return ids;
        }

        public List<int> GetContractorsIds(int id)
        {
            var ids = new List<int>();
            var activity = _calendarRepository.GetSchedulerActivity(id);

            // A null contractor collection yields an empty list of ids.
            if (activity.SchedulerAppointmentContractors != null)
            {
                ids.AddRange(activity.SchedulerAppointmentContractors.Select(contractor => contractor.ContractorId));
            }

            return ids;
        }

        public SchedulerActivityAttachment GetAttachmentWithBinaryById(int id)
        {
            return _calendarRepository.GetAttachmentWithBinaryById(id);
        }

        public List<SchedulerActivityAttachment> GetAttachmentsForActivity(int id)
        {
            var attachments = _calendarRepository.GetAttachmentsForActivity(id);

            foreach (var attachment in attachments)
            {
                // Fills each attachment's UserInfo with the login of its user, one service call
                // per attachment.
                attachment.UserInfo = _usersService.GetUserLoginById(attachment.UserId);
            }

            return attachments;
        }

        public bool HasAttachments(int id)
        {
            return _calendarRepository.HasAttachments(id);
        }

        /// <summary>
        /// Loads every activity from the repository with no permission checks. A null list gives an
        /// empty result, and an empty list gives all activities.
        /// </summary>
        public IEnumerable<SchedulerActivityDTO> GetFilteredActivities(List<System.Predicate<SchedulerActivity>> queryList)
        {
            if (queryList == null)
            {
                return Enumerable.Empty<SchedulerActivityDTO>();
            }

            var schedulerActivities = _calendarRepository.GetAllSchedulerActivities();

            // Predicates are applied one after another, and each pass is materialised, so an
            // activity must satisfy all of them.
            foreach (var item in queryList)
            {
                schedulerActivities = schedulerActivities.Where(x => item(x)).ToList();
            }

            // The projection is lazy: the user, contractor and contact lookups run on each
            // enumeration of the result, not here.
            return schedulerActivities.Select(x => new SchedulerActivityDTO
            {
                Id = x.Id,
                Status = x.Status,
                ActivityType = x.ActivityType,
                StartDate = x.StartDate,
                EndDate = x.EndDate,
                Description = x.Description,
                Subject = x.Subject,
                Result = x.Result,
                ContactsString = MapContactsToString(x.Contacts),
                ContractorsString = MapContractorsToString(x.SchedulerAppointmentContractors),
                UsersString = MapUsersToString((List<object>)x.SchedulerUsersCustomField),
                Type = x.Type,

            });
        }

        /// <summary>
        /// Unboxes each id, looks up its login and joins the logins with "; ".
        /// </summary>
        private string MapUsersToString(List<object> users)
        {
            return string.Join("; ", users.Select(x => _usersService.GetUserLoginById((int)x)));
        }

        private string MapContractorsToString(System.Collections.Generic.ICollection<SchedulerActivityContractor> contractors)
        {
            return string.Join("; ", contractors.Select(x => _contractorService.GetContractorName(x.ContractorId)));
        }

        private string MapContactsToString(ICollection<Contact> contacts)
        {
            // The placeholder name is fetched once per call and replaces the real name of every
            // anonymous contact.
            var anContactName = Contact.GetAnonimisedContactName();
            return string.Join("; ", contacts.Select(x => x.IsAnonymous ? anContactName : x.FirstName + " " + x.LastName));
        }
    }
}
