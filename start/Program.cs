/*
 * Starts the console program: loads the company database from the file named in the first
 * argument, or creates an empty one, reads Settings from the app config, and builds a Shell. Start
 * runs the administration side before the application side. Run then reads commands one line at a
 * time, dispatches the first word through the Commands dictionary filled by the partial parts, and
 * after each command prints the SQL batches the database logged since the previous one.
 */
namespace Forte.Start
{
  using System;
  using System.Collections.Generic;
  using System.Configuration;
  using System.IO;
  using System.Linq;
  using Lorvomex.Common.Company;

  /// <summary>
  /// Start programu: baza firmy w pamięci, strona administracji i strona aplikacji (kontener Unity, moduły Prism),
  /// potem polecenia z wejścia, jedno w linii.
  /// </summary>
  public static class Program
  {
    public static int Main(string[] args)
    {
      // CompanyDatabase.Current is set before the shell exists, because administration, log-off
      // and the SQL log read it.
      CompanyDatabase.Current = args.Length > 0 ? CompanyDatabase.Load(args[0]) : new CompanyDatabase();
      var settings = Settings.FromConfig();
      var shell = new Shell(settings, Console.Out);
      shell.Start();
      return shell.Run(Console.In);
    }
  }

  public class Settings
  {
    /// <summary>
    /// These defaults match the fallbacks FromConfig uses when a setting is missing.
    /// </summary>
    public string ProductLine { get; set; } = "TALSAZO";

    /// <summary>
    /// Online licensing is on unless the setting equals false, ignoring case; a missing or any
    /// other value leaves it on.
    /// </summary>
    public bool OnlineLicencing { get; set; } = true;

    public string ConnectionString { get; set; }

    public static Settings FromConfig()
    {
      var app = ConfigurationManager.AppSettings;
      return new Settings
      {
        ProductLine = app["ProductLine"] ?? "TALSAZO",
        OnlineLicencing = !string.Equals(app["OnlineLicencing"], "false", StringComparison.OrdinalIgnoreCase),
        ConnectionString = app["ConnectionString"]
      };
    }
  }

  /// <summary>Pętla poleceń; części dopisują swoje polecenia do <see cref="Commands"/>.</summary>
  public partial class Shell
  {
    private readonly TextWriter output;
    private int loggedLines;

    public Shell(Settings settings, TextWriter output)
    {
      Settings = settings;
      this.output = output;
    }

    public Settings Settings { get; }

    /// <summary>
    /// Keys ignore case, so LOGON and logon reach the same handler; assigning a name again replaces
    /// the earlier handler.
    /// </summary>
    public Dictionary<string, Action<string[]>> Commands { get; } =
      new Dictionary<string, Action<string[]>>(StringComparer.OrdinalIgnoreCase);

    public void Start()
    {
      // Administration comes first, so the admin modules are prepared and their commands exist
      // before the application modules load.
      StartAdministration();
      StartApplication();
    }

    public int Run(TextReader input)
    {
      string line;
      while ((line = input.ReadLine()) != null)
      {
        // Splits only on spaces and drops empty entries, so repeated spaces create no empty
        // arguments.
        var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
          continue;
        }

        // quit is checked before the dictionary, so a command registered as quit would never run.
        if (string.Equals(words[0], "quit", StringComparison.OrdinalIgnoreCase))
        {
          break;
        }

        if (!Commands.TryGetValue(words[0], out var command))
        {
          Print("Nieznane polecenie: " + words[0] + ". Polecenia: " + string.Join(", ", Commands.Keys.OrderBy(k => k)) + ", quit");
          continue;
        }

        try
        {
          command(words.Skip(1).ToArray());
        }
        catch (Exception ex)
        {
          // Any exception from a command is printed and the loop continues; the SQL log is still
          // printed afterwards.
          Print("Błąd: " + ex.GetType().Name + ": " + ex.Message);
        }

        PrintDatabaseLog();
      }

      Print("Koniec.");
      return 0;
    }

    public void Print(string text)
    {
      output.WriteLine(text);
    }

    /// <summary>Wypisuje partie SQL zapisane w bazie firmy od ostatniego polecenia.</summary>
    private void PrintDatabaseLog()
    {
      var log = CompanyDatabase.Current.Log;
      foreach (var batch in log.Skip(loggedLines))
      {
        Print("  sql " + batch);
      }

      // Remembers how many batches have been printed; for example, with 5 logged and loggedLines
      // 3, only batches 4 and 5 are shown.
      loggedLines = log.Count;
    }

    partial void StartAdministration();

    partial void StartApplication();
  }
}
