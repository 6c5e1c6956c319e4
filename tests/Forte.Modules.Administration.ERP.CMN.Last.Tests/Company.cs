/*
 * Test company for CMN.Last: it loads cmn.xml into the global CompanyDatabase.Current, sorts the
 * given modules by dependencies and prepares each one in that order. Install runs the database and
 * business install of every module in that order. Rows, Roles and Operations read the resulting
 * in-memory tables. Enable registers a module version, and OldContactOperations seeds pre-25.20
 * contacts so that upgrade steps have data to convert. Dispose unprepares the modules. The
 * database is shared static state, so the assembly turns off parallel tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Lorvomex.Common.Company;
using Lorvomex.Common.Defs;
using Lorvomex.Common.Essets;
using Lorvomex.Common.Users;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Forte.Modules.Administration.ERP.CMN.Last.Tests
{
    /// <summary>Firma z pliku start/companies/cmn.xml z modułami uporządkowanymi i przygotowanymi jak w starcie.</summary>
    internal sealed class Company : IDisposable
    {
        /// <summary>Zestawy uprawnień predefiniowane przez CMN.Last.</summary>
        public static readonly Guid[] PredefinedRoles =
        {
            new Guid("D9CFF16D-1C08-43FC-A75C-584EC19AF3F3"), new Guid("46EAA4FF-134A-4239-9BBE-41D6CADC1EE6"),
            new Guid("23979C6A-E01C-4CC1-875C-B2DEA83A1AC1"), new Guid("D6AB9213-FF75-41F8-8DE0-BB4DF3978B9C"),
            new Guid("B61179C0-1A9C-4B14-9E28-CA81825F0CAC"), new Guid("71109680-7846-47B0-996A-380E4AA6794C"),
            new Guid("6F263A11-8629-4660-9E67-872AC0BC9A3B"), new Guid("E69EB695-17B7-4AB5-87C4-6BF7B2F676E8"),
            new Guid("82801592-2931-4EF1-AD5F-41E34BBA4BC5"), new Guid("C24824CE-BCB9-4237-9BB9-02918D836A2D"),
            new Guid("42A293EF-4580-4842-9472-282DD7501079")
        };

        /// <summary>
        /// Element kind whose operations the tests count as the SQL report permissions.
        /// </summary>
        public static readonly Guid SqlReportsKind = new Guid("4EB94E71-89E3-4003-964A-AFE9B2753E12");

        public Company(params CModule[] modules)
        {
            CompanyDatabase.Current = CompanyDatabase.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cmn.xml"));
            // This sorted list is the order used by the prepare loop, by Install and by Dispose.
            Modules = CModule.OrderByDependencies(modules);
            foreach (var module in Modules)
            {
                Assert.True(module.Prepare().Success);
            }
        }

        public List<CModule> Modules { get; }

        /// <summary>
        /// Single() throws unless exactly one CMN.Last module was passed in.
        /// </summary>
        public CMNERPLastForteAdminModule Last => Modules.OfType<CMNERPLastForteAdminModule>().Single();

        /// <summary>Instalacja jak w starcie: moduł po module skrypty bazy danych i instalacja biznesowa.</summary>
        public IResult[] Install()
        {
            // Two results per module, database first: with three modules this gives six results.
            // Nothing here asserts them.
            return Modules.SelectMany(m => new[] { m.InstallDatabase(), m.Install() }).ToArray();
        }

        public DataRow[] Rows(string table)
        {
            var data = CompanyDatabase.Current.Data;
            // A missing table gives an empty array instead of throwing. Select() with no filter
            // returns the table's current rows.
            return data.Tables.Contains(table) ? data.Tables[table].Select() : new DataRow[0];
        }

        public Guid[] Roles()
        {
            // Parses each Guid cell and keeps only predefined roles, so roles from other modules
            // or seeds are not counted. Intersect also drops duplicates.
            return Rows("Roles").Select(r => new Guid(r["Guid"].ToString())).Intersect(PredefinedRoles).ToArray();
        }

        public string[] Operations(Guid elementKind)
        {
            // Compared as strings, so a cell matches only if it holds the same lowercase form that
            // Guid.ToString produces.
            return Rows("Operations").Where(r => r["ElementKind"].ToString() == elementKind.ToString()).Select(r => r["Shortcut"].ToString()).ToArray();
        }

        public void Enable(string moduleCode)
        {
            var table = CompanyDatabase.Current.Table("ModulesVersions");
            // Code and Version columns are added only while Code is missing, so a second call adds
            // just a row.
            if (!table.Columns.Contains("Code"))
            {
                table.Columns.Add("Code");
                table.Columns.Add("Version");
            }

            // Each call adds one row with version 25.0; calling twice with the same code gives two
            // rows.
            table.Rows.Add(moduleCode, "25.0");
        }

        /// <summary>Kontakty sprzed 25.20: stary rodzaj elementu z operacjami CMF1000 (w zestawie) i CMF1030 (nadaną użytkownikowi jan).</summary>
        public void OldContactOperations(Guid role, Guid operationAll, Guid operationExport)
        {
            // The kind gets the fixed id that the upgrade test later expects to be empty of
            // operations.
            FElementKind.NewElementKind(out var kind);
            kind.Id = new CIdentifier(new Guid("B222A61D-C499-42BD-A9BA-CD9F9DB8A3F7"));
            kind.Name = "Kontakty";
            kind.Owner = "CMN";
            FElementKind.SaveElementKind(kind);
            var all = new COperation(operationAll, "CMF1000", "Dostęp do wszystkich Kontaktów");
            var export = new COperation(operationExport, "CMF1030", "Eksport listy kontaktów");
            // Both operations secure the kind for the all-data set; they must exist before they
            // can be put in a role or granted.
            Assert.True(FPermissions.SecureElementKind(kind.Id, FEssets.AllDataSetName, string.Empty, new IOperation[] { all, export }).Success);
            FRoles.NewRole(out var predefined);
            predefined.Id = new CIdentifier(role);
            predefined.Name = "Handlowcy";
            FRoles.SaveRole(predefined);
            // Only CMF1000 goes into the role; CMF1030 is granted directly to the user below, so
            // the upgrade must move both kinds of links.
            Assert.True(FRoles.AddOperToRole(predefined.Id, new List<IIdentifier> { all.Id }).Success);
            FUsers.GetUser("jan", out var jan);
            Assert.True(FOPermissions.GrantAccess(jan, new List<IOperation> { export }, true).Success);
        }

        public void Dispose()
        {
            // Unprepares in the same dependency order used for preparing.
            foreach (var module in Modules)
            {
                module.Unprepare();
            }
        }
    }
}
