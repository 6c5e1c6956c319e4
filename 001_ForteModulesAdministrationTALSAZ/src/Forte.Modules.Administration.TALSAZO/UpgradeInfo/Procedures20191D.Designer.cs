namespace Forte.Modules.Administration.TALSAZO.UpgradeInfo {
    /// <summary>
    ///   Klasa zasobu wielojęzycznego sterowanego nazwami kluczy itp.
    /// </summary>
    // Wygenerowano automatycznie za pomocą narzędzia StronglyTypedResourceBuilder
    // klasa za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć składową, edytuj plik ResX, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str lub przebuduj swój projekt VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Procedures20191D {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Procedures20191D() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie klasy ResourceManager, używanej przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Forte.Modules.Administration.TALSAZO.UpgradeInfo.Procedures20191D", typeof(Procedures20191D).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania bieżącą właściwość CurrentUICulture wątku bieżącego dla wszystkich
        ///   przypadków przeszukiwania zasobów za pomocą tej silnie typizowanej klasy zasobów.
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
        
        internal static string CopyOwnFieldsFromWarehousetoFVS_proc {
            get {
                return ResourceManager.GetString("CopyOwnFieldsFromWarehousetoFVS_proc", resourceCulture);
            }
        }
        
        internal static string CopyOwnFieldsFromWarehouseToFWE_proc {
            get {
                return ResourceManager.GetString("CopyOwnFieldsFromWarehouseToFWE_proc", resourceCulture);
            }
        }
        
        internal static string GenerateReservationsToBuffer_proc {
            get {
                return ResourceManager.GetString("GenerateReservationsToBuffer_proc", resourceCulture);
            }
        }
        
        internal static string GetBasePrice_function {
            get {
                return ResourceManager.GetString("GetBasePrice_function", resourceCulture);
            }
        }
        
        internal static string Hm_dk_generujdokumenthn_proc {
            get {
                return ResourceManager.GetString("Hm_dk_generujdokumenthn_proc", resourceCulture);
            }
        }
        
        internal static string Hm_dk_generujdokumentwz_proc {
            get {
                return ResourceManager.GetString("Hm_dk_generujdokumentwz_proc", resourceCulture);
            }
        }
        
        internal static string Hm_dk_generujdokumentwzzzo_proc {
            get {
                return ResourceManager.GetString("Hm_dk_generujdokumentwzzzo_proc", resourceCulture);
            }
        }
        
        internal static string hm_RZ_ZmianaPowiazaniaZDostawaMain_proc {
            get {
                return ResourceManager.GetString("hm_RZ_ZmianaPowiazaniaZDostawaMain_proc", resourceCulture);
            }
        }
        
        internal static string InsertDocumentDescriptionTypes_proc {
            get {
                return ResourceManager.GetString("InsertDocumentDescriptionTypes_proc", resourceCulture);
            }
        }
        
        internal static string RecalculateSaleDocument_proc {
            get {
                return ResourceManager.GetString("RecalculateSaleDocument_proc", resourceCulture);
            }
        }
        
        internal static string SaveDocumentToBuffer_proc {
            get {
                return ResourceManager.GetString("SaveDocumentToBuffer_proc", resourceCulture);
            }
        }
        
        internal static string SaveSaleDocumentHeader_proc {
            get {
                return ResourceManager.GetString("SaveSaleDocumentHeader_proc", resourceCulture);
            }
        }
        
        internal static string SaveSaleDocumentPositions_proc {
            get {
                return ResourceManager.GetString("SaveSaleDocumentPositions_proc", resourceCulture);
            }
        }
        
        internal static string stdhm_delete_zz_proc {
            get {
                return ResourceManager.GetString("stdhm_delete_zz_proc", resourceCulture);
            }
        }
        
        internal static string stdhm_insert_zz_proc {
            get {
                return ResourceManager.GetString("stdhm_insert_zz_proc", resourceCulture);
            }
        }
        
        internal static string UpdateSaleDocumentHeader_proc {
            get {
                return ResourceManager.GetString("UpdateSaleDocumentHeader_proc", resourceCulture);
            }
        }
        
        internal static string XMLToTempTables_proc {
            get {
                return ResourceManager.GetString("XMLToTempTables_proc", resourceCulture);
            }
        }
    }
}
