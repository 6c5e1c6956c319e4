/*
 * Test company for TALSAZO: it loads talsazo.xml into the global CompanyDatabase.Current and
 * prepares an HM admin module. Install runs the database scripts and then the business install,
 * and Rows and Column read the resulting tables. Dispose unprepares the module.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Lorvomex.Common.Company;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Forte.Modules.Administration.TALSAZO.Tests
{
    /// <summary>Firma z pliku start/companies/talsazo.xml z modułem TALSAZO przygotowanym jak w starcie.</summary>
    internal sealed class Company : IDisposable
    {
        public Company()
        {
            CompanyDatabase.Current = CompanyDatabase.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "talsazo.xml"));
            Module = new HMForteAdminModule();
            Assert.True(Module.Prepare().Success);
        }

        public HMForteAdminModule Module { get; }

        public DataRow[] Rows(string table)
        {
            var data = CompanyDatabase.Current.Data;
            // A missing table gives an empty array; Select() returns the table's current rows.
            return data.Tables.Contains(table) ? data.Tables[table].Select() : new DataRow[0];
        }

        public string[] Column(string table, string column)
        {
            // Convert.ToString turns DBNull into an empty string, so null cells do not throw.
            return Rows(table).Select(r => Convert.ToString(r[column])).ToArray();
        }

        public void Install()
        {
            // The database result is not checked because it reports the reports connection error;
            // only the business install must be free of errors.
            Module.InstallDatabase();
            Assert.Empty(Module.Install().Errors);
        }

        public void Dispose()
        {
            Module.Unprepare();
        }
    }
}
