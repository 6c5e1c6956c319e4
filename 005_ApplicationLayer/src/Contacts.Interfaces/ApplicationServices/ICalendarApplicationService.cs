/*
 * Contract for calendar activities: saving and removing them, looking them up by id, by contractor
 * or all at once, reading activity types and calendar users, fetching attachments, and filtering
 * activities into DTOs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Contacts.BusinessLayer.DTOs;
using Contacts.BusinessLayer.Model;
using PrilaDex.Common.Application;

namespace Contacts.Interfaces.ApplicationServices
{
    public partial interface ICalendarApplicationService
    {
        int SaveSchedulerActivity(SchedulerActivity schedulerActivity);
        void RemoveSchedulerActivity(int id);
        List<SchedulerUser> GetSchedulerUsers();
        List<SchedulerActivity> GetAllSchedulerActivities();
        IQueryable<SchedulerActivity> GetSchedulerActivitiesQueryable(WorkingContext workingContext);
        List<ActivityType> GetActivityTypes();
        SchedulerActivity GetSchedulerActivity(int id);
        List<SchedulerActivity> GetShedulerActivitiesForContractor(int contractorId);
        List<int> GetContactsIds(int id);
        List<int> GetContractorsIds(int id);
        SchedulerActivityAttachment GetAttachmentWithBinaryById(int id);
        List<SchedulerActivityAttachment> GetAttachmentsForActivity(int id);
        bool HasAttachments(int id);
        /// <summary>
        /// Filters come in as a list of predicates over the model type, and results come back as
        /// SchedulerActivityDTO objects.
        /// </summary>
        IEnumerable<SchedulerActivityDTO> GetFilteredActivities(List<Predicate<SchedulerActivity>> queryList);
    }
}
