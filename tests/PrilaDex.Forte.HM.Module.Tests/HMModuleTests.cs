/*
 * Boots the Shell with online licensing under a given product line and checks how the HM module
 * declares licences and maps permissions to licence functionalities. It also checks how per-user
 * operation mappings are added at logon and removed at logoff. Shell log output goes to a
 * StringWriter that tests search for text. Relations are read through
 * FunctionalityPermissionsProvider and matched by permission shortcut or id.
 */
namespace PrilaDex.Forte.HM.Module.Tests
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using global::Forte.Start;
  using Lorvomex.Common.Company;
  using Lorvomex.Common.StructTree.Struct;
  using Lorvomex.Common.Users;
  using OnlineLicencing.Interfaces;
  using PrilaDex.Administration.Interfaces;
  using Unity;
  using Xunit;

  public class HMModuleTests
  {
    /// <summary>
    /// xUnit builds a new instance for each test, so each test starts with an empty log.
    /// </summary>
    private readonly StringWriter output = new StringWriter();

    private Shell StartShell(string productLine, string company = null)
    {
      // With no file name an empty company is used; otherwise the file is loaded from the test
      // output directory.
      CompanyDatabase.Current = company == null ? new CompanyDatabase() : CompanyDatabase.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, company));
      var shell = new Shell(new Settings { ProductLine = productLine, OnlineLicencing = true }, output);
      shell.Start();
      return shell;
    }

    private static string FunctionalityOf(Shell shell, string permission)
    {
      // Matches a permission by shortcut or by id text and returns "licence/functionality", or
      // null when nothing matches. SingleOrDefault throws if two relations match.
      return shell.FunctionalityPermissionsProvider.GetAllRelations()
        .Where(r => r.Permission.Shortcut == permission || r.Permission.Id.ToString() == permission)
        .Select(r => r.LicenceCode + "/" + r.FunctionalityCode).SingleOrDefault();
    }

    private static void AddCachedOperation(string shortcut, string owner)
    {
      // Installs an operation kind with a fresh id, owned by the given module and holding one
      // operation whose name and shortcut are the same. Logon later decides whether that operation
      // gets a relation.
      FOPermissions.Install(Guid.NewGuid(), owner, "Rodzaj " + owner, new List<IOperation> { new COperation(shortcut, shortcut, string.Empty) });
    }

    [Fact]
    public void HMModuleDeclaresTalsazoLicenceWhichIsRefused()
    {
      var shell = StartShell("TALSAZO");

      Assert.Equal(new[] { "Main" }, shell.LicencingManager.RequiredLicences["TALSAZO"]);
      Assert.Contains(shell.FunctionalitiesUseManager.FunctionalityUses, u => u.Key == "TALSAZO" && u.Value == "Main");
      Assert.Contains("Kod modułu: TALSAZO, kod licencji: TALSAZO", output.ToString());
      // The licence is declared and used, but verification still reports an error and the log
      // shows the TALSAZO licence as missing.
      Assert.True(shell.LicencingManager.VerifyRequiredLicences().Error);
      Assert.Contains("Brak licencji TALSAZO", output.ToString());
    }

    [Fact]
    public void Sage50cModuleDeclaresH50LicenceAndHidesLicencedCompany()
    {
      var shell = StartShell("H50");

      Assert.Equal(new[] { "Main" }, shell.LicencingManager.RequiredLicences["H50"]);
      // The H50 licence code resolves to the TALSAZO module, while FKF resolves to itself.
      Assert.Equal("TALSAZO", shell.Container.Resolve<IRegisteredModuleToLicenceRelationProvider>().GetModuleCodeForLicenceCode("H50"));
      Assert.Equal("FKF", shell.Container.Resolve<IRegisteredModuleToLicenceRelationProvider>().GetModuleCodeForLicenceCode("FKF"));
      Assert.DoesNotContain(OperationType.COM, shell.AddCompanyConfiguration.AddCompanyAvailableOperations);
      Assert.False(shell.AddCompanyConfiguration.CompanyLicencedOptionVisible);
      Assert.True(shell.LicencingManager.VerifyRequiredLicences().Error);
    }

    [Fact]
    public void PermissionsFromOperationsXmlMapToFunctionalities()
    {
      var shell = StartShell("TALSAZO");

      Assert.Null(FunctionalityOf(shell, "TALSAZO2346"));
      // Range(2335, 8) covers TALSAZO2335 to TALSAZO2342; TALSAZO2346, just past them, has no
      // relation.
      Assert.All(Enumerable.Range(2335, 8), id => Assert.Equal("TALSAZO/TALSAZO_Zlecenia", FunctionalityOf(shell, "TALSAZO" + id)));
      Assert.Equal("TALSAZO/VBA", FunctionalityOf(shell, "TALSAZO2345"));
      Assert.All(Enumerable.Range(2372, 3), id => Assert.Equal("TALSAZO/DIM_POS", FunctionalityOf(shell, "TALSAZO" + id)));
      Assert.Equal("TALSAZO/Grupy_kontrahenci", FunctionalityOf(shell, "TALSAZO2406"));
      Assert.Equal("TALSAZO/Main", FunctionalityOf(shell, "TALSAZO2240"));
      Assert.Equal("TALSAZO/Main", FunctionalityOf(shell, "TALSAZO2343"));
      Assert.Equal("TALSAZO/Main", FunctionalityOf(shell, Constants.PermissionToModuleGuid.ToString()));
      Assert.Equal("TALSAZO/Main", FunctionalityOf(shell, Constants.CsDepartmentsPermShortcut));
    }

    [Fact]
    public void UnknownPredefinedLicenceKindFails()
    {
      var selector = StartShell("H50").Container.Resolve<IPredefinedLicenceSelector>();

      Assert.Equal("00000000-0000-0000-0000-000000000005", selector.GetLicenceTargetId("Próbna"));
      Assert.Equal("00000000-0000-0000-0000-000000000007", selector.GetLicenceTargetId("Demo"));
      // Only the two listed kinds map to a target id; any other kind throws.
      Assert.Throws<NotImplementedException>(() => selector.GetLicenceTargetId("Pełna"));
    }

    [Fact]
    public void OwnOperationsAreMappedOnLogOnAndOperationChangeAndRemovedOnLogOff()
    {
      var shell = StartShell("TALSAZO", "talsazo.xml");
      AddCachedOperation("DDH_FS", "TALSAZO");
      AddCachedOperation("TALSAZO9001", "TALSAZO");
      AddCachedOperation("TALSAZO2240", "TALSAZO");
      AddCachedOperation("FKF_OPER", "FKF");
      // Count of relations before logon, used to check that logon adds mappings and logoff removes
      // them all.
      var staticRelations = shell.FunctionalityPermissionsProvider.GetAllRelations().Count();

      shell.Run(new StringReader("logon jan"));
      Assert.Equal("TALSAZO/Uprawnienia_dokum", FunctionalityOf(shell, "DDH_FS"));
      Assert.Equal("TALSAZO/Main", FunctionalityOf(shell, "TALSAZO9001"));
      Assert.Null(FunctionalityOf(shell, "FKF_OPER"));
      // Of the four cached operations, FKF_OPER, owned by another module, stays unmapped, and
      // TALSAZO2240 already has a static relation; the total grows by two.
      Assert.Equal(staticRelations + 2, shell.FunctionalityPermissionsProvider.GetAllRelations().Count());

      // Installing while logged on maps a newly added operation such as DDH_FVS at once.
      shell.Run(new StringReader("install"));
      Assert.Equal("TALSAZO/Uprawnienia_dokum", FunctionalityOf(shell, "DDH_FVS"));

      shell.Run(new StringReader("logoff"));
      Assert.Null(FunctionalityOf(shell, "DDH_FS"));
      Assert.Null(FunctionalityOf(shell, "DDH_FVS"));
      // Logoff removes every relation added during the session, returning the count to the static
      // one.
      Assert.Equal(staticRelations, shell.FunctionalityPermissionsProvider.GetAllRelations().Count());

      shell.Run(new StringReader("logon jan"));
      // Administration logoff clears the mappings made by logon in the same way.
      shell.AdministrationLogOff();
      Assert.Equal(staticRelations, shell.FunctionalityPermissionsProvider.GetAllRelations().Count());
    }
  }
}
