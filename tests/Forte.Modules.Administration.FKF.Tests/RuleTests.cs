namespace Forte.Modules.Administration.FKF.Tests
{
  using System;
  using System.Linq;
  using Xunit;

  /// <summary>Reguły, na których opierają się zadania: kroki konwersji, stan poprawek 2016a/b, operacje ról.</summary>
  public class RuleTests
  {
    private const string GlownyKsiegowy = "66607092-0039-4e3f-8885-83c81d02812c";
    private const string GlownyKsiegowyPelne = "c24824ce-bcb9-4237-9bb9-02918d836a2d";

    [Fact]
    public void OneUpgradeAcrossSeveralVersionsRunsEveryStepFrom21On()
    {
      using (var company = new FkfCompany())
      {
        company.Run("logon admin", "install");
        var triggers = company.Log.Count(b => b.Key == "SCTReservedCommand.CreateUserHistoryTriggerInsert");

        // One call spans 20.0 to 26.10 and must run every step in between.
        Assert.True(company.UpgradeModule(new Version(20, 0), new Version(26, 10)).Success);

        Assert.NotNull(company.Operation("JPK_V7_NR_DOK"));
        Assert.NotNull(company.Operation("REJ_KRJ"));
        Assert.NotNull(company.Operation("INN_WCW"));
        Assert.Contains("RDF_EDEKLARACJE", company.RoleOperations(GlownyKsiegowyPelne));
        // Across the whole jump, exactly one extra insert history trigger is created.
        Assert.Equal(triggers + 1, company.Log.Count(b => b.Key == "SCTReservedCommand.CreateUserHistoryTriggerInsert"));
      }
    }

    [Fact]
    public void UpgradeLeavesAModuleTheCompanyDoesNotHave()
    {
      using (var company = new FkfCompany())
      {
        company.Run("install");
        var fkf = company.Rows("ModulesVersions").Single(r => r["Code"].ToString() == "FKF");
        // With its ModulesVersions row gone, the company no longer has FKF, so the upgrade
        // converts CMN and skips FKF.
        fkf.Table.Rows.Remove(fkf);

        var output = company.Run("upgrade 20.0");

        Assert.Contains("Konwersja modułu CMN", output);
        Assert.DoesNotContain("modułu FKF", output);
      }
    }

    [Fact]
    public void PatchStatus()
    {
      using (var company = new FkfCompany())
      {
        // Konwersja przez 16.0 programem w innej wersji niż poprawki: poprawka 2016b zapisana jako wykonana, 2016a nie.
        company.Run("logon admin", "install", "upgrade 15.0");
        // Exactly one profile string is written: patch 2016b as done with value 1602; 2016a is not
        // written.
        var status = company.Log.Where(b => b.Key == "NonQuery_InsertProfileString_FK").Select(b => b.Text).ToList();
        Assert.Single(status);
        Assert.Contains("@klucz=Uaktualnienie 2016b", status[0]);
        Assert.Contains("@napis=1602", status[0]);

        // Logowanie do firmy w wersji poprawki 2016a: poprawka idzie na serwer (tu błąd połączenia) i nie jest zapisana.
        company.Rows("ModulesVersions").Single(r => r["Code"].ToString() == "FKF")["Version"] = "16.0.1.0";
        // Batches before log on are skipped, so only batches written during log on are checked.
        var logged = company.Log.Count;
        var output = company.Run("logon admin");
        Assert.Contains("Instalowanie : Uaktualnienie 2016a", output);
        Assert.Contains("Skrypt SQL na serwerze", output);
        Assert.DoesNotContain(company.Log.Skip(logged), b => b.Key == "NonQuery_InsertProfileString_FK" || b.Key == "NonQuery_UpdateInfofirmaWersja_FK");
      }
    }

    [Fact]
    public void RoleOperations()
    {
      using (var company = new FkfCompany())
      {
        company.Run("logon admin", "install");

        // Role z wzorców praw: każda dostaje prawa swojego wzorca; "Główny księgowy" także prawa kontrahentów, kadr i firmy.
        var ksiegowy = company.Rows("Roles").Single(r => r["Name"].ToString() == "Księgowy w module Finanse i Księgowość")["Guid"].ToString();
        // Exact list in ordinal order: this role gets only the rights of its own template.
        Assert.Equal(new[] { "DOK_DOD", "REJ_PRZ" }, company.RoleOperations(ksiegowy));
        Assert.Equal(17, company.RoleOperations(GlownyKsiegowy).Count);

        // Konwersja dodaje nowe operacje obu rolom głównego księgowego, a roli z pełnymi uprawnieniami także dostęp do
        // JPK i e-deklaracji systemu dokumentów.
        company.Run("upgrade 19.10");
        Assert.Contains("CONNECT_CONFIG", company.RoleOperations(GlownyKsiegowy));
        Assert.Contains("KGW_MANAGE", company.RoleOperations(GlownyKsiegowyPelne));
        // Exactly two RDF operations, in ordinal order.
        Assert.Equal(new[] { "RDF_EDEKLARACJE", "RDF_JPK" }, company.RoleOperations(GlownyKsiegowyPelne).Where(s => s.StartsWith("RDF")));
      }
    }
  }
}
