// Stand-in for DevExpress XtraReports (DevExpress.XtraReports.UI: XtraReport, ReportPrintTool, ReportDesignTool). A report
// renderer is not rebuilt: a report keeps the layout file it was loaded from (a .repx file must exist and be XML) and its
// data source; printing, preview and the designer write one line saying what would be shown and keep the report in Shown.
namespace DevExpress.XtraReports.UI
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.IO;
  using System.Xml;

  public partial class XtraReport : IDisposable
  {
    /// <summary>Pokazane raporty (wydruk, podgląd, projektant), w kolejności.</summary>
    public static List<XtraReport> Shown { get; } = new List<XtraReport>();

    /// <summary>Jak pokazano raport: rodzaj, plik układu, liczba rekordów źródła danych.</summary>
    public string ShownAs { get; private set; }

    public string LayoutPath { get; private set; }

    public object DataSource { get; set; }

    public bool RequestParameters { get; set; } = true;

    public static XtraReport FromFile(string path, bool loadState)
    {
      var report = new XtraReport();
      report.LoadLayout(path);
      return report;
    }

    public void LoadLayout(string path)
    {
      new XmlDocument().Load(path);
      LayoutPath = path;
    }

    public void SaveLayout(string path)
    {
      File.WriteAllText(path, "<XtraReportsLayoutSerializer />");
      LayoutPath = path;
    }

    public bool? PrintDialog()
    {
      Show("Wydruk");
      return true;
    }

    internal void Show(string kind)
    {
      var records = 0;
      if (DataSource is IEnumerable items)
      {
        foreach (var item in items)
        {
          records++;
        }
      }

      ShownAs = kind + ": " + Path.GetFileName(LayoutPath) + " (" + records + " rek.)";
      Shown.Add(this);
      Console.WriteLine("  " + ShownAs);
    }

    public void Dispose()
    {
    }
  }

  public partial class ReportPrintTool : IDisposable
  {
    private readonly XtraReport report;

    public ReportPrintTool(XtraReport report, bool createDocument)
    {
      this.report = report;
    }

    public void ShowPreviewDialog()
    {
      report.Show("Podgląd wydruku");
    }

    public void Dispose()
    {
    }
  }

  public partial class ReportDesignTool : IDisposable
  {
    private readonly XtraReport report;

    public ReportDesignTool(XtraReport report)
    {
      this.report = report;
    }

    public void ShowDesignerDialog()
    {
      report.Show("Projektant wydruku");
    }

    public void Dispose()
    {
    }
  }
}

namespace DevExpress.XtraPrinting { internal static class NamespaceMarker { } }
namespace DevExpress.Mvvm.Native { internal static class NamespaceMarker { } }
