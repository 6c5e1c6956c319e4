// Stand-in for the Forte platform's result type (Lorvomex.Common.Defs: IResult, CResult, SCTException, SCTWarning, SCTUtility):
// a named operation result that collects errors and warnings, as the modules' code uses it.
namespace Lorvomex.Common.Defs
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Runtime.Serialization;

  public delegate IResult ResultEventHandler<T>(object sender, T args);

  public interface IResult
  {
    string Name { get; }

    bool Success { get; }

    bool Error { get; }

    IList<Exception> Errors { get; }

    IList<SCTWarning> Warnings { get; }

    IResult Add(Exception exception);

    IResult Check(IResult result);
  }

  [Serializable]
  public class SCTException : Exception
  {
    public SCTException()
    {
    }

    public SCTException(string message) : base(message)
    {
    }

    public SCTException(string format, params object[] args) : base(string.Format(format, args))
    {
    }

    protected SCTException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }
  }

  public class SCTWarning
  {
    public SCTWarning(string message)
    {
      Message = message;
    }

    public string Message { get; }

    public override string ToString()
    {
      return Message;
    }
  }

  public partial class CResult : IResult
  {
    private readonly List<Exception> errors = new List<Exception>();
    private readonly List<SCTWarning> warnings = new List<SCTWarning>();

    public CResult() : this(string.Empty)
    {
    }

    public CResult(string name)
    {
      Name = name;
    }

    public CResult(IResult result) : this(result?.Name)
    {
      Add(result);
    }

    public string Name { get; }

    public bool Success => errors.Count == 0;

    public bool Error => !Success;

    public IList<Exception> Errors => errors;

    public IList<SCTWarning> Warnings => warnings;

    public static implicit operator bool(CResult result)
    {
      return result != null && result.Success;
    }

    public static CResult New(string name)
    {
      return new CResult(name);
    }

    public static void Verify(IResult result)
    {
      if (result != null && result.Error)
      {
        throw new SCTException(Describe(result));
      }
    }

    public static string Describe(IResult result)
    {
      var errorsText = string.Join("; ", result.Errors.Select(e => e.Message));
      return string.IsNullOrEmpty(result.Name) ? errorsText : result.Name + ": " + errorsText;
    }

    IResult IResult.Add(Exception exception)
    {
      return Add(exception);
    }

    IResult IResult.Check(IResult result)
    {
      return Check(result);
    }

    public CResult Add(Exception exception)
    {
      if (exception != null)
      {
        errors.Add(exception);
      }

      return this;
    }

    public CResult Add(SCTWarning warning)
    {
      warnings.Add(warning);
      return this;
    }

    /// <summary>Dołącza błędy i ostrzeżenia wyniku częściowego; zwraca ten wynik.</summary>
    public CResult Add(IResult result)
    {
      if (result != null && !ReferenceEquals(result, this))
      {
        errors.AddRange(result.Errors);
        warnings.AddRange(result.Warnings);
      }

      return this;
    }

    /// <summary>Dołącza wynik częściowy i zwraca jego własną ocenę (true, gdy się udał).</summary>
    public CResult Check(IResult result)
    {
      Add(result);
      return result as CResult ?? new CResult(result);
    }

    public CResult CheckAndVerify(IResult result)
    {
      var checkedResult = Check(result);
      Verify(result);
      return checkedResult;
    }

    public CResult AddAndVerify(IResult result)
    {
      Add(result);
      Verify(result);
      return this;
    }

    public override string ToString()
    {
      return Success ? Name + ": OK" : Describe(this);
    }
  }

  public static partial class SCTUtility
  {
    public static void Verify(IResult result)
    {
      CResult.Verify(result);
    }
  }
}
