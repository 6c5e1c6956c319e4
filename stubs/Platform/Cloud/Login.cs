// Stand-in for the Forte platform's log-on service (PrilaDex.Users.Interfaces.Services.ILoginService): who is logged on,
// and the log-on / log-off events the modules subscribe to.
namespace PrilaDex.Users.Interfaces.Services
{
  using System;

  public partial interface ILoginService
  {
    event EventHandler UserLoggedOn;

    event EventHandler UserLoggedOff;

    bool IsUserLoggedOn();
  }

  public partial class LoginService : ILoginService
  {
    public event EventHandler UserLoggedOn;

    public event EventHandler UserLoggedOff;

    public string CurrentUserName { get; private set; }

    public bool IsUserLoggedOn()
    {
      return CurrentUserName != null;
    }

    public void LogOn(string userName)
    {
      if (IsUserLoggedOn())
      {
        LogOff();
      }

      CurrentUserName = userName;
      UserLoggedOn?.Invoke(this, EventArgs.Empty);
    }

    public void LogOff()
    {
      if (!IsUserLoggedOn())
      {
        return;
      }

      CurrentUserName = null;
      UserLoggedOff?.Invoke(this, EventArgs.Empty);
    }
  }
}
