// Stand-in for the platform's message boxes (PrilaDex.Common.Interfaces.IShowMessage): the host shows them in WPF; here the
// messages are written to the host's output and kept, and a question gets the answer the host (or a test) set as the
// user's next answer.
namespace PrilaDex.Common.Interfaces
{
  using System.Collections.Generic;
  using System.IO;

  public enum MessageResult
  {
    None,
    Yes,
    No,
    Cancel
  }

  public partial interface IShowMessage
  {
    void ShowError(string message, string caption = null);

    void ShowWarning(string message, string caption = null);

    void ShowMessage(string message, string caption = null);

    MessageResult ShowQuestion(string message, string caption = null);
  }

  public partial class ShowMessageService : IShowMessage
  {
    private readonly TextWriter output;

    public ShowMessageService(TextWriter output)
    {
      this.output = output;
    }

    /// <summary>Komunikaty pokazane użytkownikowi: rodzaj, tytuł, treść.</summary>
    public List<string> Messages { get; } = new List<string>();

    /// <summary>Odpowiedź użytkownika na kolejne pytanie.</summary>
    public MessageResult NextAnswer { get; set; } = MessageResult.Yes;

    public void ShowError(string message, string caption = null)
    {
      Show("Błąd", caption, message);
    }

    public void ShowWarning(string message, string caption = null)
    {
      Show("Ostrzeżenie", caption, message);
    }

    public void ShowMessage(string message, string caption = null)
    {
      Show("Komunikat", caption, message);
    }

    public MessageResult ShowQuestion(string message, string caption = null)
    {
      Show("Pytanie", caption, message);
      output?.WriteLine("  odpowiedź: " + NextAnswer);
      // Returns the preset answer at once, where a WPF message box waits for the user's click.
      return NextAnswer;
    }

    private void Show(string kind, string caption, string message)
    {
      var text = kind + (string.IsNullOrEmpty(caption) ? string.Empty : " [" + caption + "]") + ": " + message;
      Messages.Add(text);
      output?.WriteLine("  " + text);
    }
  }
}
