/*
 * Checks the cloud document modules by booting a Shell over a small in-memory company, driving it
 * with text commands and then inspecting services resolved from its Unity container. Start
 * replaces the static CompanyDatabase.Current before each shell is built. Every test therefore
 * sees the two KSeF rows and two SOD rows of Company, unless the test edits that table itself.
 * Assertions read recorded messages, dialogs, navigator counters and the archive service rather
 * than any UI.
 */
namespace Lorvomex.Business.Cloud.Module.Tests
{
  using System;
  using System.IO;
  using System.Linq;
  using Forte.Start;
  using Lorvomex.Business.Cloud.Interfaces.Repositories;
  using Lorvomex.Common.Company;
  using Lorvomex.PL.Common.eArchive.API;
  using PrilaDex.App.Interfaces;
  using PrilaDex.Common.Controls;
  using PrilaDex.Common.Interfaces;
  using PrilaDex.Common.Interfaces.CardIndex;
  using PrilaDex.Common.Interfaces.DynamicDialogs;
  using PrilaDex.Common.Module.Helpers;
  using Unity;
  using Xunit;

  /// <summary>Moduły dokumentów w chmurze tak, jak ładuje je start; polecenia wpisywane jak w starcie.</summary>
  public class CloudModulesTests
  {
    /// <summary>
    /// Typed schema inference reads each repeated element as a row of its own table, so the company
    /// has two KSeFCardIndexView rows and two SodCloudCardIndexView rows in this order. Tests that
    /// count rows or pick row 2 rely on that order.
    /// </summary>
    private const string Company = @"<Firma>
  <CompanyData><ArchCompanyId>c0ffee00-0000-4000-8000-000000000009</ArchCompanyId></CompanyData>
  <KSeFCardIndexView><Guid>1a2b3c4d-0000-4000-8000-000000000001</Guid><IssueDateKSeF>2026-11-02T00:00:00</IssueDateKSeF>
    <DocumentNumberKSeF>5260001234-20261102-0A1B2C-01</DocumentNumberKSeF><StatusKSeF>Przyjęta</StatusKSeF>
    <InvoiceBoundType>Zakup</InvoiceBoundType><SchemaVersion>FA(2)</SchemaVersion></KSeFCardIndexView>
  <KSeFCardIndexView><Guid>1a2b3c4d-0000-4000-8000-000000000002</Guid><IssueDateKSeF>2026-11-05T00:00:00</IssueDateKSeF>
    <DocumentNumberKSeF>7770004321-20261105-3D4E5F-02</DocumentNumberKSeF><StatusKSeF>Przyjęta</StatusKSeF>
    <InvoiceBoundType>Zakup</InvoiceBoundType><SchemaVersion>FA(3)</SchemaVersion></KSeFCardIndexView>
  <SodCloudCardIndexView><IdDokumentu>5d0d0c00-0000-4000-8000-000000000001</IdDokumentu></SodCloudCardIndexView>
  <SodCloudCardIndexView><IdDokumentu>5d0d0c00-0000-4000-8000-000000000002</IdDokumentu></SodCloudCardIndexView>
</Firma>";

    /// <summary>
    /// Id of the second KSeF row; several tests save row 2 and then expect this id back.
    /// </summary>
    private static readonly Guid SecondInvoice = new Guid("1a2b3c4d-0000-4000-8000-000000000002");

    /// <summary>
    /// Order matters here: the company must be current before Shell is constructed and started, and
    /// commands run only after Start. Output goes to TextWriter.Null, so checks use container
    /// services instead of shell text.
    /// </summary>
    private static Shell Start(string productLine, string commands)
    {
      var data = new System.Data.DataSet("Firma");
      data.ReadXml(new StringReader(Company), System.Data.XmlReadMode.InferTypedSchema);
      CompanyDatabase.Current = new CompanyDatabase(data);
      var shell = new Shell(new Settings { ProductLine = productLine }, TextWriter.Null);
      shell.Start();
      shell.Run(new StringReader(commands));
      return shell;
    }

    private static T Get<T>(Shell shell)
    {
      return shell.Container.Resolve<T>();
    }

    private static string[] Messages(Shell shell)
    {
      // The cast assumes the container registers ShowMessageService for IShowMessage; any other
      // implementation makes it throw InvalidCastException.
      return ((ShowMessageService)Get<IShowMessage>(shell)).Messages.ToArray();
    }

    [Theory]
    [InlineData("TALSAZO", false)]
    [InlineData("FKF", true)]
    public void KsefListIsWiredWithXmlImportOnlyUnderFkf(string productLine, bool xmlImport)
    {
      var shell = Start(productLine, "logon ADAM\n");

      // Only plugins bound to the KSeF list DTO are kept, so the Import check below ignores
      // plugins of other lists.
      var plugins = CardIndexCommandPlugins.Of(shell.Container).Plugins.Where(p => p.DtoType.Name == "KSeFCardIndexDTO").ToList();
      Assert.Contains(plugins, p => p.CommandText == "Zapisz do bufora" && p.Command != null);
      // Two rows, matching the two KSeF elements in Company.
      Assert.Equal(2, Get<ICardIndexQueryableSource<Lorvomex.Business.Cloud.Interfaces.DTO.KSeFCardIndexDTO>>(shell).Query.Cast<object>().Count());
      var menu = Get<CardIndexMenuOperationsRegister>(shell).GetMenuOperations("Dokumenty importowane").Select(o => o.Name).ToList();
      Assert.Contains("Eksport~/!Eksport do Excela", menu);
      // XML import appears under FKF and is absent under TALSAZO, both as a menu item and as a
      // list plugin.
      Assert.Equal(xmlImport, menu.Contains("Import~/!Import z XML"));
      Assert.Equal(xmlImport, plugins.Any(p => p.CommandText == "Import"));
    }

    [Fact]
    public void SaveToBufferSendsSelectedRowsToTheImportAndClearsSelection()
    {
      // The first run names no row and stores nothing, without any message. The second run saves
      // only row 2, so the archive ends with a single invoice.
      var shell = Start("TALSAZO", "logon ADAM\nrun Zapisz do bufora\nrun Zapisz do bufora 2\n");

      var invoice = Get<LorvomexCloudArchive>(shell).Invoices.Values.Single();
      Assert.Equal(SecondInvoice, invoice.Id);
      Assert.Equal("7770004321-20261105-3D4E5F-02", invoice.KsefNumber);
      Assert.Equal(new DateTime(2026, 11, 5), invoice.KsefDate);
      Assert.Equal("FA(3)", invoice.SchemaVersion);
      Assert.Empty(Messages(shell));
    }

    [Fact]
    public void SaveToBufferReportsARowItCannotReadWithTheModuleResources()
    {
      var shell = Start("TALSAZO", "logon ADAM\n");
      var command = CardIndexCommandPlugins.Of(shell.Container).Plugins.Single(p => p.CommandText == "Zapisz do bufora").Command;
      // A grid whose only row is a plain string, which the save command cannot read as a KSeF row.
      var grid = new CardIndexControl(() => new object[] { "nie wiersz KSeF" });
      grid.SelectAll();

      // Execute still reports true. The failure shows only as an error message built from the
      // module resources, and nothing reaches the archive.
      Assert.True(Get<ShellNavigator>(shell).Execute(command, new CardIndexCommandParam(grid)));

      Assert.StartsWith("Błąd [Zapis faktury do bufora]: Wystąpił błąd podczas zapisu faktury do bufora.", Messages(shell).Single());
      Assert.Empty(Get<LorvomexCloudArchive>(shell).Invoices);
    }

    [Theory]
    [InlineData("TALSAZO", true)]
    [InlineData("FKF", false)]
    public void SodListOpensOnlyUnderTalsazoForALoggedOnLinkedCompany(string productLine, bool opens)
    {
      // The first open comes before logon and must not open anything. Only the second open, after
      // logon, may open the SOD view, and only under TALSAZO.
      var shell = Start(productLine, "open Dokumenty importowane/SOD\nlogon ADAM\nopen Dokumenty importowane/SOD\n");

      Assert.Equal(opens ? new[] { "Dokumenty SOD" } : new string[0], Get<ShellNavigator>(shell).OpenedViews.Select(v => v.Title));
    }

    [Fact]
    public void SodDownloadTakesExactlyOneDocument()
    {
      // Running with no row and running with two rows each give a warning and download nothing;
      // the command accepts exactly one selected document.
      var shell = Start("TALSAZO", "logon ADAM\nrun Pobierz z Sod\nrun Pobierz z Sod 1 2\n");

      Assert.Equal(new[]
      {
        "Ostrzeżenie: Nie wybrano żadnego dokumentu",
        "Ostrzeżenie: Nie można wykonać operacji dla wielu dokumentów. Proszę zaznaczyć tylko jeden dokument"
      }, Messages(shell));
      Assert.Empty(Get<LorvomexCloudArchive>(shell).SodDocuments);
    }

    [Fact]
    public void CompanyLinkChangeRefreshesNavigationOnlyWhenTheLinkChanges()
    {
      // Setting the link to the id it already has triggers no refresh.
      var shell = Start("TALSAZO", "logon ADAM\narchcompany c0ffee00-0000-4000-8000-000000000009\n");
      var navigator = Get<ShellNavigator>(shell);
      Assert.Equal(0, navigator.Refreshes);

      // Clearing the link brings the refresh count to 2 and leaves no navigation item visible.
      shell.Run(new StringReader("archcompany\n"));
      Assert.Equal(2, navigator.Refreshes);
      Assert.Empty(navigator.VisibleAfterRefresh);

      // A new id, then logoff, then clearing the link again brings the total to 4. After the last
      // refresh only the SOD item is visible.
      shell.Run(new StringReader("archcompany 11111111-2222-3333-4444-555555555555\nlogoff\narchcompany\n"));
      Assert.Equal(4, navigator.Refreshes);
      Assert.Equal(new[] { "Dokumenty importowane/SOD" }, navigator.VisibleAfterRefresh);
    }

    [Fact]
    public void InvoicePdfIsDownloadedToATempFileBeforeOpening()
    {
      // The expected temp file is named after the invoice id. Deleting it first keeps a file left
      // by an earlier run from passing the checks; File.Delete does not throw when the file is
      // missing.
      var file = Path.Combine(Path.GetTempPath(), SecondInvoice + ".pdf");
      File.Delete(file);

      var shell = Start("TALSAZO", "logon ADAM\npdf " + SecondInvoice + "\n");
      // Before the invoice is in the buffer, the preview fails with a dialog and writes no file.
      Assert.False(File.Exists(file));
      Assert.Contains("Nie udało się wyświetlić podglądu dokumentu", ((DynamicDialogProvider)Get<IDynamicDialogProvider>(shell)).Shown.Single());

      shell.Run(new StringReader("run Zapisz do bufora 2\npdf " + SecondInvoice + "\n"));
      // After row 2 is saved, the file holds a text description built from that row's number,
      // date, status and schema.
      Assert.Equal("Faktura KSeF 7770004321-20261105-3D4E5F-02 z 2026-11-05, status Przyjęta, schemat FA(3)", File.ReadAllText(file));
    }

    [Fact]
    public void LogOffDropsTheCachedListRows()
    {
      var shell = Start("TALSAZO", "logon ADAM\n");
      var before = Get<IKSeFCardIndexRepository>(shell);
      Assert.Equal(2, before.GetRows().Count);
      // Removing a row from the shared table does not change which repository instance the
      // container returns while the session lasts.
      CompanyDatabase.Current.Table("KSeFCardIndexView").Rows.RemoveAt(0);

      Assert.Same(before, Get<IKSeFCardIndexRepository>(shell));
      // Logging off and on again yields a repository that reads the table afresh, so it sees one
      // row.
      shell.Run(new StringReader("logoff\nlogon ADAM\n"));

      Assert.Single(Get<IKSeFCardIndexRepository>(shell).GetRows());
    }
  }
}
