/*
 * Tests the TALSAZO module's jobs on a talsazo.xml company. They cover the database install order,
 * the business install of rights, roles, dimensions and templates, version-gated upgrade steps,
 * uninstall, licence registration on logon and entity registration on prepare. Each test builds
 * its own Company, which prepares the module; most tests call Install first and then read tables,
 * the SQL log or module results.
 */
using System;
using System.Linq;
using Lorvomex.Common.Application;
using Lorvomex.Common.Company;
using Lorvomex.Common.Defs;
using Lorvomex.Common.Users;
using PrilaDex.Handel.Dal;
using Xunit;

namespace Forte.Modules.Administration.TALSAZO.Tests
{
    public class ModuleJobsTests
    {
        /// <summary>
        /// Operation numbers for the role whose name starts with Magazyn; each becomes a shortcut
        /// with the TALSAZO prefix.
        /// </summary>
        private static readonly string[] StorehouseRole = { "2359", "2315", "2277", "2316", "2318", "2274", "2222", "2328" };

        [Fact]
        public void DatabaseInstall_RunsTheResourceSetsInOrder_ThenReportsTheReportsConnectionError()
        {
            using (var company = new Company())
            {
                var result = company.Module.InstallDatabase();

                // Distinct keeps the first appearance of each set, so the list gives the order in
                // which resource sets were first run.
                var sets = CompanyDatabase.Current.Log.Select(b => b.Set).Distinct().ToList();
                Assert.Equal(new[] { "Types", "Defaults", "PrimaryKeys", "UniqueConstraints", "ForeignKeys", "Indexes", "Functions", "Views", "StoredProcedures" }, sets);
                Assert.Contains(CompanyDatabase.Current.Log, b => b.Set == "StoredProcedures" && b.Key == "SaveSaleDocumentHeader_proc");
                // The database install still ends with an error from installing reports, which the
                // Company.Install helper ignores.
                Assert.Contains(result.Errors, e => e.Message.StartsWith("Instalowanie raportówe TALSAZO"));
            }
        }

        [Fact]
        public void Install_CreatesRightsRolesDictionariesViewsDimensionsAndTemplates()
        {
            using (var company = new Company())
            {
                company.Install();

                FEKOperations.GetOperation(new CIdentifier(HMForteAdminModule.ModuleRightGUID), out var moduleRight);
                Assert.Equal("TALSAZO", moduleRight.Shortcut);
                var shortcuts = company.Column("Operations", "Shortcut");
                Assert.Contains("TALSAZO2359", shortcuts);
                // Operation 2346 must not be created, while 2359 is.
                Assert.DoesNotContain("TALSAZO2346", shortcuts);
                Assert.Equal(new[] { "DDH_FVS", "DDH_FVZ", "DDH_PA", "DDH_PZ", "DDH_WZ" }, shortcuts.Where(s => s.StartsWith("DDH_")).OrderBy(s => s));
                // Expects 10 grants, written as 2 * 5, alongside the five DDH_ operations.
                Assert.Equal(2 * 5, company.Rows("Grants").Length);
                Assert.Equal(4, company.Rows("Roles").Length);
                Assert.Equal(8, company.Rows("Views").Length);
                Assert.Contains("JPK_MarzaTowary", company.Column("Dimensions", "Symbol"));
                Assert.Equal(10, company.Rows("Dimensions").Count(r => r["Symbol"].ToString().StartsWith("JPK_")));
                // The install leaves the flag set to NO, so the database counts as never entered.
                FConfigDB.LoadData("HasTalsazoEverEnteredThisDatabase", out string flag);
                Assert.Equal("NO", flag);
                // Report templates are read through the trade data context rather than the company
                // tables.
                using (var ctx = new TradeDbContext())
                {
                    Assert.Equal(8, ctx.ReportTemplates.Count);
                }

                var kind = company.Rows("Elements").Single(r => r["Shortcut"].ToString() == "Kontrahenci");
                // The contractor with id 3100 must have as its code the IntId of the Kontrahenci
                // element.
                Assert.Equal(kind["IntId"].ToString(), company.Rows("KH").Single(r => r["id"].ToString() == "3100")["kod"].ToString());
            }
        }

        [Fact]
        public void Install_RoleGetsExactlyItsListedOperations()
        {
            using (var company = new Company())
            {
                company.Install();

                // Single() throws unless exactly one role name starts with Magazyn.
                var role = company.Rows("Roles").Single(r => r["Name"].ToString().StartsWith("Magazyn"))["Guid"].ToString();
                var operations = company.Rows("RoleOperations").Where(r => r["Role"].ToString() == role).Select(r => r["Operation"].ToString());
                var shortcuts = company.Rows("Operations").Where(r => operations.Contains(r["Guid"].ToString())).Select(r => r["Shortcut"].ToString());
                // The role's operations, mapped to shortcuts, must equal the listed set exactly:
                // nothing missing and nothing extra.
                Assert.Equal(StorehouseRole.Select(id => "TALSAZO" + id).OrderBy(s => s), shortcuts.OrderBy(s => s));
            }
        }

        [Fact]
        public void Upgrade_RunsOnlyTheStepsAfterTheCurrentVersion()
        {
            using (var company = new Company())
            {
                company.Install();
                // Deletes two operations so the upgrade shows which steps ran: 2403 is recreated
                // by a step after 20.5, and 2376 is not.
                foreach (var shortcut in new[] { "TALSAZO2376", "TALSAZO2403" })
                {
                    FEKOperations.GetOperation(shortcut, out var operation);
                    FEKOperations.DeleteOperation(new[] { operation.Id }.ToList(), operation.ElementKindId);
                }

                // ToList runs the whole upgrade once; results is then reused by several
                // assertions.
                var results = company.Module.Upgrade(new Version(20, 5, 0, 0)).ToList();

                var shortcuts = company.Column("Operations", "Shortcut");
                Assert.Contains("TALSAZO2403", shortcuts);
                Assert.DoesNotContain("TALSAZO2376", shortcuts);
                Assert.Single(company.Rows("Elements"), r => r["Title"].ToString() == "Fundusz Promocji Roślin Oleistych");
                var keys = CompanyDatabase.Current.Log.Where(b => b.Set == "Upgrade").Select(b => b.Key).ToList();
                // The first upgrade batch must belong to the step after 20.5, and the step leading
                // to 20.20 must not run.
                Assert.Equal("Upgrade_2020_20201", keys.First());
                Assert.DoesNotContain("Upgrade_20195_2020", keys);
                Assert.All(results.Where(r => r.Name.StartsWith("Konwersja modułu")), r => Assert.Empty(r.Errors));
                // Module steps have no errors, but the procedure install reports a connection
                // error that the test expects.
                Assert.Contains(results, r => r.Errors.Any(e => e.Message.StartsWith("Instalacja procedur TALSAZO")));
                FModulesVersions.GetRegisteredModuleVersion("TALSAZO", FModulesVersions.SystemVersion, out var version);
                // After the upgrade the registered TALSAZO version equals the system version.
                Assert.Equal(FModulesVersions.SystemVersion, version.Version);
            }
        }

        [Fact]
        public void Upgrade_AVersionGateFiresOnceInTheStepThatReachesIt()
        {
            using (var company = new Company())
            {
                company.Install();

                // Starting at 12.0 runs every step, so each version gate can be checked against
                // the step that reaches it.
                var results = company.Module.Upgrade(new Version(12, 0, 0, 0)).ToList();

                // The 2012A procedure error appears only in the 12.0 to 12.1 database step; for
                // example, a second result carrying it would fail this equality.
                Assert.Equal(new[] { "Konwersja bazy danych modułu TALSAZO 12.0.0.0 -> 12.1.0.0" },
                    results.Where(r => r.Errors.Any(e => e.Message.StartsWith("Instalacja procedur TALSAZO2012A:"))).Select(r => r.Name));
                // The document type warning appears only in the 14.0 to 14.1 module step.
                Assert.Equal(new[] { "Konwersja modułu TALSAZO 14.0.0.0 -> 14.1.0.0" },
                    results.Where(r => r.Warnings.Any(w => w.Message.StartsWith("Definicje typów dokumentów"))).Select(r => r.Name));
            }
        }

        [Fact]
        public void Uninstall_RemovesWhatInstallCreated()
        {
            using (var company = new Company())
            {
                // Row counts taken before install; uninstall must return these four tables to
                // exactly these counts.
                var before = new[] { "ElementKinds", "Elements", "Clasifications", "ClasificationDefs" }.ToDictionary(t => t, t => company.Rows(t).Length);
                company.Install();

                Assert.Empty(company.Module.Uninstall().Errors);
                // FinishUninstall runs after Uninstall and must also report no errors.
                Assert.Empty(company.Module.FinishUninstall().Errors);

                Assert.Empty(company.Rows("Roles"));
                Assert.Empty(company.Rows("Views"));
                Assert.Empty(company.Rows("Dimensions"));
                Assert.DoesNotContain(company.Column("Operations", "Shortcut"), s => s.StartsWith("TALSAZO") || s.StartsWith("DDH_"));
                // Equal counts, not empty tables, because the company already had rows in these
                // tables before install.
                Assert.All(before, t => Assert.Equal(t.Value, company.Rows(t.Key).Length));
            }
        }

        [Fact]
        public void FirmLogOn_RegistersTheLicenceWhichIsRefused_LogOffUnregistersIt()
        {
            using (var company = new Company())
            {
                company.Install();
                // Online licensing is turned off for the logon, and the finally block turns it
                // back on even if an assertion fails, since the setting is static.
                FTemporaryOnlineLicencing.Settings.Online = false;
                try
                {
                    var logOn = FApplication.LogOnFirm("jan").Single();
                    Assert.Contains(logOn.Errors, e => e.Message == "Brak licencji modułu TALSAZO261.");
                    // Single() means logon registers exactly one licence row, with the refused
                    // status.
                    Assert.Equal("brak licencji", company.Rows("Licences").Single()["Status"]);

                    Assert.True(FApplication.LogOffFirm().Single().Success);
                    Assert.Empty(company.Rows("Licences"));
                }
                finally
                {
                    FTemporaryOnlineLicencing.Settings.Online = true;
                }

                // With online licensing back on, logon succeeds and registers no licence row.
                Assert.True(FApplication.LogOnFirm("jan").Single().Success);
                Assert.Empty(company.Rows("Licences"));
            }
        }

        [Fact]
        public void Prepare_RegistersTheEntities_AndIndexSettingsNameTheModulesIndexes()
        {
            using (var company = new Company())
            {
                // Prepare alone, without install, registers exactly the KH and TD entities.
                Assert.Equal(new[] { "KH", "TD" }, company.Column("Entities", "Name").OrderBy(n => n));
                // Prepare produces a single index settings document, and it names TALSAZO as the
                // module.
                Assert.StartsWith("<IndexesSettings Module=\"TALSAZO\"><Index Name=", company.Module.IndexesSettings.Single());
            }
        }
    }
}
