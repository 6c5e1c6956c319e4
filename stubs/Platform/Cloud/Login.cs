// Stand-in for the Forte platform's log-on service (PrilaDex.Users.Interfaces.Services.ILoginService): whether a user is
// logged on, and the log-on event the cloud modules subscribe to (raised by LoginService.LogOn, stubs/Platform/HM/Session.cs).
namespace PrilaDex.Users.Interfaces.Services
{
  using System;

  public partial interface ILoginService
  {
    event EventHandler UserLoggedOn;

    bool IsUserLoggedOn();
  }

  public partial class LoginService : ILoginService
  {
    public event EventHandler UserLoggedOn;

    public bool IsUserLoggedOn()
    {
      return LoggedUserLogin != null;
    }
  }
}
