/*
 * Answers CRM permission questions from the module licence, always requiring the CM module grant
 * first.
 */
using Contacts.Interfaces.ApplicationServices;
using PrilaDex.Common.Licencing;

namespace Contacts.ApplicationLayer.ApplicationServices
{
    /// <summary>
    /// Uprawnienia do operacji modułu CRM. Operacje modułu są dostępne tylko z licencją modułu Contact Manager.
    /// </summary>
    public class ModulePermissionManager : IModulePermissionManager
    {
        /// <summary>
        /// Module code passed to every licence check in this class.
        /// </summary>
        public const string ContactManagerModule = "CM";

        private readonly IModuleLicence _moduleLicence;

        public ModulePermissionManager(IModuleLicence moduleLicence)
        {
            _moduleLicence = moduleLicence;
        }

        public bool HasOperationPermission(string operation)
        {
            // Thanks to the short-circuit, the operation is asked about only when the module
            // itself is granted.
            return HasModulePermission() && _moduleLicence.IsOperationGranted(ContactManagerModule, operation);
        }

        public bool HasModulePermission()
        {
            return _moduleLicence.IsModuleGranted(ContactManagerModule);
        }

        public bool HasOffice365IntegrationPerrmision()
        {
            // Office 365 integration needs both the CM grant and a separate Office365 module
            // grant.
            return HasModulePermission() && _moduleLicence.IsModuleGranted("Office365");
        }
    }
}
