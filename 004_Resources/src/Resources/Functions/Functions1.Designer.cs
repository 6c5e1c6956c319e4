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
    internal class Functions1 {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Functions1() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Forte.Modules.Administration.FKF.Resources.Functions.Functions1", typeof(Functions1).Assembly);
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
        ///   Szuka zlokalizowanego ciągu podobnego do AccountingTurnoversBOORComponents_function.
        /// </summary>
        internal static string AccountingTurnoversBOORComponents_function {
            get {
                return ResourceManager.GetString("AccountingTurnoversBOORComponents_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do AccountsMarkersCardIndexView_function.
        /// </summary>
        internal static string AccountsMarkersCardIndexView_function {
            get {
                return ResourceManager.GetString("AccountsMarkersCardIndexView_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do BadDebts_ReadPositions_function.
        /// </summary>
        internal static string BadDebts_ReadPositions_function {
            get {
                return ResourceManager.GetString("BadDebts_ReadPositions_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do BadDebts_Settlements_function.
        /// </summary>
        internal static string BadDebts_Settlements_function {
            get {
                return ResourceManager.GetString("BadDebts_Settlements_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do BadDebtsCIT_Corrections_function.
        /// </summary>
        internal static string BadDebtsCIT_Corrections_function {
            get {
                return ResourceManager.GetString("BadDebtsCIT_Corrections_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do BadDebtsCIT_Settlements_function.
        /// </summary>
        internal static string BadDebtsCIT_Settlements_function {
            get {
                return ResourceManager.GetString("BadDebtsCIT_Settlements_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do CzyVATObslugiwany2AsTable_function.
        /// </summary>
        internal static string CzyVATObslugiwany2AsTable_function {
            get {
                return ResourceManager.GetString("CzyVATObslugiwany2AsTable_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_FGetRejestryOkres_function.
        /// </summary>
        internal static string fk_FGetRejestryOkres_function {
            get {
                return ResourceManager.GetString("fk_FGetRejestryOkres_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_FGetZapisyDokumentu_function.
        /// </summary>
        internal static string fk_FGetZapisyDokumentu_function {
            get {
                return ResourceManager.GetString("fk_FGetZapisyDokumentu_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_FGetZapisyDokumentuWaluta_function.
        /// </summary>
        internal static string fk_FGetZapisyDokumentuWaluta_function {
            get {
                return ResourceManager.GetString("fk_FGetZapisyDokumentuWaluta_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do fk_FGetZespolyKont_function.
        /// </summary>
        internal static string fk_FGetZespolyKont_function {
            get {
                return ResourceManager.GetString("fk_FGetZespolyKont_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do GetAccountsPlanBranches_function.
        /// </summary>
        internal static string GetAccountsPlanBranches_function {
            get {
                return ResourceManager.GetString("GetAccountsPlanBranches_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do GetChildDictionaryInfoAsTable_function.
        /// </summary>
        internal static string GetChildDictionaryInfoAsTable_function {
            get {
                return ResourceManager.GetString("GetChildDictionaryInfoAsTable_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do GetFullEvidenceNumberAsTable_function.
        /// </summary>
        internal static string GetFullEvidenceNumberAsTable_function {
            get {
                return ResourceManager.GetString("GetFullEvidenceNumberAsTable_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do GetOffsetAccountsSubjects_function.
        /// </summary>
        internal static string GetOffsetAccountsSubjects_function {
            get {
                return ResourceManager.GetString("GetOffsetAccountsSubjects_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do MatchAccount_function.
        /// </summary>
        internal static string MatchAccount_function {
            get {
                return ResourceManager.GetString("MatchAccount_function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego ciągu podobnego do PobierzVATLiczbaDniExtAsTable_function.
        /// </summary>
        internal static string PobierzVATLiczbaDniExtAsTable_function {
            get {
                return ResourceManager.GetString("PobierzVATLiczbaDniExtAsTable_function", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
