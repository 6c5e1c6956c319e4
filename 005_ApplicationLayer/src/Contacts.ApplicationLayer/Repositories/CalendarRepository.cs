/*
 * Stores and reads calendar activities with their linked contacts, contractors and attachments;
 * each public call opens its own WorkingContext. Reads go through GetSchedulerActivitiesQueryable,
 * which builds a new copy of every stored activity, ordered by Id, and then filters in memory.
 * Writes go through SaveSchedulerActivity, which inserts or updates the row, rebuilds its contact
 * and contractor links, and hands attachment changes to AttachmentOperationsRepository before one
 * SaveChanges.
 */
using System.Collections.Generic;
using System.Linq;
using Contacts.BusinessLayer.DTOs;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.Exceptions;
using Contacts.Interfaces.Repositories;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Xml;
using PrilaDex.Common.Application;

namespace Contacts.ApplicationLayer.Repositories
{
    /// <summary>
    /// Czynności kalendarza, ich kontakty, kontrahenci i załączniki w bazie firmy (przez kontekst pracy).
    /// </summary>
    public class CalendarRepository : ICalendarRepository
    {
        /// <summary>
        /// Id 0 means a new activity, which gets an Id from NextId and is added. Any other Id must
        /// still be stored, else EntityDeletedFromDatabaseException is thrown.
        /// </summary>
        public int SaveSchedulerActivity(SchedulerActivity schedulerActivity)
        {
            using (var ctxt = new WorkingContext())
            {
                var activities = ctxt.DbContext.Set<SchedulerActivity>();
                SchedulerActivity stored;
                if (schedulerActivity.Id == 0)
                {
                    stored = new SchedulerActivity { Id = ctxt.DbContext.NextId<SchedulerActivity>(x => x.Id) };
                    activities.Add(stored);
                }
                else
                {
                    stored = activities.SingleOrDefault(x => x.Id == schedulerActivity.Id);
                    if (stored == null)
                    {
                        throw new EntityDeletedFromDatabaseException("Czynność " + schedulerActivity.Id + " została usunięta z bazy danych.");
                    }
                }

                // Contacts are linked by id to the stored contact rows, not to the caller's
                // objects. Ids with no stored contact are dropped, and a null list clears all
                // links.
                var contactsIds = (schedulerActivity.Contacts ?? new List<Contact>()).Select(x => x.ContactId).ToList();
                stored.Type = schedulerActivity.Type;
                stored.StartDate = schedulerActivity.StartDate;
                stored.EndDate = schedulerActivity.EndDate;
                stored.RecurrencePatternId = schedulerActivity.RecurrencePatternId;
                stored.Subject = schedulerActivity.Subject;
                stored.Description = schedulerActivity.Description;
                stored.Result = schedulerActivity.Result;
                stored.Status = schedulerActivity.Status;
                stored.ActivityType = schedulerActivity.ActivityType;
                stored.SchedulerUserId = schedulerActivity.SchedulerUserId;
                stored.SchedulerUserIds = schedulerActivity.SchedulerUserIds;
                stored.Contacts = ctxt.DbContext.Set<Contact>().Where(x => contactsIds.Contains(x.ContactId)).ToList();
                // Contractor links are rebuilt from scratch under the stored Id, so links missing
                // from the input disappear; a null list removes them all.
                stored.SchedulerAppointmentContractors = (schedulerActivity.SchedulerAppointmentContractors ?? new List<SchedulerActivityContractor>())
                    .Select(x => new SchedulerActivityContractor { SchedulerActivityId = stored.Id, ContractorId = x.ContractorId }).ToList();
                // The caller's object receives the Id, so a new activity reports its assigned Id
                // back.
                schedulerActivity.Id = stored.Id;
                AttachmentOperationsRepository.SaveAttachments(ctxt, schedulerActivity.Attachments, x => x.SchedulerActivityId = stored.Id);
                ctxt.DbContext.SaveChanges();
                return stored.Id;
            }
        }

        /// <summary>
        /// Deletes the activity together with its attachment rows; an unknown id removes nothing
        /// and does not throw.
        /// </summary>
        public void RemoveSchedulerActivity(int id)
        {
            using (var ctxt = new WorkingContext())
            {
                ctxt.DbContext.Set<SchedulerActivity>().RemoveAll(x => x.Id == id);
                ctxt.DbContext.Set<SchedulerActivityAttachment>().RemoveAll(x => x.SchedulerActivityId == id);
                ctxt.DbContext.SaveChanges();
            }
        }

        public List<SchedulerActivity> GetAllSchedulerActivities()
        {
            using (var ctxt = new WorkingContext())
            {
                return GetSchedulerActivitiesQueryable(ctxt).ToList();
            }
        }

        /// <summary>
        /// The whole set is read and copied before AsQueryable, so any later Where or
        /// SingleOrDefault by a caller runs in memory over copies. The cost grows with the number
        /// of activities, not with the size of the result.
        /// </summary>
        public IQueryable<SchedulerActivity> GetSchedulerActivitiesQueryable(WorkingContext workingContext)
        {
            var contacts = workingContext.DbContext.Set<Contact>();
            return workingContext.DbContext.Set<SchedulerActivity>().OrderBy(x => x.Id).Select(x => Copy(x, contacts)).ToList().AsQueryable();
        }

        /// <summary>
        /// Kopia wiersza z bieżącymi kontaktami i polami list identyfikatorów (użytkownicy z XML zasobów, kontrahenci).
        /// </summary>
        private static SchedulerActivity Copy(SchedulerActivity stored, List<Contact> contacts)
        {
            // Contact ids come from the stored links and are resolved against the current contact
            // set, so the copy shows the contacts' present data.
            var contactsIds = stored.Contacts.Select(x => x.ContactId).ToList();
            // SchedulerUserIds holds resource ids as XML. The DevExpress helper parses it so that
            // the assigned users appear as a plain list in SchedulerUsersCustomField.
            var usersIds = (ResourceIdCollection)new AppointmentResourceIdCollectionXmlPersistenceHelper(new ResourceIdCollection()).FromXml(stored.SchedulerUserIds);
            // Contractor ids are boxed to objects for ContractorsCustomField. Attachments start
            // empty and are read on demand through GetAttachmentsForActivity.
            return new SchedulerActivity
            {
                Id = stored.Id,
                Type = stored.Type,
                StartDate = stored.StartDate,
                EndDate = stored.EndDate,
                RecurrencePatternId = stored.RecurrencePatternId,
                Subject = stored.Subject,
                Description = stored.Description,
                Result = stored.Result,
                Status = stored.Status,
                ActivityType = stored.ActivityType,
                SchedulerUserId = stored.SchedulerUserId,
                SchedulerUserIds = stored.SchedulerUserIds,
                SchedulerUsersCustomField = usersIds.ToList(),
                ContractorsCustomField = stored.SchedulerAppointmentContractors.Select(x => (object)x.ContractorId).ToList(),
                Contacts = contacts.Where(x => contactsIds.Contains(x.ContactId)).ToList(),
                SchedulerAppointmentContractors = stored.SchedulerAppointmentContractors.ToList(),
                Attachments = new List<SchedulerActivityAttachment>()
            };
        }

        public List<ActivityType> GetActivityTypes()
        {
            using (var ctxt = new WorkingContext())
            {
                return ctxt.DbContext.Set<ActivityType>().OrderBy(x => x.Id).ToList();
            }
        }

        /// <summary>
        /// Returns null when no activity has this id.
        /// </summary>
        public SchedulerActivity GetSchedulerActivity(int id)
        {
            using (var ctxt = new WorkingContext())
            {
                return GetSchedulerActivitiesQueryable(ctxt).SingleOrDefault(x => x.Id == id);
            }
        }

        /// <summary>
        /// Matches activities linked to the contractor through SchedulerAppointmentContractors,
        /// filtered after all activities are copied.
        /// </summary>
        public List<SchedulerActivity> GetShedulerActivitiesForContractor(int contractorId)
        {
            using (var ctxt = new WorkingContext())
            {
                return GetSchedulerActivitiesQueryable(ctxt).Where(x => x.SchedulerAppointmentContractors.Any(c => c.ContractorId == contractorId)).ToList();
            }
        }

        /// <summary>
        /// Only a row whose content has been written qualifies. An attachment not yet passed
        /// through AddBinaryToAttachment, or an unknown id, gives null.
        /// </summary>
        public SchedulerActivityAttachment GetAttachmentWithBinaryById(int id)
        {
            using (var ctxt = new WorkingContext())
            {
                return ctxt.DbContext.Set<SchedulerActivityAttachment>().Where(x => x.Id == id && x.File != null).Select(x => (SchedulerActivityAttachment)x.CopyRow(x.File)).SingleOrDefault();
            }
        }

        public List<SchedulerActivityAttachment> GetAttachmentsForActivity(int id)
        {
            using (var ctxt = new WorkingContext())
            {
                // Passing null instead of File leaves the listed copies without content;
                // GetAttachmentWithBinaryById returns the bytes.
                return ctxt.DbContext.Set<SchedulerActivityAttachment>().Where(x => x.SchedulerActivityId == id).Select(x => (SchedulerActivityAttachment)x.CopyRow(null)).ToList();
            }
        }

        public bool HasAttachments(int id)
        {
            using (var ctxt = new WorkingContext())
            {
                return ctxt.DbContext.Set<SchedulerActivityAttachment>().Any(x => x.SchedulerActivityId == id);
            }
        }
    }
}
