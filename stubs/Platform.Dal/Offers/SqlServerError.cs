// Stand-in for the error SQL Server reports when a statement breaks a constraint of the company database (e.g. 2601: a
// duplicate key in a unique index). The in-memory tables check the constraint themselves and report it as the server
// would: a System.Data.SqlClient.SqlException with that number (its constructors are internal, so it is built by reflection).
namespace PrilaDex.Handel.Dal
{
  using System;
  using System.Data.SqlClient;
  using System.Linq;
  using System.Reflection;

  public static partial class SqlServerError
  {
    public static SqlException Create(int number, string message)
    {
      const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
      var errorCtor = typeof(SqlError).GetConstructors(flags).OrderByDescending(x => x.GetParameters().Length).First();
      var error = errorCtor.Invoke(errorCtor.GetParameters().Select(p => p.Name == "infoNumber" ? number
        : p.ParameterType == typeof(string) ? (p.Name == "errorMessage" ? message : string.Empty)
        : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray());
      var errors = (SqlErrorCollection)typeof(SqlErrorCollection).GetConstructors(flags).First().Invoke(null);
      typeof(SqlErrorCollection).GetMethod("Add", flags).Invoke(errors, new[] { error });
      var create = typeof(SqlException).GetMethods(BindingFlags.NonPublic | BindingFlags.Static)
        .Where(x => x.Name == "CreateException").OrderBy(x => x.GetParameters().Length).First();
      return (SqlException)create.Invoke(null, create.GetParameters().Select(p => p.ParameterType == typeof(SqlErrorCollection) ? errors
        : p.ParameterType == typeof(string) ? (object)string.Empty : null).ToArray());
    }
  }
}
