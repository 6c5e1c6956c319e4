/*
 * Registers the "Raporty SQL" element kind under a fixed GUID with two operations, running and
 * modifying SQL reports. InstallSqlEditorEk creates and saves the kind and returns its id, which
 * the caller passes to InstallSqlEditorOperations. The GUIDs at the end of the class act as ids
 * and also, as text, as shortcuts.
 */
using Lorvomex.Common.Defs;
using Lorvomex.Common.Essets;
using Lorvomex.Common.StructTree.Struct;
using Lorvomex.Common.Users;
using System;
using System.Collections.Generic;
namespace Forte.Modules.Administration.ERP.CMN.Last {
	/// <summary>
	/// Klasa implementująca instalowanie uprawnień na raportach SQL i ich operacje
	/// </summary>
	public static class SQLReportsPermissionsCreator {

		public static IResult InstallSqlEditorEk(out IIdentifier ekindId) {
			ekindId = null;
			var res = new CResult("_InstallCompanyEK");

			IElementKind ekind = null;
			// If creation fails the method returns early and ekindId stays null, while a failed
			// save is only recorded and the id is still returned.
			res.CheckAndVerify(FElementKind.NewElementKind(out ekind));
			if(!res) return res;

			ekind.Name = "Raporty SQL";
			ekind.Shortcut = SQLReportsPermissionsCreator.ElementKindGuid.ToString();
			ekind.Id.GuidId = SQLReportsPermissionsCreator.ElementKindGuid;
			ekind.Owner = "CMN";

			res.Check(FElementKind.SaveElementKind(ekind));
			ekindId = ekind.Id;
			return res;
		}

		public static IResult InstallSqlEditorOperations(IIdentifier ekindId) {
			var res = new CResult("FCompany._InstallCompanyOperations");
			// Returns the unchanged result while common data is initializing or the session's CD
			// flag is set.
			if(FCommonServer.CurrentSession.CommonDataSessionState == CommonDataState.Initializing ||
				FCommonServer.CurrentSession.CD) return res;
			// Rejestracja obsługi operacji

			var operations = new List<IOperation>();

			var AllDataExecOper = new COperation() {
				Id = new CIdentifier(SQLReportsPermissionsCreator.ExecuteReportGuid),
				Shortcut = SQLReportsPermissionsCreator.ExecuteReportGuid.ToString(),
				Name = "Wykonywanie raportów SQL",
				Description = "Pozwala wykonywać raporty SQL"
			};
			operations.Add(AllDataExecOper);

			var OTDataExecOper = new COperation() {
				Id = new CIdentifier(SQLReportsPermissionsCreator.ModifyReportGuid),
				Shortcut = SQLReportsPermissionsCreator.ModifyReportGuid.ToString(),
				Name = "Modyfikowanie raportów SQL",
				Description = "Pozwala modyfikować raporty SQL"
			};
			operations.Add(OTDataExecOper);


			//dodanie operacji do reinstalacji lub ich ponownie przypisanie do wybranej wczesńiej grupy uprawnień
			if(operations.Count > 0) {
				bool alreadySecured;
				res.Add(FPermissions.IsElementKindAlreadySecured(ekindId, out alreadySecured));
				// A kind that is not yet secured is secured on the all-data set with both
				// operations, otherwise the operations are added to it, and each result is
				// collected rather than ending the method.
				res.Add(!alreadySecured ? FPermissions.SecureElementKind(ekindId, FEssets.AllDataSetName, string.Empty, operations) : FEKOperations.AddOperation(operations, ekindId));
			}


			return res;
		}


		/// <summary>
		/// These fixed GUIDs keep the kind and its operations at the same ids on every install.
		/// </summary>
		private static readonly Guid ElementKindGuid = new Guid("{4EB94E71-89E3-4003-964A-AFE9B2753E12}");
		private static readonly Guid ExecuteReportGuid = new Guid("{590A83FB-FCB2-4598-9E38-B7EC38ED1FED}");
		private static readonly Guid ModifyReportGuid = new Guid("{11D64DED-AA9A-4DEC-BBF8-DD586B8081ED}");

	}
}
