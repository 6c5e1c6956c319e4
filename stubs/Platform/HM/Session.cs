// Stand-in for the Forte shell's log-on service and company database manager (PrilaDex.Users.Interfaces.*,
// PrilaDex.Database.Interfaces): the events the modules subscribe to, raised when the start logs a user on or off
// or closes the company database.
namespace PrilaDex.Users.Interfaces.DTO
{
  using System.ComponentModel;

  public partial class LoggingCancelEventArgs : CancelEventArgs
  {
    public LoggingCancelEventArgs(string login)
    {
      Login = login;
    }

    public string Login { get; }
  }
}

namespace PrilaDex.Users.Interfaces.Services
{
  using System;
  using Lorvomex.Common.Defs;
  using PrilaDex.Users.Interfaces.DTO;

  public partial interface ILoginService
  {
    event EventHandler<LoggingCancelEventArgs> UserLoggingOn;

    event EventHandler UserLoggedOff;
  }

  /// <summary>Logowanie użytkownika: najpierw zdarzenie UserLoggingOn (może przerwać), potem użytkownik jest zalogowany.</summary>
  public partial class LoginService : ILoginService
  {
    public event EventHandler<LoggingCancelEventArgs> UserLoggingOn;

    public event EventHandler UserLoggedOff;

    public string LoggedUserLogin { get; private set; }

    public IResult LogOn(string login)
    {
      var res = new CResult("Logowanie użytkownika " + login);
      try
      {
        var args = new LoggingCancelEventArgs(login);
        UserLoggingOn?.Invoke(this, args);
        if (args.Cancel)
        {
          res.Add(new SCTException("Logowanie użytkownika {0} zostało przerwane.", login));
          return res;
        }

        LoggedUserLogin = login;
        CurrentUser = ReadUser(login);
        UserLoggedOn?.Invoke(this, EventArgs.Empty);
      }
      catch (Exception ex)
      {
        res.Add(ex);
      }

      return res;
    }

    public IResult LogOff()
    {
      var res = new CResult(("Wylogowanie użytkownika " + LoggedUserLogin).Trim());
      if (LoggedUserLogin == null)
      {
        res.Add(new SCTException("Żaden użytkownik nie jest zalogowany."));
        return res;
      }

      LoggedUserLogin = null;
      CurrentUser = null;
      try
      {
        UserLoggedOff?.Invoke(this, EventArgs.Empty);
      }
      catch (Exception ex)
      {
        res.Add(ex);
      }

      return res;
    }
  }
}

namespace PrilaDex.Database.Interfaces
{
  using System;

  public partial class DatabaseEventArgs : EventArgs
  {
    public DatabaseEventArgs(string databaseName)
    {
      DatabaseName = databaseName;
    }

    public string DatabaseName { get; }
  }

  public partial interface IDatabaseManager
  {
    bool DatabaseProcessing { get; }

    event EventHandler<DatabaseEventArgs> DatabaseClosed;
  }

  /// <summary>Otwarta baza firmy; DatabaseProcessing jest ustawione na czas operacji na bazie (instalacja, konwersja).</summary>
  public partial class DatabaseManager : IDatabaseManager
  {
    public event EventHandler<DatabaseEventArgs> DatabaseClosed;

    public bool DatabaseProcessing { get; set; }

    public void CloseDatabase(string databaseName)
    {
      DatabaseClosed?.Invoke(this, new DatabaseEventArgs(databaseName));
    }
  }
}
