/*
 * Runs the CMN module's install and upgrade jobs against a test company and checks both their
 * results and the logged order of resource batches. Each test opens its own Company scope. Install
 * and upgrade results are read through the Company helpers Logged, Dict and Elements and through
 * CompanyDatabase.Current.Log, where each batch is logged as set and key. The online licencing
 * setting is a static flag, so the test that turns it off restores it in finally.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using Lorvomex.Common.Application;
using Lorvomex.Common.Company;
using PrilaDex;
using Xunit;

namespace Forte.Modules.Administration.CMN.Tests
{
    /// <summary>Zadania modułu CMN tak, jak je uruchamia start (install, upgrade), i reguły, na których stoją.</summary>
    public class CmnModuleJobsTests
    {
        /// <summary>
        /// These are ids of dictionaries whose elements the install test counts or reads.
        /// </summary>
        private static readonly Guid DictJM = new Guid("C4C56D52-BF50-4344-8B23-E7A41160DC06");
        private static readonly Guid DictGtu = new Guid("14196CC6-2477-40F2-9178-ED1B33232538");
        private static readonly Guid DictJpkAttributes = new Guid("75552639-4E43-4002-AD56-43C4FD584445");

        [Fact]
        public void InstallDatabase_RunsTheResourceSetsAndTheOnlineLicencingDatabaseInBetween()
        {
            using (var company = new Company())
            {
                Assert.True(company.Module.InstallDatabase().Success);

                // Each logged batch becomes "Set/Key", so positions in the list give the order in
                // which scripts ran.
                var log = CompanyDatabase.Current.Log.Select(b => b.Set + "/" + b.Key).ToList();
                var tablesInstalled = log.IndexOf("OnlineLicencing/InstallDatabase");
                // The online licencing database is installed after the last table script and
                // before the primary key scripts. Its data follows the administrative division
                // procedure.
                Assert.True(tablesInstalled > log.LastIndexOf("Tables/UserRightsGroups_table"));
                Assert.True(tablesInstalled < log.IndexOf("PrimaryKeys/PK_CloudInitializationLog_pkey"));
                Assert.True(log.IndexOf("OnlineLicencing/InstallData") > log.IndexOf("StoredProcedures/UpdatePolishAdministrationDivision_proc"));
                Assert.Empty(company.Logged("Upgrade"));
            }
        }

        [Fact]
        public void InstallDatabase_WithoutOnlineLicencing_LeavesItsDatabaseOut()
        {
            using (var company = new Company())
            {
                // The flag is static and shared by all tests, so the finally block restores it
                // even if an assertion fails.
                FTemporaryOnlineLicencing.Settings.Online = false;
                try
                {
                    Assert.True(company.Module.InstallDatabase().Success);
                    Assert.Empty(company.Logged("OnlineLicencing"));
                    Assert.NotEmpty(company.Logged("Tables"));
                }
                finally
                {
                    FTemporaryOnlineLicencing.Settings.Online = true;
                }
            }
        }

        [Fact]
        public void Install_FillsCountriesUnitsJpkDepartmentsAndContactMarkers()
        {
            using (var company = new Company())
            {
                // This fills the dictionaries used below: countries with their extended
                // attributes, units, GTU and JPK dictionaries, communes and the 37 contact
                // markers.
                company.Install();

                var countries = company.Dict(DictionaryResources.dictCountries);
                Assert.Equal("Kod kraju", countries.ExtendedAttributes.Single(a => a.Name == "Default").Value);
                Assert.Equal(new[] { "Default", "Kod kraju", "(1) Nr identyfikacyjny VAT", "(2) Nr Identyfikacji Podatkowej" },
                    countries.ExtendedAttributes.Select(a => a.Name));
                Assert.Contains(company.Elements(DictionaryResources.dictCountries), e => e.Shortcut == "PL" && e.ExtendedAttributes.Single().Value as string == "PL");
                Assert.Equal(new[] { "kg", "l", "m", "szt" }, company.Elements(DictJM).Select(e => e.Shortcut));
                Assert.Equal(13, company.Elements(DictGtu).Length);
                Assert.Equal("2", company.Elements(DictJpkAttributes).Single(e => e.Shortcut == "IMP").ExtendedAttributes.Single().Value);
                Assert.Equal("Kod GUS", company.Dict(DictionaryResources.dictCommunes).ExtendedAttributes.Single(a => a.Name == "Default").Value);
                Assert.Equal(37, company.Elements(CMNPublicInstaller.DictZnacznikKontaktyGuid).Length);
                Assert.NotNull(company.Dict(new Guid("47DB7F52-8190-4ad7-A8F4-F54AA6A5B1D5")));
            }
        }

        [Fact]
        public void ImportPolishAdministrativeDivision_ReadsTheJsonAndReportsTheSqlServerConnectionError()
        {
            using (var company = new Company())
            {
                // The import reads the JSON but cannot reach SQL Server. The first error is a
                // SqlException, and every other error repeats its message.
                var errors = company.Install();

                Assert.IsType<SqlException>(errors[0]);
                Assert.All(errors, e => Assert.Contains(errors[0].Message, e.Message));
            }
        }

        [Fact]
        public void Install_ForThePayrollLine_HasNoAdministrativeDivision()
        {
            // For this company line, Install returns no errors and creates no regions or communes
            // dictionary, while countries are still installed.
            using (var company = new Company("Lorvomex Kadry i Płace"))
            {
                Assert.Empty(company.Install());
                Assert.Null(company.Dict(DictionaryResources.dictRegions));
                Assert.Null(company.Dict(DictionaryResources.dictCommunes));
                Assert.NotNull(company.Dict(DictionaryResources.dictCountries));
            }
        }

        [Theory]
        [InlineData("17.0.0.0", 1, 1)]
        [InlineData("24.0.0.0", 0, 1)]
        [InlineData("24.20.0.0", 0, 0)]
        public void Upgrade_RunsEachStepOnlyWhenPassingItsVersion(string from, int onlineLicencingDatabases, int contractorsTriggers)
        {
            using (var company = new Company("Lorvomex Kadry i Płace"))
            {
                company.Install();
                // The log is cleared after Install, so only batches run by the upgrade are
                // counted.
                CompanyDatabase.Current.Log.Clear();

                var results = company.Module.Upgrade(new Version(from)).ToList();

                Assert.All(results, r => Assert.Empty(r.Errors));
                Assert.Equal(onlineLicencingDatabases, company.Logged("OnlineLicencing").Count(k => k == "InstallDatabase"));
                Assert.Equal(contractorsTriggers, company.Logged("LocalCommands").Count(k => k == "NonQuery_AlterSTContractorsTrigger"));
                Assert.Equal(1, company.Logged("LocalCommands").Count(k => k == "NonQuery_ClearActiveDesktopSettings"));
            }
        }

        [Fact]
        public void Upgrade_AddsTheVatAndNipAttributesOnce()
        {
            using (var company = new Company("Lorvomex Kadry i Płace"))
            {
                company.Install();

                company.Module.Upgrade(new Version(22, 0, 0, 0)).ToList();

                var names = company.Dict(DictionaryResources.dictCountries).ExtendedAttributes.Select(a => a.Name).ToList();
                Assert.Equal(names.Distinct(), names);
            }
        }

        [Fact]
        public void InstallZnacznikiKontakty_InstallsTheMarkersOnlyWhenTheDictionaryIsAbsent()
        {
            using (var company = new Company())
            {
                Assert.True(CMNPublicInstaller.InstallZnacznikiKontakty().Success);
                Assert.Equal(37, company.Elements(CMNPublicInstaller.DictZnacznikKontaktyGuid).Length);

                // After one marker is removed, the dictionary still exists, so the second call
                // installs nothing and 36 markers remain.
                Lorvomex.Common.StructTree.Struct.FElements.RemoveElements(new[] { company.Elements(CMNPublicInstaller.DictZnacznikKontaktyGuid)[0].Id });
                Assert.True(CMNPublicInstaller.InstallZnacznikiKontakty().Success);
                Assert.Equal(36, company.Elements(CMNPublicInstaller.DictZnacznikKontaktyGuid).Length);
            }
        }
    }
}
