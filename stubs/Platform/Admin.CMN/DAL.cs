// Stand-in for the Forte platform's DAL request form with result-set modifiers (Lorvomex.Common.DAL: ResultSetModifiers,
// the 7-argument CDALRequest), as the CMN module builds its local commands.
namespace Lorvomex.Common.DAL
{
  using System;
  using System.Data;

  [Flags]
  public enum ResultSetModifiers
  {
    None = 0
  }

  public partial class CDALRequest
  {
    public CDALRequest(string commandName, DataTable table, CResultColumn[] resultColumns, IJoinCriteria[] joins, CCondition[] conditions,
                       DALParameter[] parameters, ResultSetModifiers modifiers)
      : this(commandName, table, resultColumns, joins, conditions, null, null, null)
    {
      Parameters.AddRange(parameters ?? new DALParameter[0]);
      Modifiers = modifiers;
    }

    public ResultSetModifiers Modifiers { get; }
  }
}
