// Stand-in for the platform's module licence check (the licence manager that tells whether a module and its operations are
// licensed for the company). No licence is ever granted here: every answer is no, so permission checks resting on it refuse.
namespace PrilaDex.Common.Licencing
{
  public partial interface IModuleLicence
  {
    bool IsModuleGranted(string module);

    bool IsOperationGranted(string module, string operation);
  }

  public partial class ModuleLicence : IModuleLicence
  {
    public bool IsModuleGranted(string module)
    {
      return false;
    }

    public bool IsOperationGranted(string module, string operation)
    {
      return false;
    }
  }
}
