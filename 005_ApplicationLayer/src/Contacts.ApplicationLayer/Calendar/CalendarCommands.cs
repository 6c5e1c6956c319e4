// Stand-in for the calendar toolbar commands that the calendar view models resolve from the container by name (command
// plugins of the calendar module; their classes are not in the repository). Each runs, on the view model whose toolbar
// holds it (the command parameter), the action its name says, or opens the search windows by creating their view models
// (a window shows the view model it is given; here the command keeps it).
using System;
using Contacts.ApplicationLayer.ViewModels.Calendar;
using Contacts.ApplicationLayer.ViewModels.Contacts;
using Contacts.BusinessLayer.Model;
using DevExpress.Xpf.Scheduler;
using PrilaDex.App.Interfaces.Commands;
using Unity;

namespace Contacts.ApplicationLayer.Calendar
{
    public abstract class CalendarCommandPlugin<T> : ICommandPlugin<T>
    {
        protected CalendarCommandPlugin(string headerInfo)
        {
            HeaderInfo = headerInfo;
        }

        public event EventHandler CanExecuteChanged;

        public string HeaderInfo { get; }

        public string ImageSourceName => null;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public abstract void Execute(object parameter);
    }

    public class PlanNewActivityCommand : CalendarCommandPlugin<SchedulerActivity>
    {
        public PlanNewActivityCommand() : base("Zaplanuj czynność")
        {
        }

        public override void Execute(object parameter)
        {
            (parameter as ContactDetailsActivitiesViewModel)?.AddNewActivity();
        }
    }

    public class ContractorNewActivityCommand : CalendarCommandPlugin<SchedulerActivity>
    {
        public ContractorNewActivityCommand() : base("Dodaj czynność")
        {
        }

        public override void Execute(object parameter)
        {
            (parameter as ContractorActivitiesViewModel)?.AddNewActivity();
        }
    }

    public class ContractorRemoveActivityCommand : CalendarCommandPlugin<SchedulerActivity>
    {
        public ContractorRemoveActivityCommand() : base("Usuń czynność")
        {
        }

        public override void Execute(object parameter)
        {
            (parameter as ContractorActivitiesViewModel)?.RemoveActivity();
        }
    }

    /// <summary>
    /// Otwiera okno listy czynności (wyniki wyszukiwania).
    /// </summary>
    public class OpenSearchActivityCommand : CalendarCommandPlugin<SchedulerView>
    {
        private readonly IUnityContainer _container;

        public OpenSearchActivityCommand(IUnityContainer container) : base("Wyszukaj czynności")
        {
            _container = container;
        }

        public SearchActivitiesResultViewModel OpenedViewModel { get; private set; }

        public override void Execute(object parameter)
        {
            OpenedViewModel = _container.Resolve<SearchActivitiesResultViewModel>();
            OpenedViewModel.OnLoaded();
        }
    }

    /// <summary>
    /// Otwiera formularz filtrowania czynności z ustawieniami listy, która go otwiera.
    /// </summary>
    public class OpenSearchFormCommandPlugin : CalendarCommandPlugin<SearchFormSettingsArgs>
    {
        private readonly IUnityContainer _container;

        public OpenSearchFormCommandPlugin(IUnityContainer container) : base("Filtruj")
        {
            _container = container;
        }

        public SearchActivitiesViewModel OpenedViewModel { get; private set; }

        public override void Execute(object parameter)
        {
            OpenedViewModel = _container.Resolve<SearchActivitiesViewModel>();
            OpenedViewModel.SetFileterAction((SearchFormSettingsArgs)parameter);
        }
    }
}
