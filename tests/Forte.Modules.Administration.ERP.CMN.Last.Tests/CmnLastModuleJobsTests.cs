/*
 * Runs the CMN.Last module's install, upgrade and uninstall jobs against a cmn.xml company and
 * checks the resulting roles, role operations, logged commands and operations. Each test builds
 * its own Company in a using block, so the modules are prepared at the start and unprepared at the
 * end. The upgrade tests seed pre-25.20 contact data with OldContactOperations before upgrading.
 */
using System;
using System.Linq;
using Forte.Modules.Administration.CMN;
using Forte.Modules.Administration.TALSAZO;
using Lorvomex.Common.Company;
using Xunit;

namespace Forte.Modules.Administration.ERP.CMN.Last.Tests
{
    /// <summary>Zadania modułu CMN.Last tak, jak je uruchamia start (install, upgrade, uninstall), i reguły, na których stoją.</summary>
    public class CmnLastModuleJobsTests
    {
        /// <summary>
        /// Element kind that the 25.20 step moves contacts to; after install or upgrade it must
        /// hold exactly CMF1000 and CMF1030.
        /// </summary>
        private static readonly Guid ContactsKind = new Guid("9FAE32F5-CBC9-4EA4-A76A-B1EA4987DCAD");

        [Fact]
        public void Install_AfterCmnAndTalsazo_CreatesRolesWithTalsazoOperationsAndThePermissions()
        {
            // The constructor sorts modules with CModule.OrderByDependencies, so the order written
            // here does not decide the install order.
            using (var company = new Company(new CMNERPLastForteAdminModule(), new HMForteAdminModule(), new CMNForteAdminModule()))
            {
                company.Install();

                // Roles() keeps only predefined guids, so both sides are sorted and the check
                // means all 11 predefined roles exist.
                Assert.Equal(Company.PredefinedRoles.OrderBy(g => g), company.Roles().OrderBy(g => g));
                // Guid.ToString gives lowercase, so the expected role is written in lowercase; it
                // is the first predefined role.
                Assert.Contains(company.Rows("RoleOperations"), r => r["Role"].ToString() == "d9cff16d-1c08-43fc-a75c-584ec19af3f3");
                // Checks the SQL command log, not tables: the contractors card index view command
                // must have been run.
                Assert.Contains("NonQuery_CreateContractorsCardIndexView_SA", CompanyDatabase.Current.LoggedFrom("LocalCommands").Select(b => b.Key));
                Assert.Equal(2, company.Operations(Company.SqlReportsKind).Length);
                Assert.Equal(new[] { "CMF1000", "CMF1030" }, company.Operations(ContactsKind).OrderBy(s => s));
            }
        }

        /// <summary>
        /// With neither TALSAZO nor FKF registered in ModulesVersions no roles are created; either
        /// one gives all 11.
        /// </summary>
        [Theory]
        [InlineData(null, 0)]
        [InlineData("FKF", 11)]
        [InlineData("TALSAZO", 11)]
        public void Install_CreatesRolesOnlyWhenTalsazoOrFkfIsEnabled(string enabledModule, int roles)
        {
            using (var company = new Company(new CMNERPLastForteAdminModule(), new HMForteAdminModule()))
            {
                if (enabledModule != null)
                {
                    company.Enable(enabledModule);
                }

                // Only the business install of CMN.Last runs here, without database scripts. The
                // two SQL report operations appear in every case.
                Assert.Empty(company.Last.Install().Errors);
                Assert.Equal(roles, company.Roles().Length);
                Assert.Equal(2, company.Operations(Company.SqlReportsKind).Length);
            }
        }

        [Fact]
        public void Upgrade_2520_MovesTheOldContactGrantsToTheNewOperations()
        {
            using (var company = new Company(new CMNERPLastForteAdminModule()))
            {
                var role = Guid.NewGuid();
                company.OldContactOperations(role, Guid.NewGuid(), Guid.NewGuid());

                // Upgrading from 25.10 runs the 25.20 step; every step result must be free of
                // errors.
                Assert.All(company.Last.Upgrade(new Version(25, 10, 0, 0)), r => Assert.Empty(r.Errors));

                // The role that held the old CMF1000 ends with only the new operation, and the
                // allowed grant points only at the new export operation.
                Assert.Equal(new[] { "13474ab8-8df6-42e0-8ca8-cb7b1e63e5fd" },
                    company.Rows("RoleOperations").Where(r => r["Role"].ToString() == role.ToString()).Select(r => r["Operation"].ToString()));
                Assert.Equal(new[] { "0689ee6d-ad96-4d91-a718-eaf463df04aa" },
                    company.Rows("Grants").Where(r => r["Allowed"].ToString() == "True").Select(r => r["Operation"].ToString()));
                // The old contacts kind, seeded with this id by OldContactOperations, has no
                // operations left.
                Assert.Empty(company.Operations(new Guid("B222A61D-C499-42BD-A9BA-CD9F9DB8A3F7")));
                Assert.Equal(2, company.Operations(ContactsKind).Length);
            }
        }

        /// <summary>
        /// From 24.0 the upgrade passes 24.10 and adds the 2 SQL report operations; starting at
        /// 24.10 skips that step and leaves 0.
        /// </summary>
        [Theory]
        [InlineData("24.0.0.0", 2)]
        [InlineData("24.10.0.0", 0)]
        public void Upgrade_InstallsSqlReportPermissionsOnlyWhenPassing2410(string from, int operations)
        {
            using (var company = new Company(new CMNERPLastForteAdminModule()))
            {
                // Old contact data is seeded in both cases, so the 25.20 step has something to
                // move and can run without errors.
                company.OldContactOperations(Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid());

                Assert.All(company.Last.Upgrade(new Version(from)), r => Assert.Empty(r.Errors));

                Assert.Equal(operations, company.Operations(Company.SqlReportsKind).Length);
            }
        }

        [Fact]
        public void Uninstall_RemovesThePredefinedRoles()
        {
            using (var company = new Company(new CMNERPLastForteAdminModule(), new HMForteAdminModule(), new CMNForteAdminModule()))
            {
                company.Install();

                // Uninstalls in reverse dependency order, so each module is removed before the
                // modules it depends on.
                foreach (var module in Enumerable.Reverse(company.Modules))
                {
                    Assert.Empty(module.Uninstall().Errors);
                }

                Assert.Empty(company.Roles());
            }
        }
    }
}
