// Stand-in for the Forte platform's users API (PrilaDex.Users.Interfaces): the logged-on user, the log-on service and the
// permissions manager. Only the members the business layer calls; the host (or a test) hands in the implementations.
namespace PrilaDex.Users.Interfaces.DTO
{
    /// <summary>
    /// Użytkownik programu.
    /// </summary>
    public partial class User
    {
    }
}

namespace PrilaDex.Users.Interfaces.Services
{
    using PrilaDex.Users.Interfaces.DTO;

    /// <summary>
    /// Usługa logowania: zalogowany użytkownik.
    /// </summary>
    public partial interface ILoginService
    {
        User CurrentUser { get; }
    }

    /// <summary>
    /// Menedżer uprawnień: czy użytkownik ma prawo do operacji (opisy operacji w postaci "{'Lorvomex':'0','LorvomexERP':'TALSAZO2110'}").
    /// </summary>
    public partial interface IPermissionsManager
    {
        bool VerifyAccess(User user, string[] operations);
    }
}
