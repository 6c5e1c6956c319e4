// Stand-in for the platform's message boxes (PrilaDex.Common.Interfaces.IShowMessage), the question form the calendar's
// contractor activities call: a question with the owner window as third argument (the host places the box over it).
namespace PrilaDex.Common.Interfaces
{
  public partial interface IShowMessage
  {
    MessageResult ShowQuestion(string message, string caption, object owner);
  }

  public partial class ShowMessageService
  {
    public MessageResult ShowQuestion(string message, string caption, object owner)
    {
      return ShowQuestion(message, caption);
    }
  }
}
