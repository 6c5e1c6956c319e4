/*
 * An empty subclass that gives this module its own MSSQL admin DAL plugin type.
 */
namespace Forte.Modules.Administration.ERP.CMN.Last {

	public class CMNERPLastForteAdminMSSQLServerDALPlugin :
			Lorvomex.Modules.DALPlugin.MSSQL.ForteAdminMSSQLServerDALPlugin {

    }
}
