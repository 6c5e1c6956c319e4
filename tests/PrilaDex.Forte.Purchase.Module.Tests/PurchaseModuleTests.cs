/*
 * Drives the purchase module through a Shell started on the Firma.xml company, whose documents
 * belong to two users. It checks which list items, columns, side bars, menu entries and commands
 * the module offers and which it refuses. The constructor loads the company, starts the shell and
 * logs on anna, so each test begins as that user. Commands are fed as text through Run. Results
 * are read from the shell log, the recorded warnings, and the navigators and helpers resolved from
 * the container.
 */
namespace PrilaDex.Forte.Purchase.Module.Tests
{
  using System.IO;
  using System.Linq;
  using global::Forte.Start;
  using Lorvomex.Common.Company;
  using PrilaDex.App.Interfaces;
  using PrilaDex.Common.Controls;
  using PrilaDex.Common.Interfaces;
  using PrilaDex.Common.Interfaces.CardIndex;
  using PrilaDex.Common.Module.Helpers;
  using PrilaDex.Forte.Handel.Purchase.Interfaces.DTO;
  using PrilaDex.Handel.ApplicationLayer.Services;
  using PrilaDex.Handel.Interfaces.Commands.Purchase;
  using PrilaDex.Handel.Interfaces.TalsazoInterop;
  using PrilaDex.Navigation.Interfaces;
  using Unity;
  using Xunit;

  /// <summary>Moduł zakupu tak, jak go ładuje start, na firmie z Firma.xml (dokumenty dwóch użytkowników).</summary>
  public class PurchaseModuleTests
  {
    /// <summary>
    /// Shell log; tests search it for the texts the shell writes for hidden items and refused
    /// commands.
    /// </summary>
    private readonly StringWriter output = new StringWriter();
    private readonly Shell shell;

    /// <summary>
    /// xUnit runs this constructor for each test and Firma.xml is loaded again, so edits to company
    /// tables do not carry over between tests.
    /// </summary>
    public PurchaseModuleTests()
    {
      CompanyDatabase.Current = CompanyDatabase.Load("Firma.xml");
      shell = new Shell(new Settings(), output);
      shell.Start();
      Run("logon anna");
    }

    [Fact]
    public void PurchaseListNavigationItemIsHiddenWhileTheLicenceGrantsNothing()
    {
      Run("nav", "open Dokumenty/Zakup");

      // The item is listed as hidden, and opening it is refused.
      Assert.Contains("Dokumenty/Zakup (PurchaseNavigationElement, 29) - ukryta", output.ToString());
      Assert.Contains("Pozycja Dokumenty/Zakup jest niedostępna.", output.ToString());
    }

    [Fact]
    public void PurchaseListSourceReturnsOnlyTheCurrentUsersDocuments()
    {
      // anna owns documents 1 and 3; after logging on as piotr, the same source returns 2 and 4.
      Assert.Equal(new[] { 1, 3 }, PurchaseIds());

      Run("logon piotr");

      Assert.Equal(new[] { 2, 4 }, PurchaseIds());
    }

    [Fact]
    public void KsefColumnsAreShownOnlyWithTheKsefIntegration()
    {
      Assert.DoesNotContain(PurchaseSource().ColumnsDescriptions, c => c.HeaderText.Contains("KSeF"));
      // The UserId column exists but is hidden.
      Assert.False(PurchaseSource().ColumnsDescriptions.Single(c => c.FieldName == "UserId").IsVisible);

      // Turning on the IntegracjaKSeF setting in the company table is enough for a source resolved
      // later to add the KSeF columns.
      CompanyDatabase.Current.Table("KonfiguracjaFirmy").Select("Klucz = 'IntegracjaKSeF'")[0]["Wartosc"] = "true";

      Assert.Contains(PurchaseSource().ColumnsDescriptions, c => c.HeaderText == "Numer KSeF");
    }

    [Fact]
    public void PositionsSourceGivesAllUsersPositionsAsPositionRows()
    {
      var positions = shell.Container.Resolve<ICardIndexQueryableSource<PurchasePositionsCardIndexDTO>>().Query.Cast<PurchasePositionsCardIndexDTO>();
      // Positions are not filtered by user: there are three rows, with Super values 1, 1 and 2.
      Assert.Equal(new[] { 1, 1, 2 }, positions.Select(r => r.Super));
    }

    [Fact]
    public void SideBarsAreRegisteredAndTheirKindOperationsAreRefused()
    {
      // Both kind commands are refused, and nothing is opened.
      Run("run PurchaseCardIndexDTO.DK.NowyRodzaj", "run PurchaseCardIndexDTO.XT.NoweOkno");

      // The purchase list has three side bars in this order; the positions list has only the
      // filter bar.
      Assert.Equal(new[] { "Filtry", "DK", "XT" }, shell.Container.ResolveAll<ICardIndexPlugin<PurchaseCardIndexDTO>>()
        .Cast<CardIndexSideBar<PurchaseCardIndexDTO>>().Select(p => p.Caption));
      Assert.Equal(new[] { "Filtry" }, shell.Container.ResolveAll<ICardIndexPlugin<PurchasePositionsCardIndexDTO>>()
        .Cast<CardIndexSideBar<PurchasePositionsCardIndexDTO>>().Select(p => p.Caption));
      Assert.Contains("Polecenie PurchaseCardIndexDTO.DK.NowyRodzaj jest niedostępne.", output.ToString());
      Assert.Contains("Polecenie PurchaseCardIndexDTO.XT.NoweOkno jest niedostępne.", output.ToString());
      Assert.Empty(((TalsazoNavigator)shell.Container.Resolve<ITalsazoNavigator>()).Opened);
    }

    [Fact]
    public void NewMenuListsTheActivePurchaseTypesAndRefusesThemWithoutTheRight()
    {
      var operations = shell.Container.Resolve<ICardIndexMenuOperationsRegister>().GetMenuOperations("Zakup");
      // Only entries with the Nowy~/! prefix and a command are counted, which leaves the two
      // active purchase types.
      Assert.Equal(new[] { "Nowy~/!Faktura zakupu (FZ)", "Nowy~/!Przyjęcie zewnętrzne (PZ)" },
        operations.Where(o => o.Name.StartsWith("Nowy~/!") && o.Command != null).Select(o => o.Name));

      var invoice = operations.First(o => o.Name == "Nowy~/!Faktura zakupu (FZ)");
      // Executing the entry as anna only warns about the missing right; no new document is opened.
      invoice.Command.Execute(new CardIndexOperationCommandParam(invoice));

      Assert.Equal(new[] { "Użytkownik 'anna' nie ma prawa do wystawiania dokumentów zakupu." }, Warnings());
      Assert.Empty(shell.Container.Resolve<NewDocumentHelper>().Opened);
    }

    [Fact]
    public void DocumentCommandsAnswerThroughThePermissionsAndOpenHandelForms()
    {
      Run("run ViewPurchaseDocumentFromPositionCardIndex 11");
      // The forms navigator opens the purchase document through the Talsazo navigator; the sales
      // document opened next does not appear there.
      shell.Container.Resolve<ICardIndexFormsNavigator>().OpenForm(new OpenEditFormArgs("Dokument zakupu", FormState.Edit, new object[] { 4 }));
      shell.Container.Resolve<ICardIndexFormsNavigator>().OpenForm(new OpenEditFormArgs("Dokument sprzedaży", FormState.Edit, new object[] { 5 }));

      // The run command on position 11 is refused with a warning.
      Assert.Equal(new[] { "Użytkownik 'anna' nie ma prawa przeglądania danych dokumentów zakupu." }, Warnings());
      Assert.Equal(new[] { "Dokument zakupu 4" }, ((TalsazoNavigator)shell.Container.Resolve<ITalsazoNavigator>()).Opened);
    }

    [Fact]
    public void GridUtilitiesWorkOnTheGridThatSentTheCommand()
    {
      // The grid reads its rows from the purchase source, so it holds anna's documents.
      var grid = new CardIndexControl(() => PurchaseSource().Query);
      grid.Select(new[] { 2 });
      var navigator = shell.Container.Resolve<ShellNavigator>();

      // Commands act on the grid passed to Execute; reversing the selection leaves only document 1
      // selected.
      navigator.Execute(PurchaseUICommands.ReverseSelection, null, grid);
      Assert.Equal(new[] { 1 }, grid.SelectedRows.Cast<PurchaseCardIndexDTO>().Select(r => r.Id));
      navigator.Execute(PurchaseUICommands.SelectAll, null, grid);
      navigator.Execute(PurchaseUICommands.CopyToClipboard, null, grid);
      // Copy writes each selected row as tab-separated fields ended by CRLF; the PZ row has an
      // empty last field.
      Assert.Equal("1\tFZ 1/2026\tHurtownia Alfa\t1230.00\t1\t5260250274-20260105-0A1B2C-01\r\n3\tPZ 1/2026\tHurtownia Alfa\t400.50\t1\t",
        System.Windows.Clipboard.GetText());
    }

    [Fact]
    public void StartRunsListCommandsOnlyOnTheOpenedList()
    {
      // All four commands target a list that is not open, so each is refused without running.
      Run("run PurchaseUICommands.ReverseSelection", "run Kopiuj do schowka 1", "run Zakup:Nowy~/!Faktura zakupu (FZ)",
        "run PurchaseDocumentAttribution 3");

      Assert.Contains("Kartoteka PurchaseCardIndexView nie jest otwarta.", output.ToString());
      Assert.DoesNotContain("wykonane", output.ToString());
      // Nothing was copied, so no document number appears in the log.
      Assert.DoesNotContain("FZ 1/2026", output.ToString());
      Assert.Empty(shell.Container.Resolve<NewDocumentHelper>().Opened);
      Assert.Empty(((TalsazoNavigator)shell.Container.Resolve<ITalsazoNavigator>()).Opened);
    }

    private ICardIndexQueryableSource<PurchaseCardIndexDTO> PurchaseSource()
    {
      return shell.Container.Resolve<ICardIndexQueryableSource<PurchaseCardIndexDTO>>();
    }

    /// <summary>Ostrzeżenia pokazane użytkownikowi (treść bez rodzaju komunikatu).</summary>
    private string[] Warnings()
    {
      return ((ShowMessageService)shell.Container.Resolve<IShowMessage>()).Messages.Where(m => m.StartsWith("Ostrzeżenie: "))
        .Select(m => m.Substring("Ostrzeżenie: ".Length)).ToArray();
    }

    private int[] PurchaseIds()
    {
      // Ids in the order the source returns them; the assertions depend on that order.
      return PurchaseSource().Query.Cast<PurchaseCardIndexDTO>().Select(r => r.Id).ToArray();
    }

    private void Run(params string[] commands)
    {
      // Commands are joined with newlines, so each one is a separate line of shell input.
      shell.Run(new StringReader(string.Join("\n", commands)));
    }
  }
}
