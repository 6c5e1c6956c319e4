// Stand-in for the platform's log-on service (implements PrilaDex.Users.Interfaces.Services.ILoginService): the user the
// host logged on, with the user's id and login that the CRM reads.
namespace PrilaDex.Users.Interfaces.DTO
{
  public partial class User
  {
    public int Id { get; set; }

    public string Login { get; set; }
  }
}

namespace PrilaDex.Users.Interfaces.Services
{
  using Lorvomex.Common.Defs;
  using PrilaDex.Users.Interfaces.DTO;

  public partial class LoginService : ILoginService
  {
    public User CurrentUser { get; private set; }

    /// <summary>Logowanie użytkownika o znanym identyfikatorze (CRM czyta Id i Login zalogowanego).</summary>
    public IResult LogOn(User user)
    {
      var res = LogOn(user.Login);
      if (res.Success)
      {
        CurrentUser = user;
      }

      return res;
    }
  }
}
