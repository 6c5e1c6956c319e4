/*
 * Defines the CMN administration module: its identity, its mandatory dependencies, its DAL plugin,
 * and the dictionaries and reference data it sets up. InstallModule builds everything in one pass:
 * countries with attributes and elements; regions, districts and communes plus the imported
 * administrative division (skipped for one business line); units of measure; JPK_V7 dictionaries;
 * departments; and contact tags. UpgradeModule runs only the version steps the upgrade reaches,
 * and each step repeats the relevant part of that install. Dictionary attributes go through
 * AddAttribToDict, which adds or changes only what is missing. The administrative-division import
 * reads the dalPlugin field, so CreatePluginInstance must have run before it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Forte.Modules.Administration.CMN.Resources.Data;
using PrilaDex;
using PrilaDex.Database.Interfaces;
using PrilaDex.Modules.Documents;
using Lorvomex.Common.Application;
using Lorvomex.Common.DAL;
using Lorvomex.Common.Defs;
using Lorvomex.Common.StructTree.Struct;
using Lorvomex.Common.Subjects.Contacts;
using Lorvomex.Modules.Administration;

namespace Forte.Modules.Administration.CMN
{
    public class CMNForteAdminModule : ForteAdminModule, IDisposable, IModuleIndexesSettings
    {
        /// <summary>
        /// This is set only in CreatePluginInstance. UpdatePolishAdministrativeDivision reads it to
        /// get the SA connection.
        /// </summary>
        private CMNForteAdminMSSQLServerDALPlugin dalPlugin;


        private const string MODULE_CODE = "CMN";
        private const string FORTE_MODULE_NAME = "Moduł administracyjny cześć wspólna";

        /// <summary>
        /// This is the name of the dictionary-level extended attribute whose value names the
        /// default element attribute. AddAttribToDict matches it case-insensitively.
        /// </summary>
        private static readonly string DomyslnyAtrybutSlownikowElementow = "Default";
        
        #region Dane modułu

        protected override string ModuleGuid()
        {
            return Resource.ModuleGUID;
        }

        protected override string ModuleName()
        {
            return Resource.ModuleName;
        }

        protected override string ModuleDesc()
        {
            return Resource.ModuleDesc;
        }
                
        public override string ModuleCode
        {
            get
            {
                return MODULE_CODE; 
            }
        }

        public override string ForteModuleName
        {
            get
            {
                return FORTE_MODULE_NAME;
            }
        }


        #endregion

        /// <summary>
        /// There are three mandatory dependencies; the documents repository must also be ordered
        /// first.
        /// </summary>
        protected override ICollection<ModuleDependency> GetDependentOnModules()
        {
            return new ModuleDependency[] {
                new ModuleDependency(this, "{5A04623F-EC5E-4154-ADAB-56080556C717}", ModuleDependencyPresence.Mandatory)
                ,new ModuleDependency (this, "{83C0CD94-B840-4ab5-81B0-4266E56C64F5}", ModuleDependencyPresence.Mandatory)
                , new ModuleDependency(this, DocumentsRepositoryModule.UniqueId, ModuleDependencyOrder.First, ModuleDependencyPresence.Mandatory)
            }; 
        }
        /// <summary>
        /// Uruchomienie modułu ADM.
        /// </summary>
        /// <param name="controller"></param>
        /// <returns></returns>
        protected override IResult Controller_StartModule(IModuleController controller)
        {
            return new CResult(base.Controller_StartModule(controller));
        }
        /// <summary>
        /// Zatrzymanie modułu ADM.
        /// </summary>
        /// <param name="controller"></param>
        /// <returns></returns>
        protected override IResult Controller_StopModule(IModuleController controller)
        {
            CResult res = new CResult("Zatrzymanie modułu wspolnego ADM");
            res.Add(base.Controller_StopModule(controller));
            return res;
        }
        /// <summary>
        /// Mount modułu csh.
        /// </summary>
        /// <returns></returns>
        public override IResult InternalPrepare()
        {
            return new CResult(base.InternalPrepare());
        }
        /// <summary>
        /// Unmount modułu csh.
        /// </summary>
        /// <returns></returns>
        public override IResult InternalUnprepare()
        {
            var res = new CResult("CMNorteAdminModule.InternalUnprepare");
            res.Check(base.InternalUnprepare());
            return res;
        }

        #region Instalacja / aktualizacja modułu


        /// <summary>
        /// The base install runs first. Each later step's result is added, so a step that only
        /// reports failure does not stop the following steps. There is no try/catch here, however,
        /// so an exception thrown by any call ends the install.
        /// </summary>
        protected override IResult InstallModule(IModuleInstallParams moduleInstallParams)
        {
            var result = new CResult(base.InstallModule(moduleInstallParams));


            // AddAttribToDict reports an error if the dictionary does not exist yet, so each
            // InstallDictionary call comes before that dictionary's attributes.
            result.Add(DictionaryResources.InstallDictionary(DictionaryResources.dictCountries, "Kraje", "Kraje", CMNForteAdminModule.MODULE_CODE, true));

            // Passing isDefaultAttr true makes "Kod kraju" the value of the countries dictionary's
            // Default attribute.
            result.Add(AddAttribToDict(FContacts.dictCountriesGuid,
                 "Kod kraju",
                 "Kod kraju",
                 true));


            result.Add(AddAttribToDict(FContacts.dictCountriesGuid,
                "(1) Nr identyfikacyjny VAT",
                "kraj.identyfikatorVAT",
                false));

            result.Add(AddAttribToDict(FContacts.dictCountriesGuid,
                "(2) Nr Identyfikacji Podatkowej",
                "kraj.identyfikatorNIP",
                false));



            // The country elements are installed only after all three country attributes exist.
            result.Add(DictionaryResources.InstallCountryDictionaryElements(DictionaryResources.dictCountries, DictionaryResources.CollectCountries(), "krajów", true));


            // For the one ProductBusinessLine value compared here, regions, districts, communes
            // and the import are skipped entirely. UpgradeModuleTo2310 uses the same test.
            if (FApplication.ProductBusinessLine != "Lorvomex Kadry i Płace")
                {
                    //Działowo w rejonie
                    result.Add(DictionaryResources.InstallDictionary(DictionaryResources.dictRegions, "Rejony", "Rejony", CMNForteAdminModule.MODULE_CODE, true));

                    // Each of the three territorial dictionaries gets "Kod GUS" as its default
                    // attribute. The extra GUS codes on districts and communes are ordinary,
                    // non-default attributes.
                    result.Add(AddAttribToDict(DictionaryResources.dictRegions,
                    "Kod GUS",
                    "Kod GUS",
                    true));

                    //DZIAŁOWO w  powiacie
                    result.Add(DictionaryResources.InstallDictionary(DictionaryResources.dictDistricts, "Powiaty", "Powiaty", CMNForteAdminModule.MODULE_CODE, true));

                    result.Add(AddAttribToDict(DictionaryResources.dictDistricts,
                        "Kod GUS",
                         "Kod GUS",
                         true));

                    
                    result.Add(AddAttribToDict(DictionaryResources.dictDistricts,
                        "Kod GUS województwa",
                        "Kod GUS województwa",
                        false)); 

                    //DZIAŁOWO w GMINIE
                    result.Add(DictionaryResources.InstallDictionary(DictionaryResources.dictCommunes, "Gminy", "Gminy", CMNForteAdminModule.MODULE_CODE, true));

                    
 
                    result.Add(AddAttribToDict(DictionaryResources.dictCommunes,
                        "Kod GUS",
                        "Kod GUS",
                        true));

                    result.Add(AddAttribToDict(DictionaryResources.dictCommunes,
                        "Kod GUS powiatu",
                        "Kod GUS powiatu",
                        false));


                    result.Add(AddAttribToDict(DictionaryResources.dictCommunes,
                        "Kod GUS województwa",
                        "Kod GUS województwa",
                        false));


                    result.Add(AddAttribToDict(DictionaryResources.dictCommunes,
                        "Rodzaj gminy GUS",
                        "Rodzaj gminy GUS",
                        false));


                    #region ImportPolishAdministrativeDivision



                    // This runs after all three dictionaries and their attributes are in place,
                    // and sends the data through the plugin's SA connection.
                    result.Add(ImportPolishAdministrativeDivision());


                    #endregion
                }

            // Units of measure and everything after them are installed regardless of business
            // line.
            result.Add(DictionaryResources.InstallDictionary(CMNPredefinedData.Constants.dictJM, "Jednostki miary", "Jednostki miary", CMNForteAdminModule.MODULE_CODE, true));
            result.Add(DictionaryResources.InstallElements(CMNPredefinedData.Constants.dictJM, CMNPredefinedData._Zbierz_JM(), "jednostek miar"));

            /* JPK v7 */
            result.Add(DictionaryResources.InstallDictionary(CMNPredefinedData.Constants.dictJpkV7GrupyTowarowe, "JPK_V7 Grupy towarowe ", "JPK_V7 Grupy towarowe", CMNForteAdminModule.MODULE_CODE, false));
            result.Add(DictionaryResources.InstallElements(CMNPredefinedData.Constants.dictJpkV7GrupyTowarowe, CMNPredefinedData._Zbierz_JpkV7GrupyTowarowe(), "JPK_V7 grup towarowych"));

            result.Add(DictionaryResources.InstallDictionary(CMNPredefinedData.Constants.dictJpkV7AtrybutyDokumentu, "JPK_V7 Atrybuty dokumentu", "JPK_V7 Atrybuty dokumentu", CMNForteAdminModule.MODULE_CODE, false));
            result.Add(DictionaryResources.InstallElements(CMNPredefinedData.Constants.dictJpkV7AtrybutyDokumentu, CMNPredefinedData._Zbierz_JpkV7AtrybutyDokumentu(), "JPK_V7 atrybutów dokumentu"));

            result.Add(DictionaryResources.InstallDepartments(CMNForteAdminModule.MODULE_CODE));

            // This is the same pair of calls that UpgradeModuleTo2500 makes.
            result.Add(DictionaryResources.InstallDictionary(CMNPredefinedData.Constants.dictZnacznikKontakty, "Znaczniki: kontakty", "Znaczniki: kontakty", MODULE_CODE, false));
            result.Add(DictionaryResources.InstallElements(CMNPredefinedData.Constants.dictZnacznikKontakty, CMNPredefinedData._Zbierz_ZnacznikiKontakty(), "znaczników kontaktów"));



            return result;
        }

        /// <summary>
        /// The base upgrade runs first. Then each version step that UpgradingModuleToVersion
        /// reports as reached runs, in ascending version order. One catch covers all the steps, so
        /// an exception in one step skips every later step, including ClearActiveDesktopSettings.
        /// </summary>
        protected override IResult UpgradeModule(IModuleUpgradeParams moduleUpgradeParams)
        {            
            var res = new CResult(base.UpgradeModule(moduleUpgradeParams));

            try
            {
                if (moduleUpgradeParams.UpgradingModuleToVersion(new Version(20, 40)))
                {
                    res.CheckAndVerify(UpgradeModuleTo2040());
                }

                if (moduleUpgradeParams.UpgradingModuleToVersion(new Version(22, 10)))
                {
                    res.CheckAndVerify(UpgradeModuleTo2210());
                }

                if (moduleUpgradeParams.UpgradingModuleToVersion(new Version(23, 10)))
                {
                    res.CheckAndVerify(UpgradeModuleTo2310());
                }

                if (moduleUpgradeParams.UpgradingModuleToVersion(new Version(24, 20)))
                {
                    res.CheckAndVerify(UpgradeModuleTo2420());
                }

                if (moduleUpgradeParams.UpgradingModuleToVersion(new Version(25, 0)))
                {
                    res.CheckAndVerify(UpgradeModuleTo2500());
                }
                // This runs only when upgrading to the latest version, after all version steps.
                if (moduleUpgradeParams.UpgradingModuleToLatestVersion)
                {
                    res.CheckAndVerify(InstallCMNPredefinedData.ClearActiveDesktopSettings());
                }
            }
            catch (Exception ex)
            {
                res.Add(ex);
            }

            return res;
        }

        /// <summary>
        /// Aktualizacja do wersji 25,00.
        /// Instalacja słownika "Znaczniki: kontakty".
        /// </summary>
        /// <returns></returns>
        private IResult UpgradeModuleTo2500()
        {
            // This repeats the contact-tag install from InstallModule for databases created before
            // it existed.
            CResult result = new CResult("Konwersja CMN do wersji 25.00");

            try
            {
                result.Add(DictionaryResources.InstallDictionary(CMNPredefinedData.Constants.dictZnacznikKontakty, "Znaczniki: kontakty", "Znaczniki: kontakty", MODULE_CODE, false));
                result.Add(DictionaryResources.InstallElements(CMNPredefinedData.Constants.dictZnacznikKontakty, CMNPredefinedData._Zbierz_ZnacznikiKontakty(), "znaczników kontaktów"));
            }
            catch(Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        /// <summary>
        /// Aktualizacja do wersji 24.20.
        /// Modyfikacja triggera STContractorsTrigger.
        /// </summary>
        /// <returns></returns>
        private IResult UpgradeModuleTo2420()
        {
            var result = new CResult("Konwersja CMN do wersji 24.20");
            // This executes the DAL command named NonQuery_AlterSTContractorsTrigger through
            // DALFExec. There is no local try/catch, so a throw reaches the catch in
            // UpgradeModule.
            var request = new CDALRequest("NonQuery_AlterSTContractorsTrigger", new DataTable("SCTReservedAnyEntity"));
            result.Add(DALFExec.ExecuteCmd(request));
            return result;
        }

        /// <summary>
        /// Aktualizacja do wersji 23.10.
        /// Instalacja słowników rejonów, powiatów i gmin oraz import polskich jednostek administracyjnych.
        /// </summary>
        /// <returns></returns>
        private IResult UpgradeModuleTo2310()
        {
            // This mirrors the territorial block of InstallModule, but deactivates all existing
            // district and commune elements before the attributes and the import.
            var result = new CResult("Konwersja CMN do wersji 23.10");

            if (FApplication.ProductBusinessLine != "Lorvomex Kadry i Płace")
            {
                try
                {
                    //Działowo w rejonie
                    result.Add(DictionaryResources.InstallDictionary(DictionaryResources.dictRegions, "Rejony", "Rejony", CMNForteAdminModule.MODULE_CODE, true));

                    result.Add(AddAttribToDict(DictionaryResources.dictRegions,
                        "Kod GUS",
                        "Kod GUS",
                        true));

                    //DZIAŁOWO w  powiacie
                    result.Add(DictionaryResources.InstallDictionary(DictionaryResources.dictDistricts, "Powiaty", "Powiaty", CMNForteAdminModule.MODULE_CODE, true));

                    // Every element already in the districts dictionary is set inactive here,
                    // before ImportPolishAdministrativeDivision runs.
                    result.Add(DisableAllElementInDictionary(DictionaryResources.dictDistricts));
                    
                    result.Add(AddAttribToDict(DictionaryResources.dictDistricts,
                            "Kod GUS",
                            "Kod GUS",
                            true));

                    
                    result.Add(AddAttribToDict(DictionaryResources.dictDistricts,
                        "Kod GUS województwa",
                        "Kod GUS województwa",
                        false));

                    //DZIAŁOWO w GMINIE
                    result.Add(DictionaryResources.InstallDictionary(DictionaryResources.dictCommunes, "Gminy", "Gminy", CMNForteAdminModule.MODULE_CODE, true));

                    result.Add(DisableAllElementInDictionary(DictionaryResources.dictCommunes));
                    
                    result.Add(AddAttribToDict(DictionaryResources.dictCommunes,
                        "Kod GUS",
                        "Kod GUS",
                        true));

                    result.Add(AddAttribToDict(DictionaryResources.dictCommunes,
                        "Kod GUS powiatu",
                        "Kod GUS powiatu",
                        false));



                    result.Add(AddAttribToDict(DictionaryResources.dictCommunes,
                        "Kod GUS województwa",
                        "Kod GUS województwa",
                        false));

                    result.Add(AddAttribToDict(DictionaryResources.dictCommunes,
                        "Rodzaj gminy GUS",
                        "Rodzaj gminy GUS",
                        false));

                    // The import result is merged with CheckAndVerify, whereas the other calls use
                    // Add.
                    result.CheckAndVerify(ImportPolishAdministrativeDivision());
                }
                catch (Exception ex)
                {
                    result.Add(ex);
                }
            }

            return result;
        }

        /// <summary>
        /// Aktualizacja do wersji 22.10.
        /// Dodanie atrybutów identyfikatorów VAT i NIP do słownika krajów.
        /// </summary>
        /// <returns></returns>
        private IResult UpgradeModuleTo2210()
        {
            var result = new CResult("Konwersja CMN do wersji 22.10");

                try
                {                     
                     // These are the same two non-default country attributes as in InstallModule.
                     // AddAttribToDict leaves them unchanged if they already exist.
                     result.Add(AddAttribToDict(FContacts.dictCountriesGuid,
                        "(1) Nr identyfikacyjny VAT",
                        "kraj.identyfikatorVAT",
                        false));

                    result.Add(AddAttribToDict(FContacts.dictCountriesGuid,
                        "(2) Nr Identyfikacji Podatkowej",
                        "kraj.identyfikatorNIP",
                        false));

                }
                catch (Exception ex)
                {
                    result.Add(ex);
                }

            return result;
        }
        /// <summary>
        /// Aktualizacja do wersji 20.40.
        /// Instalacja słowników JPK_V7 (grupy towarowe, atrybuty dokumentu).
        /// </summary>
        /// <returns></returns>
        private IResult UpgradeModuleTo2040()
        {
            // This repeats the JPK_V7 dictionary and element install from InstallModule.
            CResult result = new CResult("Konwersja CMN do wersji 20.40");

            try
            {
                result.Add(DictionaryResources.InstallDictionary(CMNPredefinedData.Constants.dictJpkV7GrupyTowarowe, "JPK_V7 Grupy towarowe ", "JPK_V7 Grupy towarowe", CMNForteAdminModule.MODULE_CODE, false));
                result.Add(DictionaryResources.InstallElements(CMNPredefinedData.Constants.dictJpkV7GrupyTowarowe, CMNPredefinedData._Zbierz_JpkV7GrupyTowarowe(), "JPK_V7 grup towarowych"));

                result.Add(DictionaryResources.InstallDictionary(CMNPredefinedData.Constants.dictJpkV7AtrybutyDokumentu, "JPK_V7 Atrybuty dokumentu", "JPK_V7 Atrybuty dokumentu", CMNForteAdminModule.MODULE_CODE, false));
                result.Add(DictionaryResources.InstallElements(CMNPredefinedData.Constants.dictJpkV7AtrybutyDokumentu, CMNPredefinedData._Zbierz_JpkV7AtrybutyDokumentu(), "JPK_V7 atrybutów dokumentu"));
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        /// <summary>
        /// Makes sure a dictionary has the named extended attribute and, when isDefaultAttr is
        /// true, that its Default attribute points to that name. It saves only if something
        /// changed. For example, the first call for countries with "Kod kraju" and true finds
        /// neither attribute: it adds Default with the value "Kod kraju", adds "Kod kraju", and
        /// saves. A repeat call finds both, with a matching value, so it does not save.
        /// </summary>
        public static CResult AddAttribToDict(Guid dictGuid, string strAtrName, string strAtrTitle, bool isDefaultAttr = false)
        {
            CResult result = new CResult("AddAttribToDict");

            IDict dict;

            // Both a failed lookup and a null dictionary produce the same "dictionary should
            // already exist" error, and nothing is changed.
            if ( !(bool)result.Check(FDicts.GetDict(new CIdentifier(dictGuid), out dict)) || dict == null)
            {
                result.Add(new Exception("Słownik powinnien być już założony"));
            }
            else
            {
                IExAttribute defLibAttr = null;
                IExAttribute attr = null;
                bool change = false;

                if (dict.ExtendedAttributes != null)
                {
                    foreach(IExAttribute atr in dict.ExtendedAttributes)
                    {
                        // A single pass looks for both the target attribute and Default, comparing
                        // upper-cased names, so "kod kraju" matches "Kod kraju". The loop stops
                        // once both are found.
                        string atrName = atr.Name.ToUpper();
                        if ( atrName == strAtrName.ToUpper() )
                        {
                            attr = atr;
                        }
                        if (atrName == DomyslnyAtrybutSlownikowElementow.ToUpper())
                        {
                            defLibAttr = atr;
                        }

                        if((attr != null) && (defLibAttr != null))
                        {
                            break;
                        }
                    }
                }

                //sprawdzenie czy mamy atrybut defaultowy na slowniku i czy ma wartość
                if(isDefaultAttr)
                {
                    if (defLibAttr == null)
                    {
                        change = true;
                        dict.AddExtendedAttribute(DomyslnyAtrybutSlownikowElementow, DomyslnyAtrybutSlownikowElementow, strAtrName, true, false);
                    }
                    //Na slowniku mamy atrybut defaultowy, ale ma inna wartosc
                    else if((string)defLibAttr.Value != strAtrName)
                    {
                        // The value comparison above is ordinal and case-sensitive, unlike the
                        // name matching. A value that differs only in case is therefore rewritten,
                        // and the dictionary is saved.
                        defLibAttr.Value = strAtrName;
                        change = true;
                    }
                }

                //sprawdzenie czy mamy słownikowy atrybut właściwy na slowniku 
                if (attr == null)
                {

                    change = true;
                    // The attribute is added with an empty value. An existing attribute with the
                    // same name is left as it is, even if its title differs from strAtrTitle.
                    dict.AddExtendedAttribute(strAtrTitle, strAtrName, "", true, true);
                }

                //Sprawdzenie czy należy zapisać słownik
                if(change)
                {
                    ((IDataTargetFasade)dict).CompleteRead = true;
                    // The save happens only when an attribute was added or the Default value
                    // changed. The cast above sets CompleteRead on the dictionary just before the
                    // save.
                    result.Add(FDicts.SaveDict(dict));
                }
            }
            return result;
        }

        /// <summary>
        /// Sets Active to false on every element of an existing dictionary, saving each element
        /// separately and collecting each save result. An empty dictionary changes nothing, and a
        /// missing one yields an error.
        /// </summary>
        private CResult DisableAllElementInDictionary(Guid dictGuid)
        {
            CResult result = new CResult("DisableAllElementInDictionary");

            IDict dict;

            if (!(bool)result.Check(FDicts.GetDict(new CIdentifier(dictGuid), out dict)) || dict == null)
            {
                result.Add(new Exception("Słownik powinnien być już założony"));
            }
            else
            {
                DREnumerable<CElement> elements;
                FElements.GetElements(new CIdentifier(dictGuid), out elements);
                var tmpList = elements.ToList<CElement>();
                if (tmpList != null && tmpList.Count() > 0)
                {
                    foreach (CElement el in tmpList)
                    {
                        el.Active = false;
                        result.Add(FElements.SaveElement(el));
                    }
                }
            }
            return result;
        }
        #endregion

        #region IDisposable Support
        /// <summary>
        /// Set by the first Dispose(bool) call, so later calls do nothing further.
        /// </summary>
        private bool disposedValue = false; // Aby wykryć nadmiarowe wywołania

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        // Ten kod jest dodany, aby prawidłowo zaimplementować model usuwania.
        ~CMNForteAdminModule()
        {
            // Nie zmieniaj tego kodu. Umieść kod czyszczący powyżej w metodzie Dispose(bool disposing).
            Dispose(false);
        }

        // Ten kod jest dodany, aby prawidłowo zaimplementować wzorzec możliwego do usunięcia.
        public void Dispose()
        {
            // Not change the order of disposing resources
            Dispose(true);
            // Stops the finalizer from calling Dispose(false) again after an explicit Dispose.
            GC.SuppressFinalize(this);
        }
        #endregion
        /// <summary>
        /// Creates the plugin and keeps it in dalPlugin for the administrative-division import,
        /// besides returning it. If the constructor throws, pluginInstance stays null and the
        /// exception is in the result.
        /// </summary>
        protected override IResult CreatePluginInstance(out IDALPlugin pluginInstance)
        {
            pluginInstance = null;

            var result = new CResult("CreatePluginInstance");

            try
            {
                this.dalPlugin = new CMNForteAdminMSSQLServerDALPlugin();

                pluginInstance = dalPlugin;
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }

        /// <summary>
        /// Each access builds a new list holding the single common index-settings resource string.
        /// </summary>
        public List<string> IndexesSettings => new List<string> { Resources.Indexes.IndexesSettings.Common_IndexesSettings };

        #region Polskie jednostki administracyjne
        /// <summary>
        /// Instalowanie danych z tabel polskich jednostek administracyjnych (wojewodztwa, powiaty, gminy) 
        /// </summary>
        private IResult ImportPolishAdministrativeDivision()
        {
            // Deserializes three JSON resource strings into DataTables with Newtonsoft.Json,
            // keeping their order, and passes them on together. A deserialization error is caught
            // here, and then no table is sent at all.
            CResult result = new CResult("Instalowanie polskich danych administracyjnych");
            try
            {
                List<DataTable> tables = new List<DataTable>
                {
                    (DataTable)Newtonsoft.Json.JsonConvert.DeserializeObject(ExtendedData.PolishAdministrativeDivision1, typeof(DataTable)),
                    (DataTable)Newtonsoft.Json.JsonConvert.DeserializeObject(ExtendedData.PolishAdministrativeDivision2, typeof(DataTable)),
                    (DataTable)Newtonsoft.Json.JsonConvert.DeserializeObject(ExtendedData.PolishAdministrativeDivision3, typeof(DataTable)),
                };
                result.CheckAndVerify(UpdatePolishAdministrativeDivision(tables));
            }
            catch(Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        /// <summary>
        /// Calls the stored procedure Common.UpdatePolishAdministrationDivision once per table,
        /// each time on the plugin's SA connection. An exception stops the remaining tables and is
        /// recorded in the result. The using block disposes the connection when the loop ends.
        /// </summary>
        private IResult UpdatePolishAdministrativeDivision(List<DataTable> tables)
        {
            CResult result = new CResult("Instalowanie polskich danych administracyjnych");
            try
            {
                using (var connection = this.dalPlugin.getSAConnection())
                {
                    var builder = new SqlConnectionStringBuilder(connection.ConnectionString);

                    int counter = 0;

                    foreach (DataTable table in tables)
                    {
                        using (var cmd = new SqlCommand("Common.UpdatePolishAdministrationDivision", (SqlConnection)connection))
                        {
                            // Each call may run for up to 3600 seconds.
                            cmd.CommandTimeout = 3600;
                            cmd.CommandType = CommandType.StoredProcedure;
                            // The DataTable is sent as the procedure's table-valued parameter.
                            cmd.Parameters.AddWithValue("@polishAdministrationDivision", SqlDbType.Structured).Value = table;
                            //Parametr @releaseResources do zwolnienia zasobów wykorzystywanych przez Merge
                            cmd.Parameters.AddWithValue("@releaseResources", SqlDbType.Bit).Value = Convert.ToByte(counter == tables.Count - 1);
                            // @releaseResources is 1 only for the last table. With three tables,
                            // counter runs 0, 1, 2 against Count − 1 = 2, giving the values 0, 0,
                            // 1.
                            cmd.ExecuteNonQuery();
                        }

                        counter++;
                    }
                }
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        #endregion
    }
}
