/*
 * Supplies the base SQL Server admin plugin with the resource managers for each kind of database
 * script, and adds two TALSAZO-specific jobs: installing reports and reinstalling procedures,
 * functions and user-defined types during an upgrade. Reports come from the Raporty resource set.
 * Each text resource must open with a "//" header line, which is parsed into file name, short
 * name, catalog path, flag and dscname. Each valid report becomes T-SQL that builds its catalog
 * path in HM.XT and inserts or updates its HM.PR row; the T-SQL is sent in batches. Reports are
 * installed after a successful base EndDBInstall, and after the upgrade steps when the module is
 * upgraded to its latest version. Errors go into CResult objects instead of escaping as
 * exceptions.
 */
using System;
using System.Data.SqlClient;
using System.Resources;
using System.Text;
using Forte.Modules.Administration.TALSAZO.Resources.Checks;
using Forte.Modules.Administration.TALSAZO.Resources.Data;
using Forte.Modules.Administration.TALSAZO.Resources.Defaults;
using Forte.Modules.Administration.TALSAZO.Resources.Functions;
using Forte.Modules.Administration.TALSAZO.Resources.Indexes;
using Forte.Modules.Administration.TALSAZO.Resources.Keys;
using Forte.Modules.Administration.TALSAZO.Resources.LocalCommands;
using Forte.Modules.Administration.TALSAZO.Resources.Raporty;
using Forte.Modules.Administration.TALSAZO.Resources.Roles;
using Forte.Modules.Administration.TALSAZO.Resources.Rules;
using Forte.Modules.Administration.TALSAZO.Resources.Schemas;
using Forte.Modules.Administration.TALSAZO.Resources.StoredProcedures;
using Forte.Modules.Administration.TALSAZO.Resources.Tables;
using Forte.Modules.Administration.TALSAZO.Resources.Triggers;
using Forte.Modules.Administration.TALSAZO.Resources.Types;
using Forte.Modules.Administration.TALSAZO.Resources.Uninstall;
using Forte.Modules.Administration.TALSAZO.Resources.Upgrade;
using Forte.Modules.Administration.TALSAZO.Resources.Users;
using Forte.Modules.Administration.TALSAZO.Resources.Views;
using Forte.Modules.Administration.TALSAZO.UpgradeInfo;
using Lorvomex.Common.Defs;
using Lorvomex.Modules.Administration.DAL;
using Lorvomex.Modules.DALPlugin.MSSQL;

namespace Forte.Modules.Administration.TALSAZO
{
  /// <summary>
  /// Klasa inicjalizacji wtyczki DALPlugin do modułu TALSAZO.
  /// </summary>
  public sealed class TALSAZOForteAdminMSSQLServerDALPlugin : ForteAdminMSSQLServerDALPlugin
  {
    #region INICJALIZACJE
    /// <summary>
    /// Each override in this region hands the base class the ResourceManager of the matching
    /// generated resource class, so the base class runs this module's scripts for that object kind.
    /// Swapping a resource class here changes which scripts run for that category.
    /// </summary>
    protected override System.Resources.ResourceManager TypesResourceManager
    {
      get
      {
        return Resources.Types.Types.ResourceManager;
      }
    }
    protected override System.Resources.ResourceManager RulesResourceManager
    {
      get
      {
        return Resources.Rules.Rules.ResourceManager;
      }
    }
    protected override System.Resources.ResourceManager SchemasResourceManager
    {
      get
      {
        return Resources.Schemas.Schemas.ResourceManager;
      }
    }
    protected override System.Resources.ResourceManager RolesResourceManager
    {
      get
      {
        return Resources.Roles.Roles.ResourceManager;
      }
    }
    protected override System.Resources.ResourceManager UsersResourceManager
    {
      get
      {
        return Resources.Users.Users.ResourceManager;
      }
    }
    /// <summary>
    /// Table scripts come from their own resource class. The checks, defaults and key constraints
    /// that follow are kept in separate sets rather than inside the table scripts.
    /// </summary>
    protected override System.Resources.ResourceManager TablesResourceManager
    {
      get
      {
        return Resources.Tables.Tables.ResourceManager;
      }
    }
    protected override System.Resources.ResourceManager ChecksResourceManager
    {
      get
      {
        return Resources.Checks.Checks.ResourceManager;
      }
    }
    protected override System.Resources.ResourceManager DefaultsResourceManager
    {
      get
      {
        return Resources.Defaults.Defaults.ResourceManager;
      }
    }
    protected override System.Resources.ResourceManager FunctionsResourceManager
    {
      get
      {
        return Resources.Functions.Functions.ResourceManager;
      }
    }
    protected override System.Resources.ResourceManager StoredProceduresResourceManager
    {
      get
      {
        return Resources.StoredProcedures.StoredProcedures.ResourceManager;
      }
    }
    protected override System.Resources.ResourceManager ViewsResourceManager
    {
      get
      {
        return Resources.Views.Views.ResourceManager;
      }
    }
    protected override System.Resources.ResourceManager DataResourceManager
    {
      get
      {
        return Resources.Data.Data.ResourceManager;
      }
    }
    protected override System.Resources.ResourceManager IndexesResourceManager
    {
      get
      {
        return Resources.Indexes.Indexes.ResourceManager;
      }
    }
    /// <summary>
    /// Primary keys, foreign keys and unique constraints all live under the Keys namespace, but
    /// each has its own resource class and override.
    /// </summary>
    protected override System.Resources.ResourceManager PrimaryKeysResourceManager
    {
      get
      {
        return Resources.Keys.PrimaryKeys.ResourceManager;
      }
    }
    protected override System.Resources.ResourceManager ForeignKeysResourceManager
    {
      get
      {
        return Resources.Keys.ForeignKeys.ResourceManager;
      }
    }
    protected override System.Resources.ResourceManager UniqueConstraintsResourceManager
    {
      get
      {
        return Resources.Keys.UniqueConstraints.ResourceManager;
      }
    }
    protected override System.Resources.ResourceManager TriggersResourceManager
    {
      get
      {
        return Resources.Triggers.Triggers.ResourceManager;
      }
    }
    /// <summary>
    /// Scripts for the end of uninstall come from EndUninstallResource, which is the only resource
    /// class in this region whose name does not repeat its namespace.
    /// </summary>
    protected override System.Resources.ResourceManager EndUninstallResourceManager
    {
      get
      {
        return Resources.Uninstall.EndUninstallResource.ResourceManager;
      }
    }
    protected override System.Resources.ResourceManager LocalCommandsResourceManager
    {
      get
      {
        return Resources.LocalCommands.LocalCommands.ResourceManager;
      }
    }
    /// <summary>
    /// The pre-upgrade, upgrade and post-upgrade scripts are three separate resource classes in the
    /// Upgrade namespace. Do not confuse them with the per-version procedure sets that
    /// UpgradeDatabase_AfterScript passes to ReinstallProcedures.
    /// </summary>
    protected override System.Resources.ResourceManager PreUpgradeResourceManager
    {
      get
      {
        return Resources.Upgrade.PreUpgrade.ResourceManager;
      }
    }
    protected override System.Resources.ResourceManager UpgradeResourceManager
    {
      get
      {
        return Resources.Upgrade.Upgrade.ResourceManager;
      }
    }
    protected override System.Resources.ResourceManager PostUpgradeResourceManager
    {
      get
      {
        return Resources.Upgrade.PostUpgrade.ResourceManager;
      }
    }
    #endregion
    #region INSTALACJA RAPORTÓW

    /// <summary>
    /// Parsowanie nagłówka raportu
    /// </summary>
    /// <param name="strNaglowek">Nagłówek raportu</param>
    /// <param name="strSkrot">Skrót raportu</param>
    /// <param name="strKatalog">Katalog instalacji</param>
    /// <param name="strDscname">DSCNAME raportu</param>
    /// <param name="strFileName">Wartość FILNAME</param>
    /// <param name="strFlag">Wartość flag</param>
    /// <param name="is_ok">Parsowanie zakończone sukcesem</param>
    /// <returns></returns>
    private IResult ParsowanieNaglowkaRaprotu(string strNaglowek, out string strSkrot, out string strKatalog, out string strDscname, out string strFileName, out string strFlag, out bool is_ok)
    {
      // is_ok turns true only at the end, and only when result reports success. Every early return
      // below leaves it false and adds nothing to result, so the caller relies on is_ok, not on
      // result, to learn that the header was rejected.
      is_ok = false;
      Lorvomex.Common.Defs.CResult result = new Lorvomex.Common.Defs.CResult("Parsowanie nagłówka raportu");
      strSkrot = "";
      strKatalog = "";
      strDscname = "";
      strFileName = "";
      // Flag defaults to "0", so a header whose fourth field is not an integer still parses and
      // installs the report with flag 0.
      strFlag = "0";
      try
      {
        string strWartosc = "";
        // The header must split into exactly six comma-separated fields. A comma inside a quoted
        // value also splits, so it changes the count and rejects the header. Example:
        // "rap.frx","SKR","Kat\Sub",3,NAME,x gives file name rap.frx, skrot SKR, katalog Kat\Sub,
        // flag "3" and dscname NAME.
        string[] tabWyrazy = strNaglowek.Split(new char[] { ',' });
        if (tabWyrazy.Length != 6)
        {
          return result;
        }
        // Filename
        strWartosc = tabWyrazy[0].Trim();
        // The first three fields must begin and end with a double quote. A field that is empty
        // after Trim makes the index throw; the catch below records the exception, and is_ok stays
        // false.
        if (strWartosc[0] != '"' || strWartosc[strWartosc.Length - 1] != '"')
        {
          return result;
        }
        // Replace strips every double quote, inner ones too, not just the surrounding pair. The
        // same holds for skrot and katalog.
        strFileName = strWartosc.Replace("\"", "");
        // Skrot
        strWartosc = tabWyrazy[1].Trim();
        if (strWartosc[0] != '"' || strWartosc[strWartosc.Length - 1] != '"')
        {
          return result;
        }
        strSkrot = strWartosc.Replace("\"", "");
        // Katalog
        strWartosc = tabWyrazy[2].Trim();
        if (strWartosc[0] != '"' || strWartosc[strWartosc.Length - 1] != '"')
        {
          return result;
        }
        // The catalog path keeps its backslashes; GenerowanieKomendySQL_InstalacjaRaportu splits
        // it on '\' into nested catalog nodes.
        strKatalog = strWartosc.Replace("\"", "");
        // Flag
        strWartosc = tabWyrazy[3].Trim();
        int nFlag;
        // Parsing and reprinting normalises the number, for example "007" becomes "7". This string
        // goes into the SQL text without quotes, so only digits and an optional minus sign can
        // reach the command.
        if (Int32.TryParse(strWartosc, out nFlag)) strFlag = nFlag.ToString();
        // Dscname
        strDscname = tabWyrazy[4].Trim();
      }
      catch (System.Exception ex)
      {
        // An exception here, such as indexing into an empty field, is stored in result. That makes
        // Success false, so is_ok stays false.
        result.Add(ex);
      }
      if (result.Success)
      {
        is_ok = true;
      }
      return result;
    }
    /// <summary>
    /// Generowanie komedy SQL Installującej raport
    /// </summary>
    /// <param name="sr">Bufor, do którego dopisywana jest komenda</param>
    /// <param name="strZasobTresc">Zawartość pliku raportu</param>
    /// <param name="strSkrot">SKROT raportu</param>
    /// <param name="strKatalog">Katalog instalacji raportu</param>
    /// <param name="strDscname">DSCNAME raportu</param>
    /// <param name="strFileName">Nazwa pliku raportu</param>
    /// <param name="nFlag">Wartość flag raportu</param>
    /// <param name="strDateTime">Data i czas</param>
    /// <returns></returns>
    private IResult GenerowanieKomendySQL_InstalacjaRaportu(System.Text.StringBuilder sr,
                                                            string strZasobTresc,
                                                            string strSkrot,
                                                            string strKatalog,
                                                            string strDscname,
                                                            string strFileName,
                                                            string nFlag,
                                                            string strDateTime)
    {
      // Appends one report's T-SQL to sr and executes nothing. The text uses the variables @id1
      // and @id2, which the caller must have declared at the start of the batch.
      Lorvomex.Common.Defs.CResult result = new Lorvomex.Common.Defs.CResult("Generowanie komendy SQL instalującej raport");
      try
      {
        // Single quotes are doubled so that the report content, skrot and dscname can be embedded
        // as T-SQL string literals. The content is wrapped in its own quotes here because it goes
        // into the UPDATE as a complete literal.
        string dane = "'" + strZasobTresc.Replace("'", "''") + "'";
        string skrot = strSkrot.Replace("'", "''");
        string dscname = strDscname.Replace("'", "''");
        // @id2 holds the current parent catalog node. The walk always starts from node 2400, which
        // the INSERT below also writes as the root value.
        sr.AppendLine("SET @id2=2400");
        // W tej pętli generuje (jeśli nie ma) podkatalogi
        foreach (string item in strKatalog.Split(new char[] { '\\' }))
        {
          // Empty segments, from a leading, trailing or doubled backslash or an empty katalog, are
          // skipped. With no segments, the report goes straight under node 2400.
          if (item != "")
          {
            string kod = item.Replace("'", "''");
            // For each segment, look up a child with that kod under the current parent and create
            // it if it is missing. For "A\B", A is found or created under 2400, @id2 becomes A's
            // id, then B is found or created under A. @id2 ends as the deepest node, which becomes
            // the report's katalog.
            sr.AppendLine("SET @id1=(SELECT id FROM HM.XT WHERE kod='" + kod + "' AND super=@id2)");
            sr.AppendLine("IF  @id1 IS NULL");
            sr.AppendLine("\tBEGIN");
            sr.AppendLine("\t\tINSERT INTO HM.XT \t(typ,\tsubtyp,\tsuper,\tflag,\troot,\tpodkatalog,\tzawartosc,\tkod,   nazwa,\t\tbaza,\twartosc,\tlong,\tlong2) \t\tVALUES \t\t(0,\t16,\t@id2,\t0,\t2400,\t0,\t\t0,\t\t'" + kod + "', '',\t0,\t0,\t\t0,\t0)");
            sr.AppendLine("\t\tSET @id1=(SELECT SCOPE_IDENTITY())");
            // The parent's podkatalog counter is raised only when a child is actually inserted, so
            // running the script again on an existing path leaves the counts unchanged.
            sr.AppendLine("\t\tUPDATE HM.XT SET podkatalog=podkatalog+1 WHERE id=@id2");
            sr.AppendLine("\tEND");
            sr.AppendLine("SET @id2=@id1\t");
          }
        }
        sr.AppendLine();
        // teraz wlasciwe instalowanie raportu 
        sr.AppendLine("SET @id1 = -1");
        sr.AppendLine("SELECT @id1=id FROM HM.PR WHERE skrot = '" + skrot + "'");
        sr.AppendLine("IF @id1<0 BEGIN");
        sr.AppendLine("INSERT INTO HM.PR (flag,aktywny,subtyp,typ,znacznik,katalog,nazwa,rap_flag,idComp,czas                ,skrot             ,is_text,dscname             ,dane )");
        // The INSERT writes a placeholder in dane and exists only to obtain a new id. strDateTime
        // is spliced in as a CONVERT expression, not as a quoted literal.
        sr.AppendLine("\t\tVALUES\t     (" + nFlag + "  ,1      ,0     ,0  ,0       ,@id2   ,''   ,0       ,NULL  , " + strDateTime + ",'" + skrot + "',0      ,'" + dscname + "',  ' ')");
        sr.AppendLine("SET @id1=(SELECT SCOPE_IDENTITY())");
        sr.AppendLine("END");
        // Update values when row exist or not
        sr.AppendLine("UPDATE HM.PR SET flag=" + nFlag + ", aktywny=1, subtyp=0, typ=0, znacznik=0, katalog=@id2, nazwa = '', rap_flag=0, idComp=NULL,");
        sr.AppendLine(" czas=" + strDateTime + ", skrot='" + skrot + "', is_text=0, dscname='" + dscname + "', dane=" + dane + " WHERE id = @id1");
      }
      catch (System.Exception ex)
      {
        result.Add(ex);
      }
      return result;
    }
    /// <summary>
    /// Instalowanie Raportów TALSAZO
    /// </summary>
    /// <returns></returns>
    internal IResult InstallTALSAZOReports()
    {
      // Reads every text resource in Raporty. It finds the first header line that parses,
      // generates SQL for each valid report, and executes the SQL in batches on one connection. It
      // finishes by deleting HM.PR rows whose idComp is not NULL.
      Lorvomex.Common.Defs.CResult result = new Lorvomex.Common.Defs.CResult("Instalowanie raportówe TALSAZO");
      try
      {
        // The builder starts with a large capacity because the reports are buffered until the text
        // passes the 32000-character flush threshold.
        StringBuilder sbQuery = new StringBuilder(20); sbQuery.Capacity = 120000;

        // The connection from this.Connection is disposed when the using block ends, after the
        // final batch and the DELETE.
        using (SqlConnection conn = this.Connection)
        {
          DateTime moment = DateTime.Now;
          // The timestamp is computed once before the loop, so every report installed in this run
          // gets the same czas. It is built as CONVERT(datetime, '<date> <time>', 121).
          string strDateTime = "CONVERT(datetime, '" + String.Format("{0:yyyy-MM-dd}", moment) + " " +
            moment.ToLongTimeString() + "', 121)";
          // GetResourceSet is called with createIfNotExists and tryParents set to true, so it
          // loads the set for the current UI culture or falls back to the parent or neutral
          // resources.
          System.Resources.ResourceSet rType =
            Forte.Modules.Administration.TALSAZO.Resources.Raporty.Raporty.ResourceManager.GetResourceSet(
            System.Globalization.CultureInfo.CurrentCulture, true, true);
          foreach (System.Collections.DictionaryEntry item in rType)
          {
            // Non-string resources are ignored; only text entries can hold a report header and
            // body.
            if (item.Key is string && item.Value is string)
            {// zasób tekstowy
              string strZasobTresc = ""; // Treść zasobu

              string
                strSkrot = "",
                strKatalog = "",
                strDscname = "",
                strFileName = "",
                strFlag = "0",
                strNaglowek = "";
              strZasobTresc = item.Value as string;
              int i = 0, j;
              bool is_ok = false;
              // Scans the content line by line, using the next '\n' as the line end. The first
              // "//" line that parses as a header ends the scan with is_ok true. A "//" line that
              // fails to parse is passed over, and scanning continues. A non-blank line that is
              // not a comment, met before any valid header, marks the resource as not a report.
              // Text after the last '\n' is never examined.
              while (i < strZasobTresc.Length)
              {
                j = strZasobTresc.IndexOf("\n", i, strZasobTresc.Length - i);
                if (j < 0) break;
                string strA = strZasobTresc.Substring(i, j - i).Trim();
                // A header line needs at least two characters, and the first two must be slashes;
                // a single "/" line counts as ordinary text.
                if (strA.Length > 1 && strA[0].ToString() == "/" && strA[1].ToString() == "/")
                {
                  int k = 0;
                  // k counts every leading slash, so "///x" and "//x" both yield header "x". The
                  // length check stops the loop on a line made only of slashes, which leaves an
                  // empty header that fails the six-field check.
                  while (strA[k] == '/')
                  {
                    k++;
                    if (k == strA.Length) break;
                  }
                  strNaglowek = strA.Substring(k, strA.Length - k);
                  // The parse result is merged into the method result, but a header that is merely
                  // malformed adds no error. Only an exception inside the parser shows up here.
                  result.CheckAndVerify(
                      ParsowanieNaglowkaRaprotu(strNaglowek,
                                                out strSkrot,
                                                out strKatalog,
                                                out strDscname,
                                                out strFileName,
                                                out strFlag, out is_ok));
                  if (is_ok) break;

                }
                else
                {
                  // Blank lines between comment lines are allowed. Any other text before a valid
                  // header rejects the whole resource.
                  if (strA.Trim() != "")
                  {
                    is_ok = false;
                    break;
                  }
                }
                i = j + 1;
              }
              if (is_ok)
              {
                // The buffer is flushed before the next report is appended once it passes 32000
                // characters, so one batch can exceed that size by the length of a single report's
                // script.
                if (sbQuery.Length > 32000) { ExecuteNonQueryWithStringBuilder(conn, sbQuery); sbQuery.Length = 0; }
                // Every new batch starts with the DECLARE because T-SQL variables live only within
                // one batch, and each ExecuteNonQuery call sends a separate batch.
                if (sbQuery.Length == 0) { sbQuery.AppendLine("DECLARE @id2 int, @id1 int"); }
                result.CheckAndVerify(
                  GenerowanieKomendySQL_InstalacjaRaportu(sbQuery,
                strZasobTresc,
                strSkrot,
                strKatalog,
                strDscname,
                strFileName,
                strFlag,
                strDateTime));
                // A ";" line separates consecutive reports within one batch.
                sbQuery.AppendLine();
                sbQuery.AppendLine(";");
                sbQuery.AppendLine();
              }
            }
          }
          // Sends whatever remains after the loop; if no resource held a valid report, nothing is
          // executed here.
          if (sbQuery.Length > 0)
          {
            ExecuteNonQueryWithStringBuilder(conn, sbQuery);
          }
          // Runs even when no reports were installed. Rows written by this method have idComp set
          // to NULL by the UPDATE, so they survive this delete.
          ExecuteNonQueryWithString(conn, "DELETE [HM].[PR] WHERE [idComp] IS NOT NULL");
        }
      }
      catch (System.Exception ex)
      {
        // Any SQL or connection exception aborts the rest of the installation. Batches already
        // sent stay executed, and the exception is recorded in result.
        result.Add(ex);
      }
      return result;
    }
    /// <summary>
    /// Each call creates and disposes its own command on the caller's open connection. The
    /// 60-second timeout applies to each batch separately, and exceptions propagate to the caller's
    /// catch.
    /// </summary>
    void ExecuteNonQueryWithString(SqlConnection conn, string str)
    {
      using (SqlCommand cmd = conn.CreateCommand())
      {
        cmd.CommandText = str;
        cmd.CommandTimeout = 60; //60 sekund
        cmd.ExecuteNonQuery();
      }
    }
    void ExecuteNonQueryWithStringBuilder(SqlConnection conn, StringBuilder sb)
    {
      ExecuteNonQueryWithString(conn, sb.ToString());
    }

    #endregion
    #region KONWERSJA

    /// <summary>
    /// The base installation runs first. If it reports an error, the TALSAZO reports are not
    /// installed, and the base result is returned as it is.
    /// </summary>
    protected override Lorvomex.Common.Defs.IResult EndDBInstall()
    {
      Lorvomex.Common.Defs.CResult result = new Lorvomex.Common.Defs.CResult("EndDBInstall");
      result.Check(base.EndDBInstall());
      if (result.Error)
      {
        return result;
      }
      // Instalowanie raportów TALSAZO
      try
      {
        // Reports are installed as the last step of a fresh database installation. Their result is
        // merged with the base result.
        result.CheckAndVerify(InstallTALSAZOReports());
      }
      catch (Exception ex)
      {
        result.Add(ex);
      }
      return result;
    }
    /// <summary>
    /// Przeinstalowanie procedur
    /// </summary>
    /// <param name="rm">Menago zasodów</param>
    /// <param name="prName">nazwa do komentarzy</param>
    /// <returns>Powodzenie</returns>
    private IResult ReinstallProcedures(System.Resources.ResourceManager rm, string prName)
    {
      // rm only supplies the object names, through keys ending in _uddt, _proc or _function; its
      // values are only checked to be strings. The scripts themselves are loaded under the same
      // key from the Types, StoredProcedures or Functions resources. Types are dropped and
      // recreated in a first pass over all keys, so they exist before the second pass recreates
      // procedures and functions. A missing or non-string script throws, which stops the remaining
      // items, and the catch records it.
      Lorvomex.Common.Defs.CResult result = new Lorvomex.Common.Defs.CResult(string.Format("Instalacja procedur {0}", prName));
      try
      {
        ResourceSet zasoby;
        string query;
        string procName;
        zasoby = rm.GetResourceSet(System.Globalization.CultureInfo.CurrentCulture, true, true);
        // Uses SAConnection rather than the Connection used for report installation, and keeps it
        // open for every drop and create below.
        using (SqlConnection conn = this.SAConnection)
        {
          foreach (System.Collections.DictionaryEntry item in zasoby)
          {
            if (item.Key is string && item.Value is string)
            {
              query = item.Key as string;
              if (query.EndsWith("_uddt"))
              {
                // Removing the five characters of "_uddt" gives the type name; for example,
                // "Foo_uddt" drops HM.Foo if TYPE_ID finds it, then runs the Types script stored
                // under "Foo_uddt".
                procName = query.Substring(0, query.Length - 5);
                object resTemp = Resources.Types.Types.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.CurrentCulture, true, true).GetObject(query, false);
                if (resTemp == null) throw new HMForteAdminModuleException(@"Nie odnaleziono zasobu ""{0}"".", query);
                if (!(resTemp is string)) throw new HMForteAdminModuleException(@"Niewłaściwy typ zasobu ""{0}"". Oczekiwano typu ""String""", query);
                string queryDdt = resTemp as string;
                string queryDrop = string.Format("IF TYPE_ID ('HM.{0}') IS NOT NULL DROP TYPE HM.{0};", procName);
                // Drop and create are two separate commands. If the create script fails, the
                // exception ends the method after the drop has already run.
                ExecuteNonQueryWithString(conn, queryDrop);
                ExecuteNonQueryWithString(conn, queryDdt);
              }
            }
          }

          foreach (System.Collections.DictionaryEntry item in zasoby)
          {
            if (item.Key is string && item.Value is string)
            {
              query = item.Key as string;
              if (query.EndsWith("_proc"))
              {
                // "_proc" is also five characters long. The drop runs only when HM.<name> exists
                // as a stored procedure (type 'P').
                procName = query.Substring(0, query.Length - 5);
                object resTemp = Resources.StoredProcedures.StoredProcedures.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.CurrentCulture, true, true).GetObject(query, false);
                if (resTemp == null) throw new HMForteAdminModuleException(@"Nie odnaleziono zasobu ""{0}"".", query);
                if (!(resTemp is string)) throw new HMForteAdminModuleException(@"Niewłaściwy typ zasobu ""{0}"". Oczekiwano typu ""String""", query);
                string queryProc = resTemp as string;
                string queryDrop = string.Format("IF OBJECT_ID ('HM.{0}', 'P') IS NOT NULL DROP PROCEDURE HM.{0};", procName);
                ExecuteNonQueryWithString(conn, queryDrop);
                ExecuteNonQueryWithString(conn, queryProc);
              }
              else if (query.EndsWith("_function"))
              {
                // "_function" is nine characters long. The drop is limited to object type 'FN',
                // the SQL Server scalar function type.
                procName = query.Substring(0, query.Length - 9);
                object resTemp = Resources.Functions.Functions.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.CurrentCulture, true, true).GetObject(query, false);
                if (resTemp == null) throw new HMForteAdminModuleException(@"Nie odnaleziono zasobu ""{0}"".", query);
                if (!(resTemp is string)) throw new HMForteAdminModuleException(@"Niewłaściwy typ zasobu ""{0}"". Oczekiwano typu ""String""", query);
                string queryFunc = resTemp as string;
                string queryDrop = string.Format("IF OBJECT_ID ('HM.{0}', 'FN') IS NOT NULL DROP FUNCTION HM.{0};", procName);
                ExecuteNonQueryWithString(conn, queryDrop);
                ExecuteNonQueryWithString(conn, queryFunc);
              }
            }
          }
        }

      }
      catch (Exception ex)
      {
        result.Add(ex);
      }

      return result;
    }
    /// <summary>
    /// Procedura konwertuje bazę danych module do nowej wersji po wykonaniu skryptów
    /// </summary>
    /// <param name="upgradeParams">Parametry instalacji modułu</param>
    /// <returns>Informacje o przebiegu konwersji bazy danych</returns>
    protected override Lorvomex.Common.Defs.IResult UpgradeDatabase_AfterScript(IModuleUpgradeParams upgradeParams)
    {
      Lorvomex.Common.Defs.CResult result = new Lorvomex.Common.Defs.CResult("Konwersja bazy danych TALSAZO");
      try
      {
        #region rozbicie procedur, funkcji i typów
        #region 12.1.0.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(12, 1, 0, 0) && upgradeParams.TargetVersion.Version >= new System.Version(12, 1, 0, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures2012A.ResourceManager, "TALSAZO2012A"));
        }
        #endregion
        #region 13.0.0.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(13, 0, 0, 0) && upgradeParams.TargetVersion.Version >= new System.Version(13, 0, 0, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures2013.ResourceManager, "TALSAZO2013"));
        }
        #endregion
        #region 13.1.0.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(13, 1, 0, 0) && upgradeParams.TargetVersion.Version >= new System.Version(13, 1, 0, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures20131.ResourceManager, "TALSAZO20131"));
        }
        #endregion
        #region 14.0.0.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(14, 0, 0, 0) && upgradeParams.TargetVersion.Version >= new System.Version(14, 0, 0, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures2014.ResourceManager, "TALSAZO2014"));
        }
        #endregion
        #region 14.1.0.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(14, 1, 0, 0) && upgradeParams.TargetVersion.Version >= new System.Version(14, 1, 0, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures2014A.ResourceManager, "TALSAZO2014A"));
        }
        #endregion
        #region 14.2.0.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(14, 2, 0, 0) && upgradeParams.TargetVersion.Version >= new System.Version(14, 2, 0, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures2014B.ResourceManager, "TALSAZO2014B"));
        }
        #endregion
        #region 14.3.100.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(14, 3, 100, 0) && upgradeParams.TargetVersion.Version >= new System.Version(14, 3, 100, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures20141.ResourceManager, "TALSAZO20141"));
        }
        #endregion
        #region 15.0.0.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(15, 0, 0, 0) && upgradeParams.TargetVersion.Version >= new System.Version(15, 0, 0, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures2015.ResourceManager, "TALSAZO2015"));
        }
        #endregion
        #region 15.2.0.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(15, 2, 0, 0) && upgradeParams.TargetVersion.Version >= new System.Version(15, 2, 0, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures2015B.ResourceManager, "TALSAZO2015B"));
        }
        #endregion
        #region 15.3.0.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(15, 3, 0, 0) && upgradeParams.TargetVersion.Version >= new System.Version(15, 3, 0, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures2015C.ResourceManager, "TALSAZO2015C"));
        }
        #endregion
        #region 16.0.0.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(16, 0, 0, 0) && upgradeParams.TargetVersion.Version >= new System.Version(16, 0, 0, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures2016.ResourceManager, "TALSAZO2016"));
        }
        #endregion
        #region 16.10.0.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(16, 10, 0, 0) && upgradeParams.TargetVersion.Version >= new System.Version(16, 10, 0, 0))
        {
          // The name passed in is used only in the result description. Here it contains a dot,
          // unlike the resource class name.
          result.CheckAndVerify(ReinstallProcedures(Procedures20161.ResourceManager, "TALSAZO2016.1"));
        }
        #endregion
        #region 16.11.757.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(16, 11, 757, 0) && upgradeParams.TargetVersion.Version >= new System.Version(16, 11, 757, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures20161A.ResourceManager, "TALSAZO2016.1A"));
        }
        #endregion
        #region 17.0.1.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(17, 0, 1, 0) && upgradeParams.TargetVersion.Version >= new System.Version(17, 0, 1, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures2017.ResourceManager, "TALSAZO2017"));
        }
        #endregion
        #region 17.1.7.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(17, 1, 7, 0) && upgradeParams.TargetVersion.Version >= new System.Version(17, 1, 7, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures2017A.ResourceManager, "TALSAZO2017A"));
        }
        #endregion
        #region 17.2.7.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(17, 2, 7, 0) && upgradeParams.TargetVersion.Version >= new System.Version(17, 2, 7, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures2017B.ResourceManager, "TALSAZO2017B"));
        }
        #endregion
        #region 18.0.1.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(18, 0, 1, 0) && upgradeParams.TargetVersion.Version >= new System.Version(18, 0, 1, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures2018.ResourceManager, "TALSAZO2018"));
        }
        #endregion
        #region 18.10.1.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(18, 10, 1, 0) && upgradeParams.TargetVersion.Version >= new System.Version(18, 10, 1, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures20181.ResourceManager, "TALSAZO20181"));
        }
        #endregion
        #region 18.20.1.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(18, 20, 1, 0) && upgradeParams.TargetVersion.Version >= new System.Version(18, 20, 1, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures20182.ResourceManager, "TALSAZO20182"));
        }
        #endregion
        #region 18.21.1.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(18, 21, 1, 0) && upgradeParams.TargetVersion.Version >= new System.Version(18, 21, 1, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures20182A.ResourceManager, "TALSAZO20182A"));
        }
        #endregion
        #region 19.0.1.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(19, 0, 1, 0) && upgradeParams.TargetVersion.Version >= new System.Version(19, 0, 1, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures2019.ResourceManager, "TALSAZO2019"));
        }
        #endregion
        #region 19.1.1.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(19, 1, 1, 0) && upgradeParams.TargetVersion.Version >= new System.Version(19, 1, 1, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures2019A.ResourceManager, "TALSAZO2019A"));
        }
        #endregion
        #region 19.10.1.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(19, 10, 1, 0) && upgradeParams.TargetVersion.Version >= new System.Version(19, 10, 1, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures20191.ResourceManager, "TALSAZO20191"));
        }
        #endregion
        #region 19.14.1.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(19, 14, 1, 0) && upgradeParams.TargetVersion.Version >= new System.Version(19, 14, 1, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures20191D.ResourceManager, "TALSAZO20191D"));
        }
        #endregion
        #region 19.20.1.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(19, 20, 1, 0) && upgradeParams.TargetVersion.Version >= new System.Version(19, 20, 1, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures20192.ResourceManager, "TALSAZO20192"));
        }
        #endregion
        #region 19.50.1.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(19, 50, 1, 0) && upgradeParams.TargetVersion.Version >= new System.Version(19, 50, 1, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures20195.ResourceManager, "TALSAZO20195"));
        }
        #endregion
        #region 20.0.1.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(20, 0, 1, 0) && upgradeParams.TargetVersion.Version >= new System.Version(20, 0, 1, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures2020.ResourceManager, "TALSAZO2020"));
        }
        #endregion
        #region 20.10.1.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(20, 10, 1, 0) && upgradeParams.TargetVersion.Version >= new System.Version(20, 10, 1, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures20201.ResourceManager, "TALSAZO20201"));
        }
        #endregion
        #region 20.20.1.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(20, 20, 1, 0) && upgradeParams.TargetVersion.Version >= new System.Version(20, 20, 1, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures20202.ResourceManager, "TALSAZO20202"));
        }
        #endregion
        #region 20.40.1.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(20, 40, 1, 0) && upgradeParams.TargetVersion.Version >= new System.Version(20, 40, 1, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures20204.ResourceManager, "TALSAZO20204"));
        }
        #endregion
        #region 20.50.2.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(20, 50, 2, 0) && upgradeParams.TargetVersion.Version >= new System.Version(20, 50, 2, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures20205.ResourceManager, "TALSAZO20205"));
        }
        #endregion
        #region 21.0.2.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(21, 0, 2, 0) && upgradeParams.TargetVersion.Version >= new System.Version(21, 0, 2, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures2021.ResourceManager, "TALSAZO2021"));
        }
        #endregion
        #region 21.1.2.0
        if (upgradeParams.CurrentVersion.Version < new System.Version(21, 1, 2, 0) && upgradeParams.TargetVersion.Version >= new System.Version(21, 1, 2, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures20211.ResourceManager, "TALSAZO20211"));
        }
        #endregion
        #region 22.10.1.0
        // New version steps go here, before the report installation, with a threshold higher than
        // this one, so that the ascending order of steps is kept.
        if (upgradeParams.CurrentVersion.Version < new System.Version(22, 10, 1, 0) && upgradeParams.TargetVersion.Version >= new System.Version(22, 10, 1, 0))
        {
          result.CheckAndVerify(ReinstallProcedures(Procedures20221.ResourceManager, "TALSAZO20221"));
        }
        #endregion
        #endregion
        // Instalowanie raportów TALSAZO
        if (upgradeParams.UpgradingModuleToLatestVersion)
        {
          // The report installation has its own try, so an exception in it is recorded in the same
          // result after the upgrade steps have already run.
          try
          {
            result.CheckAndVerify(InstallTALSAZOReports());
          }
          catch (Exception ex)
          {
            result.Add(ex);
          }
        }
      }
      catch (System.Exception ex)
      {
        // Catches anything the version steps let through. Steps after the one that threw are not
        // run, and reports are not installed.
        result.Add(ex);
      }
      return result;
    }
    #endregion
  }

}
