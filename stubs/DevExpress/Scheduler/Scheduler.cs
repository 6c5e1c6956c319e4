// Stand-in for the DevExpress scheduler members that the CRM's calendar jobs call: appointment ids, subjects,
// recurrence exceptions, changes (EndUpdate) and deletion, the appointment collections, reminders and their alerts, the
// resource-id XML writer, the scheduler localizer and its string ids (DevExpress.XtraScheduler), and the WPF storage's
// events, appointment query, selection, state service and view kind (DevExpress.Xpf.Scheduler). Written from the callers;
// DevExpress is not served here.
namespace DevExpress.XtraScheduler
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using DevExpress.XtraScheduler.Internal.Implementations;

  public partial class Appointment
  {
    private readonly List<Appointment> exceptions = new List<Appointment>();
    private Reminder reminder;

    /// <summary>Identyfikator wizyty w źródle danych; null dla wizyty jeszcze niezapisanej.</summary>
    public object Id { get; set; }

    public string Subject { get; set; }

    public string Description { get; set; }

    /// <summary>Wzorzec cyklu, z którego pochodzi wystąpienie (null dla wizyty zwykłej i wzorca).</summary>
    public Appointment RecurrencePattern { get; private set; }

    public bool IsBase => Type == AppointmentType.Normal || Type == AppointmentType.Pattern;

    public bool HasExceptions => exceptions.Count > 0;

    public bool HasReminder
    {
      get => reminder != null;
      set => reminder = value ? reminder ?? new Reminder(this) : null;
    }

    public Reminder Reminder => reminder;

    internal AppointmentStorage Storage { get; set; }

    public AppointmentBaseCollection GetExceptions()
    {
      var result = new AppointmentBaseCollection();
      result.AddRange(exceptions);
      return result;
    }

    /// <summary>Wystąpienie wzorca cyklu zmienione (ChangedOccurrence) albo usunięte (DeletedOccurrence).</summary>
    public Appointment CreateException(AppointmentType type)
    {
      var exception = new AppointmentInstance(type) { RecurrencePattern = this, Storage = Storage, Start = Start, Duration = Duration, Subject = Subject };
      exceptions.Add(exception);
      return exception;
    }

    /// <summary>Zatwierdzenie zmian wizyty (formularz wizyty): magazyn, w którym jest, zgłasza AppointmentsChanged.</summary>
    public void EndUpdate()
    {
      Storage?.Owner?.OnAppointmentsChanged(this);
    }

    public void Delete()
    {
      if (RecurrencePattern != null)
      {
        RecurrencePattern.exceptions.Remove(this);
        Storage?.OnDeleted(this);
      }
      else
      {
        Storage?.Items.Remove(this);
      }
    }
  }

  public partial class AppointmentBaseCollection : List<Appointment>
  {
  }

  /// <summary>Wizyty magazynu; usunięcie wizyty z kolekcji usuwa ją z magazynu (zdarzenie AppointmentsDeleted).</summary>
  public partial class AppointmentCollection : Collection<Appointment>
  {
    private readonly AppointmentStorage storage;

    internal AppointmentCollection(AppointmentStorage storage)
    {
      this.storage = storage;
    }

    protected override void InsertItem(int index, Appointment item)
    {
      item.Storage = storage;
      base.InsertItem(index, item);
    }

    protected override void RemoveItem(int index)
    {
      var item = this[index];
      base.RemoveItem(index);
      storage.OnDeleted(item);
    }
  }

  public partial class AppointmentStorage
  {
    public AppointmentStorage()
    {
      Items = new AppointmentCollection(this);
    }

    public AppointmentCollection Items { get; }

    internal DevExpress.Xpf.Scheduler.SchedulerStorage Owner { get; set; }

    /// <summary>Dodanie wizyty przez użytkownika (formularz wizyty): zdarzenie AppointmentsInserted.</summary>
    public void Add(Appointment appointment)
    {
      Items.Add(appointment);
      Owner?.OnAppointmentsInserted(appointment);
    }

    internal void OnDeleted(Appointment appointment)
    {
      Owner?.OnAppointmentsDeleted(appointment);
    }
  }

  public partial class Reminder
  {
    public Reminder(Appointment appointment)
    {
      Appointment = appointment;
    }

    public Appointment Appointment { get; }

    public TimeSpan TimeBeforeStart { get; set; } = TimeSpan.FromMinutes(15);

    public DateTime AlertTime => Appointment.Start - TimeBeforeStart;
  }

  public partial class ReminderAlertNotification
  {
    public ReminderAlertNotification(Reminder reminder)
    {
      Reminder = reminder;
    }

    public Reminder Reminder { get; }

    public Appointment ActualAppointment => Reminder.Appointment;

    /// <summary>Powiadomienie obsłużone przez kod (okno przypomnień go nie pokazuje).</summary>
    public bool Handled { get; set; }

    public bool Ignore { get; set; }
  }

  public partial class ReminderAlertNotificationCollection : List<ReminderAlertNotification>
  {
  }

  public partial class ReminderEventArgs : EventArgs
  {
    public ReminderEventArgs(ReminderAlertNotificationCollection alertNotifications)
    {
      AlertNotifications = alertNotifications;
    }

    public ReminderAlertNotificationCollection AlertNotifications { get; }
  }

  public delegate void ReminderEventHandler(object sender, ReminderEventArgs e);

  public partial class PersistentObjectsEventArgs : EventArgs
  {
    public PersistentObjectsEventArgs(IList<Appointment> objects)
    {
      Objects = objects;
    }

    public IList<Appointment> Objects { get; }
  }

  public delegate void PersistentObjectsEventHandler(object sender, PersistentObjectsEventArgs e);
}

namespace DevExpress.XtraScheduler.Internal.Implementations
{
  /// <summary>Wizyta magazynu (implementacja wizyty, którą tworzy magazyn).</summary>
  public partial class AppointmentInstance : Appointment
  {
    public AppointmentInstance() : base(AppointmentType.Normal)
    {
    }

    public AppointmentInstance(AppointmentType type) : base(type)
    {
    }
  }
}

namespace DevExpress.XtraScheduler.Xml
{
  using System.Globalization;
  using System.Linq;
  using System.Xml.Linq;

  public partial class AppointmentResourceIdCollectionXmlPersistenceHelper
  {
    /// <summary>Identyfikatory zasobów jako XML, w postaci czytanej przez FromXml.</summary>
    public string ToXml()
    {
      return new XElement("ResourceIds", resourceIds.Select(x => new XElement("ResourceId",
        new XAttribute("Type", x.GetType().FullName),
        new XAttribute("Value", System.Convert.ToString(x, CultureInfo.InvariantCulture))))).ToString(SaveOptions.DisableFormatting);
    }
  }
}

namespace DevExpress.XtraScheduler.Services
{
  public partial interface ISchedulerStateService
  {
    bool IsDataRefreshAllowed { get; }
  }
}

namespace DevExpress.XtraScheduler.Localization
{
  using System.Text.RegularExpressions;

  public enum SchedulerStringId
  {
    Caption_GroupByNumeric,
    Caption_GroupByNumericNone,
    Caption_GroupByResource,
    Caption_GroupByNone,
    Caption_RGCResourceGroup,
    Caption_RGCNoGroup,
    Caption_TimelineView,
    Caption_RGCTimelineView,
    TabHeader_TimelineView,
    Caption_WorkWeekView,
    Caption_RGCWorkWeekView,
    TabHeader_WorkWeekView,
    Caption_WeekView,
    Caption_RGCWeekView,
    TabHeader_WeekView,
    Caption_MonthView,
    Caption_RGCMonthView,
    TabHeader_MonthView
  }

  /// <summary>Aktywny lokalizator napisów kalendarza (Active), z którego kontrolka bierze napisy.</summary>
  public abstract partial class SchedulerLocalizer
  {
    private static SchedulerLocalizer active;

    public static SchedulerLocalizer Active
    {
      get => active ?? (active = new SchedulerResLocalizer());
      set => active = value;
    }

    public static string GetString(SchedulerStringId id)
    {
      return Active.GetLocalizedString(id);
    }

    public abstract string GetLocalizedString(SchedulerStringId id);
  }

  /// <summary>Napisy domyślne: nazwa identyfikatora bez przedrostka, słowa rozdzielone spacją.</summary>
  public partial class SchedulerResLocalizer : SchedulerLocalizer
  {
    public override string GetLocalizedString(SchedulerStringId id)
    {
      var name = id.ToString();
      return Regex.Replace(name.Substring(name.IndexOf('_') + 1), "(?<=[a-z])(?=[A-Z])", " ");
    }
  }
}

namespace DevExpress.Xpf.Scheduler
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using DevExpress.XtraScheduler;
  using DevExpress.XtraScheduler.Services;

  /// <summary>Rodzaj widoku kalendarza (dzień, tydzień, miesiąc), do którego moduły dodają komendy.</summary>
  public partial class SchedulerView
  {
  }

  public partial class SchedulerStorage
  {
    public SchedulerStorage()
    {
      AppointmentStorage.Owner = this;
    }

    public event PersistentObjectsEventHandler AppointmentsInserted;

    public event PersistentObjectsEventHandler AppointmentsChanged;

    public event PersistentObjectsEventHandler AppointmentsDeleted;

    public event ReminderEventHandler ReminderAlert;

    /// <summary>Kontekst danych, z którego widok kalendarza wiąże źródło wizyt.</summary>
    public object DataContext { get; set; }

    /// <summary>Wizyty w przedziale [start, end): zwykłe oraz zmienione wystąpienia cykli.</summary>
    public AppointmentBaseCollection GetAppointments(DateTime start, DateTime end)
    {
      var result = new AppointmentBaseCollection();
      foreach (var appointment in AppointmentStorage.Items)
      {
        var candidates = appointment.Type == AppointmentType.Pattern ? appointment.GetExceptions().Where(x => x.Type != AppointmentType.DeletedOccurrence) : new[] { appointment };
        result.AddRange(candidates.Where(x => x.Start < end && (x.End > start || x.Start >= start)));
      }

      return result;
    }

    /// <summary>Przypomnienia, których czas minął: zdarzenie ReminderAlert; zwraca powiadomienia, których nikt nie obsłużył (pokazane).</summary>
    public List<ReminderAlertNotification> TriggerAlerts(DateTime now)
    {
      var notifications = new ReminderAlertNotificationCollection();
      notifications.AddRange(AppointmentStorage.Items.Where(x => x.HasReminder && x.Reminder.AlertTime <= now).Select(x => new ReminderAlertNotification(x.Reminder)));
      if (notifications.Count > 0)
      {
        ReminderAlert?.Invoke(this, new ReminderEventArgs(notifications));
      }

      return notifications.Where(x => !x.Handled).ToList();
    }

    internal void OnAppointmentsInserted(Appointment appointment)
    {
      AppointmentsInserted?.Invoke(this, new PersistentObjectsEventArgs(new[] { appointment }));
    }

    internal void OnAppointmentsDeleted(Appointment appointment)
    {
      AppointmentsDeleted?.Invoke(this, new PersistentObjectsEventArgs(new[] { appointment }));
    }

    internal void OnAppointmentsChanged(Appointment appointment)
    {
      AppointmentsChanged?.Invoke(this, new PersistentObjectsEventArgs(new[] { appointment }));
    }
  }

  public partial class SchedulerControl : ISchedulerStateService
  {
    public AppointmentBaseCollection SelectedAppointments { get; } = new AppointmentBaseCollection();

    /// <summary>Odświeżanie danych jest wstrzymane, gdy użytkownik edytuje wizytę w kontrolce.</summary>
    public bool IsDataRefreshAllowed { get; set; } = true;

    public T GetService<T>() where T : class
    {
      return this as T;
    }
  }
}
