// Stand-in for the Forte platform's licence manager (Lorvomex.Common.Licencing: FLicencing, CLicenceRegistration,
// ILicence, CLicenceDecorate). It ALWAYS refuses: no licence, trial or functionality is ever granted. A module's
// registration is kept in the company database's table Licences with the refusal, the module's licence event is called
// with NoLicence, and its decorator is asked to describe "no licence" (null). Nothing here makes or reads a key.
namespace Lorvomex.Common.Licencing
{
  using System;
  using System.Collections.Generic;
  using Lorvomex.Common.Company;
  using Lorvomex.Common.Defs;

  public enum LicenceEventType
  {
    NoLicence
  }

  public enum UserVerificationType
  {
    DokumentRightType
  }

  public delegate IResult LicenceEventDelegate(string prefix, LicenceEventType eventType, IResult result);

  public partial interface ILicence
  {
    int UsersLimit { get; }

    DateTime TimeOut { get; }
  }

  public partial class CLicenceDecorate
  {
    public CLicenceDecorate(string moduleCode, string description)
    {
      ModuleCode = moduleCode;
      Description = description;
    }

    public string ModuleCode { get; }

    public string Description { get; }
  }

  public partial class CLicenceRegistration
  {
    public CLicenceRegistration(string prefix, CIdentifier moduleRight, LicenceEventDelegate licenceEvent,
                                UserVerificationType verification = UserVerificationType.DokumentRightType, bool optional = false)
    {
      Prefix = prefix;
      ModuleRight = moduleRight;
      LicenceEvent = licenceEvent;
      Verification = verification;
      Optional = optional;
    }

    public string Prefix { get; }

    public CIdentifier ModuleRight { get; }

    public LicenceEventDelegate LicenceEvent { get; }

    public UserVerificationType Verification { get; }

    public bool Optional { get; }
  }

  public static partial class FLicencing
  {
    public delegate CLicenceDecorate LicenceDecoratorDelegate(ILicence licence);

    private static readonly Dictionary<string, LicenceDecoratorDelegate> decorators = new Dictionary<string, LicenceDecoratorDelegate>();

    /// <summary>Prefiks wersji licencji: wersja główna i pierwsza cyfra wersji pośredniej (22.10 -> "221").</summary>
    public static string GetLicencePrefixVersion(Version version)
    {
      return version.Major.ToString() + (version.Minor / 10).ToString();
    }

    /// <summary>Rejestracja modułu licencjonowanego: licencja nie jest udzielana (odmowa zapisana w tabeli Licences).</summary>
    public static IResult RegisterLicence(CLicenceRegistration registration)
    {
      var result = new CResult("Rejestracja licencji " + registration.Prefix);
      var table = CompanyTables.Get("Licences", "Prefix", "ModuleRight", "Status");
      table.RemoveWhere(r => r.Str("Prefix") == registration.Prefix);
      var row = table.NewRow();
      row.Set("Prefix", registration.Prefix);
      row.Set("ModuleRight", registration.ModuleRight?.GuidId);
      row.Set("Status", "brak licencji");
      table.Rows.Add(row);
      var refusal = new CResult("Licencja " + registration.Prefix).Add(new SCTException("Brak licencji modułu {0}.", registration.Prefix));
      result.Add(registration.LicenceEvent?.Invoke(registration.Prefix, LicenceEventType.NoLicence, refusal));
      return result.Add(refusal);
    }

    public static IResult UnregisterLicencedModule(string prefix)
    {
      CompanyTables.Get("Licences", "Prefix", "ModuleRight", "Status").RemoveWhere(r => r.Str("Prefix") == prefix);
      return new CResult("Wyrejestrowanie licencji " + prefix);
    }

    /// <summary>Opis licencji modułu: dekorator dostaje null (brak licencji).</summary>
    public static IResult RegisterLicenceDecorator(string moduleCode, LicenceDecoratorDelegate decorator)
    {
      decorators[moduleCode] = decorator;
      var description = decorator(null);
      return new CResult("Opis licencji " + moduleCode + ": " + (string.IsNullOrEmpty(description?.Description) ? "brak licencji" : description.Description));
    }

    public static IResult UnregisterLicenceDecorator(string moduleCode)
    {
      decorators.Remove(moduleCode);
      return new CResult("Wyrejestrowanie opisu licencji " + moduleCode);
    }
  }
}
