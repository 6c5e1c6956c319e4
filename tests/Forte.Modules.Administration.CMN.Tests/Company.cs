/*
 * Builds a CMN test company: it loads cmn.xml from the test output folder into the process-wide
 * CompanyDatabase.Current, sets the global product business line, then creates and prepares a CMN
 * admin module. Tests call Install and then read elements, dictionaries and logged batch keys from
 * that same global database. Dispose unprepares the module and restores the default business line,
 * because both values are static and would otherwise carry into the next test.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Lorvomex.Common.Application;
using Lorvomex.Common.Company;
using Lorvomex.Common.Defs;
using Lorvomex.Common.StructTree.Struct;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Forte.Modules.Administration.CMN.Tests
{
    /// <summary>Firma z pliku start/companies/cmn.xml z modułem CMN przygotowanym jak w starcie.</summary>
    internal sealed class Company : IDisposable
    {
        public Company(string productBusinessLine = "Lorvomex Forte")
        {
            CompanyDatabase.Current = CompanyDatabase.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cmn.xml"));
            // Set before the module is created and prepared, so Prepare sees the requested
            // business line rather than the default.
            FApplication.ProductBusinessLine = productBusinessLine;
            Module = new CMNForteAdminModule();
            Assert.True(Module.Prepare().Success);
        }

        public CMNForteAdminModule Module { get; }

        /// <summary>Skrypty bazy danych, potem instalacja biznesowa; zwraca błędy instalacji biznesowej.</summary>
        public Exception[] Install()
        {
            Assert.True(Module.InstallDatabase().Success);
            // Only the database step is asserted here; the business install errors are returned so
            // a test can check them itself.
            return Module.Install().Errors.ToArray();
        }

        public CElement[] Elements(Guid dict)
        {
            FElements.GetElements(new CIdentifier(dict), out var elements);
            return elements.ToArray();
        }

        public IDict Dict(Guid dict)
        {
            FDicts.GetDict(new CIdentifier(dict), out var read);
            return read;
        }

        public string[] Logged(string set)
        {
            // Keys of the batches logged under the given set, in log order.
            return CompanyDatabase.Current.LoggedFrom(set).Select(b => b.Key).ToArray();
        }

        public void Dispose()
        {
            Module.Unprepare();
            // Resets to the constructor's default value so a test that passed another line does
            // not affect later tests.
            FApplication.ProductBusinessLine = "Lorvomex Forte";
        }
    }
}
