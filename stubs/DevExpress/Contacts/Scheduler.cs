// Stand-in for the DevExpress scheduler members that the CRM's contact jobs call (DevExpress.XtraScheduler appointments,
// their custom fields and resource ids, the appointment storage, the resource-id XML of an appointment, and the WPF
// SchedulerControl that holds the storage). Written from the callers; DevExpress is not served here.
namespace DevExpress.XtraScheduler
{
  using System;
  using System.Collections.Generic;

  public enum AppointmentType
  {
    Normal,
    Pattern,
    Occurrence,
    ChangedOccurrence,
    DeletedOccurrence
  }

  public partial class CustomFieldCollection
  {
    private readonly Dictionary<string, object> fields = new Dictionary<string, object>();

    public object this[string name]
    {
      get => fields.TryGetValue(name, out var value) ? value : null;
      set => fields[name] = value;
    }
  }

  public partial class Appointment
  {
    public Appointment(AppointmentType type)
    {
      Type = type;
    }

    public AppointmentType Type { get; }

    public DateTime Start { get; set; }

    public TimeSpan Duration { get; set; }

    public DateTime End => Start + Duration;

    public CustomFieldCollection CustomFields { get; } = new CustomFieldCollection();
  }

  public partial class ResourceIdCollection : List<object>
  {
  }

  public partial class AppointmentStorage
  {
    public Appointment CreateAppointment(AppointmentType type)
    {
      return new DevExpress.XtraScheduler.Internal.Implementations.AppointmentInstance(type);
    }
  }
}

namespace DevExpress.XtraScheduler.Xml
{
  using System;
  using System.Xml.Linq;

  /// <summary>Odczyt identyfikatorów zasobów wizyty z XML (&lt;ResourceIds&gt;&lt;ResourceId Type=".." Value=".." /&gt;).</summary>
  public partial class AppointmentResourceIdCollectionXmlPersistenceHelper
  {
    private readonly ResourceIdCollection resourceIds;

    public AppointmentResourceIdCollectionXmlPersistenceHelper(ResourceIdCollection resourceIds)
    {
      this.resourceIds = resourceIds;
    }

    public object FromXml(string xml)
    {
      resourceIds.Clear();
      if (string.IsNullOrWhiteSpace(xml))
      {
        return resourceIds;
      }

      foreach (var element in XElement.Parse(xml).Elements("ResourceId"))
      {
        var type = Type.GetType((string)element.Attribute("Type") ?? "System.String") ?? typeof(string);
        var value = (string)element.Attribute("Value");
        resourceIds.Add(type == typeof(Guid) ? Guid.Parse(value) : Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture));
      }

      return resourceIds;
    }
  }
}

namespace DevExpress.Xpf.Scheduler
{
  using System.Collections.Generic;
  using DevExpress.XtraScheduler;

  public partial class SchedulerStorage
  {
    public AppointmentStorage AppointmentStorage { get; } = new AppointmentStorage();
  }

  /// <summary>Kontrolka kalendarza; formularz wizyty otwiera widok (tu zapisuje się tylko, które wizyty otwarto).</summary>
  public partial class SchedulerControl
  {
    public SchedulerStorage Storage { get; } = new SchedulerStorage();

    public List<Appointment> EditedAppointments { get; } = new List<Appointment>();

    public void ShowEditAppointmentForm(Appointment appointment)
    {
      EditedAppointments.Add(appointment);
    }
  }
}
