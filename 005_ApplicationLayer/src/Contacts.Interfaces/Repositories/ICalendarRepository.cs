/*
 * Declares calendar data access: saving and removing scheduler activities, reading them singly,
 * all together, per contractor or as a query, listing activity types, and reading attachments. A
 * second partial part adds filling a calendar attachment's binary.
 */
using System.Collections.Generic;
using System.Linq;
using Contacts.BusinessLayer.DTOs;
using Contacts.BusinessLayer.Model;
using PrilaDex.Common.Application;

namespace Contacts.Interfaces.Repositories
{
    public partial interface ICalendarRepository
    {
        int SaveSchedulerActivity(SchedulerActivity schedulerActivity);
        void RemoveSchedulerActivity(int id);
        List<SchedulerActivity> GetAllSchedulerActivities();
        /// <summary>
        /// Unlike GetAllSchedulerActivities, this returns a deferred IQueryable built on the given
        /// working context, so filters composed on it run when it is enumerated.
        /// </summary>
        IQueryable<SchedulerActivity> GetSchedulerActivitiesQueryable(WorkingContext workingContext);
        List<ActivityType> GetActivityTypes();
        SchedulerActivity GetSchedulerActivity(int id);
        List<SchedulerActivity> GetShedulerActivitiesForContractor(int contractorId);
        /// <summary>
        /// HasAttachments gives a yes/no answer for an activity, while this and
        /// GetAttachmentsForActivity return attachment entities.
        /// </summary>
        SchedulerActivityAttachment GetAttachmentWithBinaryById(int id);
        List<SchedulerActivityAttachment> GetAttachmentsForActivity(int id);
        bool HasAttachments(int id);
    }

    public partial interface IAttachmentOperationsRepository
    {
        void AddBinaryToAttachment(SchedulerActivityAttachment attachment);
    }
}
