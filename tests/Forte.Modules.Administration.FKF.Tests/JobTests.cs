namespace Forte.Modules.Administration.FKF.Tests
{
  using System.Linq;
  using Xunit;

  /// <summary>Zadania modułu FKF uruchamiane ze startu, jedno na test.</summary>
  public class JobTests
  {
    private const string GlownyKsiegowy = "66607092-0039-4e3f-8885-83c81d02812c";

    [Fact]
    public void InstallRunsTheResourceSetsTheExtraManifestsAndTheDataCopy()
    {
      using (var company = new FkfCompany())
      {
        company.Run("install");

        var sets = company.Log.Select(b => b.Set).ToList();
        Assert.Contains("Views1", sets);
        Assert.Contains("Functions1", sets);
        Assert.True(sets.IndexOf("Tables") < sets.IndexOf("Views1"));
        var copy = company.Log.FindIndex(b => b.Key == "NonQueryamsysfk_CpyDataFromFKmodel");
        Assert.True(copy > sets.LastIndexOf("Data"));
      }
    }

    [Fact]
    public void InstallCreatesTheRightsRolesClassificationsRequestsElementKindsAndTriggers()
    {
      using (var company = new FkfCompany())
      {
        var output = company.Run("logon admin", "install");

        Assert.Contains("Instalacja modułu FKF: OK", output);
        Assert.Equal("6d1e0d3c-0f43-4f4a-9c55-1a3f0b8e2a10", company.Rows("Operations").Single(r => r["Guid"].ToString() == "73707092-0039-4e3f-8885-83c81d02812c")["ElementKind"]);
        Assert.Equal("aba21861-c197-4cff-85de-f7fc7dfea715", company.Operation("DOK_DOD")["ElementKind"]);
        Assert.Contains("DOK_REL", company.RoleOperations(GlownyKsiegowy));
        Assert.Contains("KH_DOSTEP", company.RoleOperations(GlownyKsiegowy));
        Assert.Equal(2, company.Rows("Clasifications").Count(r => r["Owner"].ToString() == "FKF"));
        Assert.Equal(new[] { "DeclarationsEStatus", "DeclarationsJPKStatus" }, company.Rows("StoredRequests").Select(r => r["Name"].ToString()));
        Assert.Equal(3, company.Rows("ElementKinds").Count(r => r["Owner"].ToString() == "50c"));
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
        var output = company.Run("upgrade 15.0");

        Assert.DoesNotContain("modułu FKF: BŁĄD", output);
        Assert.Contains("Konwersja modułu FKF: OK", output);
        Assert.Contains(company.Log, b => b.Key == "Upgrade_2015C_2016");
        foreach (var shortcut in new[] { "DOK_WYB", "DOK_WYK", "BUD_MOD", "INN_JPK", "DOK_ZNE", "CONNECT_CONFIG", "KGW_EXEC", "JPK_V7_NR_DOK", "REJ_KRJ" })
        {
          Assert.NotNull(company.Operation(shortcut));
        }

        Assert.Equal(company.Operation("DOK_DOD")["ElementKind"], company.Operation("DOK_WYB")["ElementKind"]);
        Assert.Contains(company.Log, b => b.Key == "NonQueryDeleteProgramy");
      }
    }

    [Fact]
    public void FirmLogOnRegistersTheLicenceWhichIsRefusedAndLogOffUnregistersIt()
    {
      using (var company = new FkfCompany(onlineLicencing: false))
      {
        company.Run("install");
        var output = company.Run("logon admin");

        Assert.Contains("Brak licencji modułu FKF221.", output);
        Assert.Equal("brak licencji", company.Rows("Licences").Single(r => r["Prefix"].ToString() == "FKF221")["Status"]);

        company.Run("logoff");
        Assert.Empty(company.Rows("Licences"));
      }
    }

    [Fact]
    public void UninstallRemovesWhatInstallCreated()
    {
      using (var company = new FkfCompany())
      {
        company.Run("logon admin", "install");
        company.Run("uninstall");

        Assert.DoesNotContain(company.Rows("ElementKinds"), r => r["Owner"].ToString() == "FKF" || r["Owner"].ToString() == "50c");
        Assert.Null(company.Operation("FKF"));
        Assert.Empty(company.RoleOperations(GlownyKsiegowy));
        Assert.DoesNotContain(company.Rows("Roles"), r => r["Guid"].ToString() == GlownyKsiegowy);
        Assert.DoesNotContain(company.Rows("Clasifications"), r => r["Owner"].ToString() == "FKF");
        Assert.Contains(company.Log, b => b.Key == "EndDBUninstall");
      }
    }
  }
}
