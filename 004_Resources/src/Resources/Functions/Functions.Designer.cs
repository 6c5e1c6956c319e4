#pragma warning disable 1591

namespace Forte.Modules.Administration.FKF.Resources.Functions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Ta klasa jest wygenerowana automatycznie przez klasę StronglyTypedResourceBuilder
    // za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć składową, edytuj plik ResX, a następnie
    //  uruchom ponownie ResGen z opcją /str lub przebuduj projekt
    // usprawnić ResGen użycie opcji /str.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Functions {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Functions() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Forte.Modules.Administration.FKF.Resources.Functions.Functions", typeof(Functions).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania bieżącą właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków przydziału zasobów za pomocą tej silnie typizowanej klasy zasobów.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do AccountingTurnoversPerMonthBOOR_function.
        /// </summary>
        internal static string AccountingTurnoversPerMonthBOOR_function {
            get {
                return ResourceManager.GetString("AccountingTurnoversPerMonthBOOR_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do AccountingTurnoversPerMonthCardIndexView_function.
        /// </summary>
        internal static string AccountingTurnoversPerMonthCardIndexView_function {
            get {
                return ResourceManager.GetString("AccountingTurnoversPerMonthCardIndexView_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do amsys_AddPrefix_function.
        /// </summary>
        internal static string amsys_AddPrefix_function {
            get {
                return ResourceManager.GetString("amsys_AddPrefix_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do amsys_TableChecks_function.
        /// </summary>
        internal static string amsys_TableChecks_function {
            get {
                return ResourceManager.GetString("amsys_TableChecks_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do amsys_TableDefaults_function.
        /// </summary>
        internal static string amsys_TableDefaults_function {
            get {
                return ResourceManager.GetString("amsys_TableDefaults_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do amsys_TableForeignKeys_function.
        /// </summary>
        internal static string amsys_TableForeignKeys_function {
            get {
                return ResourceManager.GetString("amsys_TableForeignKeys_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do amsys_TableIndexes_function.
        /// </summary>
        internal static string amsys_TableIndexes_function {
            get {
                return ResourceManager.GetString("amsys_TableIndexes_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do amsys_TablePrimaryKeys_function.
        /// </summary>
        internal static string amsys_TablePrimaryKeys_function {
            get {
                return ResourceManager.GetString("amsys_TablePrimaryKeys_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do amsys_TableUniqueConstraints_function.
        /// </summary>
        internal static string amsys_TableUniqueConstraints_function {
            get {
                return ResourceManager.GetString("amsys_TableUniqueConstraints_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do BadDebts_Corrections_function.
        /// </summary>
        internal static string BadDebts_Corrections_function {
            get {
                return ResourceManager.GetString("BadDebts_Corrections_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do BadDebts_VatRegisters_function.
        /// </summary>
        internal static string BadDebts_VatRegisters_function {
            get {
                return ResourceManager.GetString("BadDebts_VatRegisters_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do ExistsIncompleteOssProcedureData_function.
        /// </summary>
        internal static string ExistsIncompleteOssProcedureData_function {
            get {
                return ResourceManager.GetString("ExistsIncompleteOssProcedureData_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_CheckIfAnyAccountTargetsMask_function.
        /// </summary>
        internal static string fk_CheckIfAnyAccountTargetsMask_function {
            get {
                return ResourceManager.GetString("fk_CheckIfAnyAccountTargetsMask_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_CzyRozPotencjalne_function.
        /// </summary>
        internal static string fk_CzyRozPotencjalne_function {
            get {
                return ResourceManager.GetString("fk_CzyRozPotencjalne_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_fDodajOR_function.
        /// </summary>
        internal static string fk_fDodajOR_function {
            get {
                return ResourceManager.GetString("fk_fDodajOR_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_fDodajOR_okres_function.
        /// </summary>
        internal static string fk_fDodajOR_okres_function {
            get {
                return ResourceManager.GetString("fk_fDodajOR_okres_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_FGetDocumentsFromPWF.
        /// </summary>
        internal static string fk_FGetDocumentsFromPWF {
            get {
                return ResourceManager.GetString("fk_FGetDocumentsFromPWF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_FindAttrib_function.
        /// </summary>
        internal static string fk_FindAttrib_function {
            get {
                return ResourceManager.GetString("fk_FindAttrib_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_FkontaNaprawa_function.
        /// </summary>
        internal static string fk_FkontaNaprawa_function {
            get {
                return ResourceManager.GetString("fk_FkontaNaprawa_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_FkontaOkres_function.
        /// </summary>
        internal static string fk_FkontaOkres_function {
            get {
                return ResourceManager.GetString("fk_FkontaOkres_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_FOKRES_function.
        /// </summary>
        internal static string fk_FOKRES_function {
            get {
                return ResourceManager.GetString("fk_FOKRES_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_GetEasterDay_function.
        /// </summary>
        internal static string fk_GetEasterDay_function {
            get {
                return ResourceManager.GetString("fk_GetEasterDay_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_GetExtendedAccountName_function.
        /// </summary>
        internal static string fk_GetExtendedAccountName_function {
            get {
                return ResourceManager.GetString("fk_GetExtendedAccountName_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_GetFullEvidenceNumber_function.
        /// </summary>
        internal static string fk_GetFullEvidenceNumber_function {
            get {
                return ResourceManager.GetString("fk_GetFullEvidenceNumber_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_GetKartId_function.
        /// </summary>
        internal static string fk_GetKartId_function {
            get {
                return ResourceManager.GetString("fk_GetKartId_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_GetKartSymbol_function.
        /// </summary>
        internal static string fk_GetKartSymbol_function {
            get {
                return ResourceManager.GetString("fk_GetKartSymbol_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_GetNextBusinessDay_function.
        /// </summary>
        internal static string fk_GetNextBusinessDay_function {
            get {
                return ResourceManager.GetString("fk_GetNextBusinessDay_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_GetQuarterTextFromDate_function.
        /// </summary>
        internal static string fk_GetQuarterTextFromDate_function {
            get {
                return ResourceManager.GetString("fk_GetQuarterTextFromDate_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_GetRomanMonth_function.
        /// </summary>
        internal static string fk_GetRomanMonth_function {
            get {
                return ResourceManager.GetString("fk_GetRomanMonth_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_GetRzymskiKwartal_function.
        /// </summary>
        internal static string fk_GetRzymskiKwartal_function {
            get {
                return ResourceManager.GetString("fk_GetRzymskiKwartal_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_GetSkrotyTypowDokRD_Odb_function.
        /// </summary>
        internal static string fk_GetSkrotyTypowDokRD_Odb_function {
            get {
                return ResourceManager.GetString("fk_GetSkrotyTypowDokRD_Odb_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_GetTypOkresuDeklaracji_function.
        /// </summary>
        internal static string fk_GetTypOkresuDeklaracji_function {
            get {
                return ResourceManager.GetString("fk_GetTypOkresuDeklaracji_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_GetWzorceForTypDok_function.
        /// </summary>
        internal static string fk_GetWzorceForTypDok_function {
            get {
                return ResourceManager.GetString("fk_GetWzorceForTypDok_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_GetYearSignatureFromDate_function.
        /// </summary>
        internal static string fk_GetYearSignatureFromDate_function {
            get {
                return ResourceManager.GetString("fk_GetYearSignatureFromDate_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_IsNonTaxAccount_function.
        /// </summary>
        internal static string fk_IsNonTaxAccount_function {
            get {
                return ResourceManager.GetString("fk_IsNonTaxAccount_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_IstniejaDokumentyWgFlagi_function.
        /// </summary>
        internal static string fk_IstniejaDokumentyWgFlagi_function {
            get {
                return ResourceManager.GetString("fk_IstniejaDokumentyWgFlagi_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_kwotaRK_function.
        /// </summary>
        internal static string fk_kwotaRK_function {
            get {
                return ResourceManager.GetString("fk_kwotaRK_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_Mpp_KwotaVatDlaTransakcji_function.
        /// </summary>
        internal static string fk_Mpp_KwotaVatDlaTransakcji_function {
            get {
                return ResourceManager.GetString("fk_Mpp_KwotaVatDlaTransakcji_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_o365_DBfn_PayablePeriods_function.
        /// </summary>
        internal static string fk_o365_DBfn_PayablePeriods_function {
            get {
                return ResourceManager.GetString("fk_o365_DBfn_PayablePeriods_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_o365_DBfn_ReceivablePeriods_function.
        /// </summary>
        internal static string fk_o365_DBfn_ReceivablePeriods_function {
            get {
                return ResourceManager.GetString("fk_o365_DBfn_ReceivablePeriods_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_PobierzPozycjeAsTable_function.
        /// </summary>
        internal static string fk_PobierzPozycjeAsTable_function {
            get {
                return ResourceManager.GetString("fk_PobierzPozycjeAsTable_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_RejestrVatGrupa_function.
        /// </summary>
        internal static string fk_RejestrVatGrupa_function {
            get {
                return ResourceManager.GetString("fk_RejestrVatGrupa_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_RejestrVatOkresMax_function.
        /// </summary>
        internal static string fk_RejestrVatOkresMax_function {
            get {
                return ResourceManager.GetString("fk_RejestrVatOkresMax_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_RejestrVatStawkaProcent_function.
        /// </summary>
        internal static string fk_RejestrVatStawkaProcent_function {
            get {
                return ResourceManager.GetString("fk_RejestrVatStawkaProcent_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_RejestrVatTypMetody_function.
        /// </summary>
        internal static string fk_RejestrVatTypMetody_function {
            get {
                return ResourceManager.GetString("fk_RejestrVatTypMetody_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_SignificantDfferenceOrNull_function.
        /// </summary>
        internal static string fk_SignificantDfferenceOrNull_function {
            get {
                return ResourceManager.GetString("fk_SignificantDfferenceOrNull_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_VATLiczbaDni_function.
        /// </summary>
        internal static string fk_VATLiczbaDni_function {
            get {
                return ResourceManager.GetString("fk_VATLiczbaDni_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_VATLiczbaDniExt_function.
        /// </summary>
        internal static string fk_VATLiczbaDniExt_function {
            get {
                return ResourceManager.GetString("fk_VATLiczbaDniExt_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_VATObslugiwany2_function.
        /// </summary>
        internal static string fk_VATObslugiwany2_function {
            get {
                return ResourceManager.GetString("fk_VATObslugiwany2_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fn_KontoToStr_function.
        /// </summary>
        internal static string fn_KontoToStr_function {
            get {
                return ResourceManager.GetString("fn_KontoToStr_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fn_KontoToStrAsTable_function.
        /// </summary>
        internal static string fn_KontoToStrAsTable_function {
            get {
                return ResourceManager.GetString("fn_KontoToStrAsTable_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fn_KontoToStrSlownikAsTable_function.
        /// </summary>
        internal static string fn_KontoToStrSlownikAsTable_function {
            get {
                return ResourceManager.GetString("fn_KontoToStrSlownikAsTable_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fn_KontoToStrSlownikAsTable2_function.
        /// </summary>
        internal static string fn_KontoToStrSlownikAsTable2_function {
            get {
                return ResourceManager.GetString("fn_KontoToStrSlownikAsTable2_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fnGetUtcDate_function.
        /// </summary>
        internal static string fnGetUtcDate_function {
            get {
                return ResourceManager.GetString("fnGetUtcDate_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fnMayDeleteContractor.
        /// </summary>
        internal static string fnMayDeleteContractor {
            get {
                return ResourceManager.GetString("fnMayDeleteContractor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fnMayDeleteDictionary.
        /// </summary>
        internal static string fnMayDeleteDictionary {
            get {
                return ResourceManager.GetString("fnMayDeleteDictionary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fnMayDeleteDictionaryElement.
        /// </summary>
        internal static string fnMayDeleteDictionaryElement {
            get {
                return ResourceManager.GetString("fnMayDeleteDictionaryElement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fnMayDeleteEmployee.
        /// </summary>
        internal static string fnMayDeleteEmployee {
            get {
                return ResourceManager.GetString("fnMayDeleteEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fnMayDeletePerson.
        /// </summary>
        internal static string fnMayDeletePerson {
            get {
                return ResourceManager.GetString("fnMayDeletePerson", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fnMayDeleteUser.
        /// </summary>
        internal static string fnMayDeleteUser {
            get {
                return ResourceManager.GetString("fnMayDeleteUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do FormatujOkresDeklaracji_function.
        /// </summary>
        internal static string FormatujOkresDeklaracji_function {
            get {
                return ResourceManager.GetString("FormatujOkresDeklaracji_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do GetAccountInfoAsTable_function.
        /// </summary>
        internal static string GetAccountInfoAsTable_function {
            get {
                return ResourceManager.GetString("GetAccountInfoAsTable_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do GetAccountingRecordsAccounts_function.
        /// </summary>
        internal static string GetAccountingRecordsAccounts_function {
            get {
                return ResourceManager.GetString("GetAccountingRecordsAccounts_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do GetAccountingTurnoversAccounts_function.
        /// </summary>
        internal static string GetAccountingTurnoversAccounts_function {
            get {
                return ResourceManager.GetString("GetAccountingTurnoversAccounts_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do GetAccountPlanId_function.
        /// </summary>
        internal static string GetAccountPlanId_function {
            get {
                return ResourceManager.GetString("GetAccountPlanId_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do GetAccountsPlanAsTree_function.
        /// </summary>
        internal static string GetAccountsPlanAsTree_function {
            get {
                return ResourceManager.GetString("GetAccountsPlanAsTree_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do GetCechyZapisu_function.
        /// </summary>
        internal static string GetCechyZapisu_function {
            get {
                return ResourceManager.GetString("GetCechyZapisu_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do GetContractorEvidenceNumberAsTable_function.
        /// </summary>
        internal static string GetContractorEvidenceNumberAsTable_function {
            get {
                return ResourceManager.GetString("GetContractorEvidenceNumberAsTable_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do GetDictionaryOrCardIndexChildAccount_function.
        /// </summary>
        internal static string GetDictionaryOrCardIndexChildAccount_function {
            get {
                return ResourceManager.GetString("GetDictionaryOrCardIndexChildAccount_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do GetEdpEntryCategory_function.
        /// </summary>
        internal static string GetEdpEntryCategory_function {
            get {
                return ResourceManager.GetString("GetEdpEntryCategory_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do GetExtendedAccountInfoAsTable_function.
        /// </summary>
        internal static string GetExtendedAccountInfoAsTable_function {
            get {
                return ResourceManager.GetString("GetExtendedAccountInfoAsTable_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do GetInactiveChildAccounts_function.
        /// </summary>
        internal static string GetInactiveChildAccounts_function {
            get {
                return ResourceManager.GetString("GetInactiveChildAccounts_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do GetNextAccountLevelInfoAsTable_function.
        /// </summary>
        internal static string GetNextAccountLevelInfoAsTable_function {
            get {
                return ResourceManager.GetString("GetNextAccountLevelInfoAsTable_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do GetNumerDK_function.
        /// </summary>
        internal static string GetNumerDK_function {
            get {
                return ResourceManager.GetString("GetNumerDK_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do GetNumerDKAsTable_function.
        /// </summary>
        internal static string GetNumerDKAsTable_function {
            get {
                return ResourceManager.GetString("GetNumerDKAsTable_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do GetOffsetAccounts_function.
        /// </summary>
        internal static string GetOffsetAccounts_function {
            get {
                return ResourceManager.GetString("GetOffsetAccounts_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do GetProcedureOSSIncludeDataFromBufferSetting_function.
        /// </summary>
        internal static string GetProcedureOSSIncludeDataFromBufferSetting_function {
            get {
                return ResourceManager.GetString("GetProcedureOSSIncludeDataFromBufferSetting_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do GetSubjectShortcut_function.
        /// </summary>
        internal static string GetSubjectShortcut_function {
            get {
                return ResourceManager.GetString("GetSubjectShortcut_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do IsPersonUsed_function.
        /// </summary>
        internal static string IsPersonUsed_function {
            get {
                return ResourceManager.GetString("IsPersonUsed_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do JpkV7_AddAttributes_function.
        /// </summary>
        internal static string JpkV7_AddAttributes_function {
            get {
                return ResourceManager.GetString("JpkV7_AddAttributes_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do JpkV7_SubtractAttributes_function.
        /// </summary>
        internal static string JpkV7_SubtractAttributes_function {
            get {
                return ResourceManager.GetString("JpkV7_SubtractAttributes_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do PobierzDaneUzytkownikaAsTable_function.
        /// </summary>
        internal static string PobierzDaneUzytkownikaAsTable_function {
            get {
                return ResourceManager.GetString("PobierzDaneUzytkownikaAsTable_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do PobierzDateMetodyKasowejAsTable_function.
        /// </summary>
        internal static string PobierzDateMetodyKasowejAsTable_function {
            get {
                return ResourceManager.GetString("PobierzDateMetodyKasowejAsTable_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do PobierzDateOperacjiAsTable_function.
        /// </summary>
        internal static string PobierzDateOperacjiAsTable_function {
            get {
                return ResourceManager.GetString("PobierzDateOperacjiAsTable_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do PobierzStatusRozliczenieWgDatyOperacjiAsTable_function.
        /// </summary>
        internal static string PobierzStatusRozliczenieWgDatyOperacjiAsTable_function {
            get {
                return ResourceManager.GetString("PobierzStatusRozliczenieWgDatyOperacjiAsTable_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do PobierzStatusRozliczenieWgTerminuPlatnosciAsTable_function.
        /// </summary>
        internal static string PobierzStatusRozliczenieWgTerminuPlatnosciAsTable_function {
            get {
                return ResourceManager.GetString("PobierzStatusRozliczenieWgTerminuPlatnosciAsTable_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do PobierzStatusVatNiepoprawnyAsTable_function.
        /// </summary>
        internal static string PobierzStatusVatNiepoprawnyAsTable_function {
            get {
                return ResourceManager.GetString("PobierzStatusVatNiepoprawnyAsTable_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do PobierzStatusVatOczekujacyAsTable_function.
        /// </summary>
        internal static string PobierzStatusVatOczekujacyAsTable_function {
            get {
                return ResourceManager.GetString("PobierzStatusVatOczekujacyAsTable_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do RejestrVatProporcjaAsTable_function.
        /// </summary>
        internal static string RejestrVatProporcjaAsTable_function {
            get {
                return ResourceManager.GetString("RejestrVatProporcjaAsTable_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do RejestrVatTypMetodyAsTable_function.
        /// </summary>
        internal static string RejestrVatTypMetodyAsTable_function {
            get {
                return ResourceManager.GetString("RejestrVatTypMetodyAsTable_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do Rodo_GetKontrahentForPerson_function.
        /// </summary>
        internal static string Rodo_GetKontrahentForPerson_function {
            get {
                return ResourceManager.GetString("Rodo_GetKontrahentForPerson_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do Rodo_GetPracownikForPerson_function.
        /// </summary>
        internal static string Rodo_GetPracownikForPerson_function {
            get {
                return ResourceManager.GetString("Rodo_GetPracownikForPerson_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do Rodo_IsAnonymizedPartially_function.
        /// </summary>
        internal static string Rodo_IsAnonymizedPartially_function {
            get {
                return ResourceManager.GetString("Rodo_IsAnonymizedPartially_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do Rodo_IsKontrahentForPersonUsed_function.
        /// </summary>
        internal static string Rodo_IsKontrahentForPersonUsed_function {
            get {
                return ResourceManager.GetString("Rodo_IsKontrahentForPersonUsed_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do Rodo_IsPracownikForPersonUsed_function.
        /// </summary>
        internal static string Rodo_IsPracownikForPersonUsed_function {
            get {
                return ResourceManager.GetString("Rodo_IsPracownikForPersonUsed_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do Rodo_Korekty_function.
        /// </summary>
        internal static string Rodo_Korekty_function {
            get {
                return ResourceManager.GetString("Rodo_Korekty_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do Rodo_OkresAnonimizacji_function.
        /// </summary>
        internal static string Rodo_OkresAnonimizacji_function {
            get {
                return ResourceManager.GetString("Rodo_OkresAnonimizacji_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do TryGetEvidenceNumberFromDocumentsAsTable_function.
        /// </summary>
        internal static string TryGetEvidenceNumberFromDocumentsAsTable_function {
            get {
                return ResourceManager.GetString("TryGetEvidenceNumberFromDocumentsAsTable_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do TryGetEvidenceNumberFromXTAsTable_function.
        /// </summary>
        internal static string TryGetEvidenceNumberFromXTAsTable_function {
            get {
                return ResourceManager.GetString("TryGetEvidenceNumberFromXTAsTable_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do VatRegister_AssignGroup_function.
        /// </summary>
        internal static string VatRegister_AssignGroup_function {
            get {
                return ResourceManager.GetString("VatRegister_AssignGroup_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do WyliczOkresWarunkowyAsTable_function.
        /// </summary>
        internal static string WyliczOkresWarunkowyAsTable_function {
            get {
                return ResourceManager.GetString("WyliczOkresWarunkowyAsTable_function", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
