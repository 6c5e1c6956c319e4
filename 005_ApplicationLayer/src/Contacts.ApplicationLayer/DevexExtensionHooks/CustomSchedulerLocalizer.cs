/*
 * Supplies Polish captions to the DevExpress scheduler for its grouping options and for its day,
 * work week, week and month view commands by overriding the resource localizer's lookup. Ids not
 * listed fall through to the base localizer, so every other scheduler text keeps its default.
 */
using System.Diagnostics.CodeAnalysis;
using DevExpress.XtraScheduler.Localization;

namespace Contacts.ApplicationLayer.DevexExtensionHooks
{
    [ExcludeFromCodeCoverage]
    public class CustomSchedulerLocalizer : SchedulerResLocalizer
    {
        public override string GetLocalizedString(SchedulerStringId id)
        {
            switch (id)
            {
                // Paired case labels give two ids the same caption. For example, both timeline
                // caption ids read as the day view.
                case SchedulerStringId.Caption_GroupByNumeric:
                    return "Umożliwia wyświetlenie wybranych użytkowników wg daty";
                case SchedulerStringId.Caption_RGCResourceGroup:
                case SchedulerStringId.Caption_GroupByResource:
                    return "Grupuj wg użytkowników";
                // This id maps to an empty caption, so no text appears for it.
                case SchedulerStringId.Caption_GroupByNumericNone:
                    return "";
                case SchedulerStringId.Caption_RGCNoGroup:
                case SchedulerStringId.Caption_GroupByNone:
                    return "Wyłącz grupowanie";
                // The timeline view ids are captioned as the day view; the matching tab header
                // follows below.
                case SchedulerStringId.Caption_RGCTimelineView:
                case SchedulerStringId.Caption_TimelineView:
                    return "Dzień";
                case SchedulerStringId.TabHeader_TimelineView:
                    return "Przełącz na widok dnia";
                case SchedulerStringId.Caption_RGCWorkWeekView:
                case SchedulerStringId.Caption_WorkWeekView:
                    return "Tydzień roboczy";
                case SchedulerStringId.TabHeader_WorkWeekView:
                    return "Przełącz na widok tygodnia roboczego";
                case SchedulerStringId.Caption_RGCWeekView:
                case SchedulerStringId.Caption_WeekView:
                    return "Tydzień";
                case SchedulerStringId.TabHeader_WeekView:
                    return "Przełącz na widok tygodnia";
                case SchedulerStringId.Caption_RGCMonthView:
                case SchedulerStringId.Caption_MonthView:
                    return "Miesiąc";
                case SchedulerStringId.TabHeader_MonthView:
                    return "Przełącz na widok miesiąca";
            }
            return base.GetLocalizedString(id);
        }
    }
}
