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
  using PrilaDex.Users.Interfaces.DTO;

  public partial class LoginService : ILoginService
  {
    public User CurrentUser { get; private set; }

    public void LogOn(User user)
    {
      CurrentUser = user;
    }

    public void LogOff()
    {
      CurrentUser = null;
    }
  }
}
