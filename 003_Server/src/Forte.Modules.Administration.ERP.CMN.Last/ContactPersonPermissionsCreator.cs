/*
 * Registers the "Kontakty" element kind under a fixed GUID with two operations, access to every
 * user's contacts and export of the contact list, and moves permissions held under the same
 * shortcuts onto it. A caller runs InstallContactPersonEk first and passes the id it returns to
 * InstallContactPersonOperations. UpgradeOldContactOperations finds the roles and users that hold
 * the CMF1000 and CMF1030 operations and takes those operations away from them. It then strips a
 * legacy element kind, reinstalls the operations on the given kind and grants them back to the
 * same roles and users.
 */
using Lorvomex.Common.Defs;
using Lorvomex.Common.Essets;
using Lorvomex.Common.StructTree.Struct;
using Lorvomex.Common.Users;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Forte.Modules.Administration.ERP.CMN.Last {

    /// <summary>
    /// Klasa implementująca instalowanie uprawnień na kontaktach i ich operacje
    /// </summary>
	public static class ContactPersonPermissionsCreator {

        /// <summary>
        /// The same fixed GUID serves as the element kind's id and, as text, as its shortcut, so
        /// install and upgrade both work on the same record.
        /// </summary>
        private static readonly Guid ElementKindGuid = new Guid("{9FAE32F5-CBC9-4EA4-A76A-B1EA4987DCAD}");
        private static readonly Guid AllContactsPermissionGuid = new Guid("{13474AB8-8DF6-42E0-8CA8-CB7B1E63E5FD}");
        private static readonly Guid ExportContactsPermissionGuid = new Guid("{0689EE6D-AD96-4D91-A718-EAF463DF04AA}");

		public static IResult InstallContactPersonEk(out IIdentifier ekindId) {
            //Wyciągnięto do nowej metody aby onstalacja i upgrad mogły korzystać z tego samego kodu a nie używały swoich ID
            ekindId = null;
            var res = new CResult("InstallContactPersonEk");

            IElementKind ekind = null;
            // If creating the empty element kind fails, the method returns before anything is set,
            // so ekindId stays null.
            res.CheckAndVerify(FElementKind.NewElementKind(out ekind));
            if (!res) return res;

            ekind.Name = "Kontakty";
            ekind.Shortcut = ContactPersonPermissionsCreator.ElementKindGuid.ToString();
            ekind.Id.GuidId = ContactPersonPermissionsCreator.ElementKindGuid;
            ekind.Owner = "CMN";

            // A failed save is only recorded in the result, and ekindId is still set, so callers
            // must check the result before using the id.
            res.Check(FElementKind.SaveElementKind(ekind));
            ekindId = ekind.Id;
			return res;
		}

		public static IResult InstallContactPersonOperations(IIdentifier ekindId) {
            var res = new CResult("InstallContactPersonOperations");
            // Nothing is registered while the session's common data is still initializing or when
            // its CD flag is set, and the fresh result is returned unchanged.
            if (FCommonServer.CurrentSession.CommonDataSessionState == CommonDataState.Initializing ||
                FCommonServer.CurrentSession.CD) return res;
            var operations = new List<IOperation>();

            //Uprawnienie na przeglądanie kontaktów wszystkich użytkowników
            var allContactsPermission = new COperation() {
                Id = new CIdentifier(ContactPersonPermissionsCreator.AllContactsPermissionGuid),
                Shortcut = "CMF1000",
                Name = "Dostęp do wszystkich Kontaktów",
                Description = "Użytkownik może przeglądać/modyfikować Kontakty wszystkich użytkowników. Przy braku uprawnienia użytkownik ma dostęp tylko do kontaktów których jest właścicielem."
            };
            operations.Add(allContactsPermission);

            //Uprawnienie na eksport listy kontaktów
            var exportContactsPermission = new COperation() {
                Id = new CIdentifier(ContactPersonPermissionsCreator.ExportContactsPermissionGuid),
                Shortcut = "CMF1030",
                Name = "Eksport listy kontaktów",
                Description = "Użytkownik może eksportować dane."
            };
            operations.Add(exportContactsPermission);

            //dodanie operacji do reinstalacji lub ich ponownie przypisanie do wybranej wczesńiej grupy uprawnień
            if (operations.Count > 0) {
                bool alreadySecured;
                // On a first install the kind is secured on the all-data set with both operations.
                // If it is already secured, the operations are added to it instead. Both calls
                // feed the result through Add, so failures are collected rather than stopping the
                // method.
                res.Add(FPermissions.IsElementKindAlreadySecured(ekindId, out alreadySecured));
                res.Add(!alreadySecured ? FPermissions.SecureElementKind(ekindId, FEssets.AllDataSetName, string.Empty, operations) : FEKOperations.AddOperation(operations, ekindId));
            }

            return res;
        }

        /// <summary>
        /// The order of the steps matters. It records who holds the current operations, takes those
        /// operations away, detaches the legacy kind and reinstalls, and only then grants the
        /// operations to the recorded holders again.
        /// </summary>
        public static IResult UpgradeOldContactOperations(IIdentifier ekindId) {

            var res = new CResult(nameof(UpgradeOldContactOperations));
            IOperation oldCMN0027;
            // The return values of these lookups are not checked, and the operations found by
            // shortcut supply the ids for every later permission query.
            FEKOperations.GetOperation("CMF1000",out oldCMN0027);
            IOperation oldCMN0061;
            FEKOperations.GetOperation("CMF1030", out oldCMN0061);

            #region przypisanie operacji do nowego modułu
            var userGuids = new List<IIdentifier>();
            var agentGuids = new List<IIdentifier>();
            //Pobranie listy grup operatorów
            FPermissions.GetRolesByEffPerm(oldCMN0027.Id, true, out userGuids);
            FPermissions.GetRolesByEffPerm(oldCMN0061.Id, true, out agentGuids);
            //Pobranie Operatorów Manualnie zdefiniowanych
            var roleUsers = new List<IIdentifier>();
            var roleAgents = new List<IIdentifier>();
            // These are the users who hold each operation directly, kept so that the reinstalled
            // operations can be granted to them later.
            FPermissions.GetUsersByEffPerm(oldCMN0027.Id, true, out roleUsers);
            FPermissions.GetUsersByEffPerm(oldCMN0061.Id, true, out roleAgents);
            IIdentifier allDataSetGuid = FEssets.AllDataSetIId;
            //Usunięcie operacji z Grup operatorów
            foreach (var userGuid in userGuids) {
                // Each role loses only the operation it was found holding.
                res.CheckAndVerify(FRoles.RemoveOperFromRole(userGuid, new List<IIdentifier>(new IIdentifier[] { oldCMN0027.Id })));
            }
            foreach (var agentGuid in agentGuids) {
                res.CheckAndVerify(FRoles.RemoveOperFromRole(agentGuid, new List<IIdentifier>(new IIdentifier[] { oldCMN0061.Id })));
            }
            //Odebranie Operacji Operatorom
            FPermissions.DenyAccess(
                roleUsers,
                new IIdentifier[] { allDataSetGuid },
                new List<IIdentifier>(new IIdentifier[] { oldCMN0027.Id })
            );
            
            FPermissions.DenyAccess(
                roleAgents,
                new IIdentifier[] { allDataSetGuid },
                new List<IIdentifier>(new IIdentifier[] { oldCMN0061.Id })
            );

            IElementKind ekind;
            //Odepnij stare uprawnienia od EK i wyłącz uprawnienia dostawcom - znajdź stara EK na podstawie stare Guida
            res.AddAndVerify(FElementKind.GetElementKindByGuid(Guid.Parse("{B222A61D-C499-42BD-A9BA-CD9F9DB8A3F7}"), out ekind));
            res.Add(FPermissions.UnsecureElementKind(ekind, FEssets.AllDataSetName, new List<IOperation>(new IOperation[] { oldCMN0027, oldCMN0061 })));
            // After both operations are removed, the legacy kind is secured again with an empty
            // list, which leaves it with no operations.
            FPermissions.SecureElementKind(ekind, FEssets.AllDataSetName, string.Empty, new List<IOperation>(new IOperation[] { }));//nie powinno być żadnych uprawnień
            #endregion


            #region Przetwarzanie standardowe zabezpieczenia
            // Its result is thrown away, and an early return inside it, for an initializing or CD
            // session, still lets the upgrade go on.
            InstallContactPersonOperations(ekindId);
            #endregion

            #region przypisanie operacji do zabezpieczonego szablonu
            //Na wypadek gdyby laikownia za dawna nei wykonała powyższego kodu
            DREnumerable<COperation> foundOperations;
            // The operations are fetched again by shortcut so that they are attached to ekindId
            // even if the reinstall above did nothing; an empty list skips the attachment.
            FEKOperations.GetOperationsByShortcuts(new List<string>(new string[] { "CMF1000", "CMF1030" }), out foundOperations);
            List<COperation> operations = foundOperations.ToList();

            //dodanie operacji do reinstalacji lub ich ponownie przypisanie do wybranej wczesńiej grupy uprawnień
            if (operations.Count > 0) {
                bool alreadySecured;
                res.Add(FPermissions.IsElementKindAlreadySecured(ekindId, out alreadySecured));
                res.Add(!alreadySecured ? FPermissions.SecureElementKind(ekindId, FEssets.AllDataSetName, string.Empty, operations) : FEKOperations.AddOperation(operations, ekindId));
            }
            #endregion

            #region Upgrade
            IOperation newCMN0027;
            // These are looked up after the reinstall, so the ids granted below are the ones now
            // registered under these shortcuts.
            FEKOperations.GetOperation("CMF1000",out newCMN0027);
            IOperation newCMN0061;
            FEKOperations.GetOperation("CMF1030", out newCMN0061);

            // The users in roleUsers get the CMF1000 operation again, and those in roleAgents get
            // the CMF1030 one.
            FPermissions.GrantAccess(
                 roleUsers,
                 new IIdentifier[] { allDataSetGuid },
                 new List<IIdentifier>(new IIdentifier[] { newCMN0027.Id })
             );

            FPermissions.GrantAccess(
                roleAgents,
                new IIdentifier[] { allDataSetGuid },
                new List<IIdentifier>(new IIdentifier[] { newCMN0061.Id })
            );

            //Dodanie operacji do grup operatorów
            foreach (var userGuid in userGuids) {
                // The recorded roles get their operation back, and a role that was found in both
                // lists gets both operations.
                res.CheckAndVerify(FRoles.AddOperToRole(userGuid, new List<IIdentifier>(new IIdentifier[] { newCMN0027.Id })));
            }
            foreach (var agentGuid in agentGuids) {
                res.CheckAndVerify(FRoles.AddOperToRole(agentGuid, new List<IIdentifier>(new IIdentifier[] { newCMN0061.Id })));
            }

            #endregion
            return res;
        }
	}
}
