/*
 * Each test builds a fresh FkfCompany and runs start commands through the shell: logon, install,
 * upgrade, logoff or uninstall. It then checks the printed output, rows of the company tables and
 * the SQL batch log. The log's order lets a test check that steps ran in sequence, and operations
 * are looked up by their shortcut.
 */
namespace Forte.Modules.Administration.FKF.Tests
{
  using System.Linq;
  using Xunit;

  /// <summary>Zadania modułu FKF uruchamiane ze startu, jedno na test.</summary>
  public class JobTests
  {
    /// <summary>
    /// Guid of the role GlownyKsiegowy, read through RoleOperations and expected gone after
    /// uninstall.
    /// </summary>
    private const string GlownyKsiegowy = "66607092-0039-4e3f-8885-83c81d02812c";

    [Fact]
    public void InstallRunsTheResourceSetsTheExtraManifestsAndTheDataCopy()
    {
      using (var company = new FkfCompany())
      {
        company.Run("install");

        // FindIndex gives -1 for a missing batch. Requiring 0 <= table plus the strict chain
        // proves all five batches exist in this order: for example 3, 10, 20, 30, 31 passes, but a
        // missing views set (-1) fails table < views.
        var table = company.Log.FindIndex(b => b.Key == "zapisy_table");
        var views = company.Log.FindIndex(b => b.Set == "Views1");
        var functions = company.Log.FindIndex(b => b.Set == "Functions1");
        var data = company.Log.FindIndex(b => b.Key == "CDB_Fill_tables");
        var copy = company.Log.FindIndex(b => b.Key == "NonQueryamsysfk_CpyDataFromFKmodel");
        Assert.True(0 <= table && table < views && views < functions && functions < data && data < copy);
      }
    }

    [Fact]
    public void InstallCreatesTheRightsRolesClassificationsRequestsElementKindsAndTriggers()
    {
      using (var company = new FkfCompany())
      {
        // Logs on as admin before installing; the returned output covers both commands.
        var output = company.Run("logon admin", "install");

        Assert.Contains("Instalacja modułu FKF: OK", output);
        // Operations are matched by lowercase guid string, as the table stores them.
        Assert.Equal("6d1e0d3c-0f43-4f4a-9c55-1a3f0b8e2a10", company.Rows("Operations").Single(r => r["Guid"].ToString() == "73707092-0039-4e3f-8885-83c81d02812c")["ElementKind"]);
        Assert.Equal("aba21861-c197-4cff-85de-f7fc7dfea715", company.Operation("DOK_DOD")["ElementKind"]);
        Assert.Contains("DOK_REL", company.RoleOperations(GlownyKsiegowy));
        Assert.Contains("KH_DOSTEP", company.RoleOperations(GlownyKsiegowy));
        // Clasifications is the table name as the database spells it.
        Assert.Equal(2, company.Rows("Clasifications").Count(r => r["Owner"].ToString() == "FKF"));
        Assert.Contains(company.Rows("StoredRequests"), r => r["Name"].ToString() == "DeclarationsEStatus");
        Assert.Contains(company.Rows("StoredRequests"), r => r["Name"].ToString() == "DeclarationsJPKStatus");
        Assert.Contains(company.Rows("ElementKinds"), r => r["Guid"].ToString() == "8b154f9b-b5d3-43c2-9db9-63cf1d51aee3" && r["Owner"].ToString() == "50c");
        // The delete history trigger must be created on the JpkReports classification table.
        Assert.Contains(company.Log, b => b.Key == "SCTReservedCommand.CreateUserHistoryTriggerDelete" && b.Text.Contains("ON [Clasifications].[JpkReports]"));
        Assert.Contains(company.Rows("Grants"), r => r["Operation"].ToString() == company.Operation("DOK_REL")["Guid"].ToString());
      }
    }

    [Fact]
    public void UpgradeRunsTheScriptsTheVersionStepsAndTheReports()
    {
      using (var company = new FkfCompany())
      {
        company.Run("logon admin", "install");
        // Upgrades the installed company from version 15.0.
        var output = company.Run("upgrade 15.0");

        Assert.Contains("Konwersja modułu FKF", output);
        // [^\n]* keeps the match within one line, so no FKF module line may end in an error.
        Assert.DoesNotMatch("modułu FKF[^\n]*: BŁĄD", output);
        Assert.Contains(company.Log, b => b.Key == "Upgrade_2016_2016c");
        foreach (var shortcut in new[] { "DOK_WYB", "DOK_WYK", "BUD_MOD", "INN_JPK", "DOK_ZNE", "CONNECT_CONFIG", "KGW_EXEC", "JPK_V7_NR_DOK", "REJ_KRJ" })
        {
          Assert.NotNull(company.Operation(shortcut));
        }

        // The new DOK_WYB operation must be under the same element kind as DOK_DOD.
        Assert.Equal(company.Operation("DOK_DOD")["ElementKind"], company.Operation("DOK_WYB")["ElementKind"]);
        Assert.Contains(company.Log, b => b.Key == "NonQueryDeleteProgramy");
      }
    }

    [Fact]
    public void FirmLogOnRegistersTheLicenceWhichIsRefusedAndLogOffUnregistersIt()
    {
      // With online licensing off, logon registers the FKF261 licence with a refused status, and
      // logoff must remove that row.
      using (var company = new FkfCompany(onlineLicencing: false))
      {
        company.Run("install");
        var output = company.Run("logon admin");

        Assert.Contains("Brak licencji modułu FKF261.", output);
        Assert.Equal("brak licencji", company.Rows("Licences").Single(r => r["Prefix"].ToString() == "FKF261")["Status"]);

        company.Run("logoff");
        Assert.DoesNotContain(company.Rows("Licences"), r => r["Prefix"].ToString() == "FKF261");
      }
    }

    [Fact]
    public void UninstallRemovesWhatInstallCreated()
    {
      using (var company = new FkfCompany())
      {
        company.Run("logon admin", "install");
        company.Run("uninstall");

        // After uninstall no element kind may be owned by FKF or 50c, and the module operation,
        // role and classifications are gone.
        Assert.DoesNotContain(company.Rows("ElementKinds"), r => r["Owner"].ToString() == "FKF" || r["Owner"].ToString() == "50c");
        Assert.Null(company.Operation("FKF"));
        Assert.Empty(company.RoleOperations(GlownyKsiegowy));
        Assert.DoesNotContain(company.Rows("Roles"), r => r["Guid"].ToString() == GlownyKsiegowy);
        Assert.DoesNotContain(company.Rows("Clasifications"), r => r["Owner"].ToString() == "FKF");
        // The uninstall must also run the EndDBUninstall batch.
        Assert.Contains(company.Log, b => b.Key == "EndDBUninstall");
      }
    }
  }
}
