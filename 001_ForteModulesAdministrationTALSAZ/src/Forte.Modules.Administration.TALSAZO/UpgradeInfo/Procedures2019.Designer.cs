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
    internal class Procedures2019 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Procedures2019() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie klasy ResourceManager, używanej przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Forte.Modules.Administration.TALSAZO.UpgradeInfo.Procedures2019", typeof(Procedures2019).Assembly);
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
        
        internal static string AnonymizeData_proc {
            get {
                return ResourceManager.GetString("AnonymizeData_proc", resourceCulture);
            }
        }
        
        internal static string fnIsContractorPersonUsed_function {
            get {
                return ResourceManager.GetString("fnIsContractorPersonUsed_function", resourceCulture);
            }
        }
        
        internal static string fnIsContractorUsedOnDocs_function {
            get {
                return ResourceManager.GetString("fnIsContractorUsedOnDocs_function", resourceCulture);
            }
        }
        
        internal static string fnIsEmployeePersonUsed_function {
            get {
                return ResourceManager.GetString("fnIsEmployeePersonUsed_function", resourceCulture);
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
        
        internal static string hm_GDPR_AnonimizeInvoices_proc {
            get {
                return ResourceManager.GetString("hm_GDPR_AnonimizeInvoices_proc", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_AnonimizeOrders_proc {
            get {
                return ResourceManager.GetString("hm_GDPR_AnonimizeOrders_proc", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_AnonimizePayments_proc {
            get {
                return ResourceManager.GetString("hm_GDPR_AnonimizePayments_proc", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_AnonimizeProductionContracts_proc {
            get {
                return ResourceManager.GetString("hm_GDPR_AnonimizeProductionContracts_proc", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_AnonimizeVarcharInDoc_proc {
            get {
                return ResourceManager.GetString("hm_GDPR_AnonimizeVarcharInDoc_proc", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_AnonimizeWarehouseDocuments_proc {
            get {
                return ResourceManager.GetString("hm_GDPR_AnonimizeWarehouseDocuments_proc", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_getAnonimizedContractorAddressId_function {
            get {
                return ResourceManager.GetString("hm_GDPR_getAnonimizedContractorAddressId_function", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_getAnonimizedEmployeeAddressId_function {
            get {
                return ResourceManager.GetString("hm_GDPR_getAnonimizedEmployeeAddressId_function", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_getStopAnonymizeDate_function {
            get {
                return ResourceManager.GetString("hm_GDPR_getStopAnonymizeDate_function", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_PersonId2ContractorId_function {
            get {
                return ResourceManager.GetString("hm_GDPR_PersonId2ContractorId_function", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_PersonId2EmployeeId_function {
            get {
                return ResourceManager.GetString("hm_GDPR_PersonId2EmployeeId_function", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_ProceedToSearch_function {
            get {
                return ResourceManager.GetString("hm_GDPR_ProceedToSearch_function", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_ProcessingCompleted_proc {
            get {
                return ResourceManager.GetString("hm_GDPR_ProcessingCompleted_proc", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_QA_anonynize_proc {
            get {
                return ResourceManager.GetString("hm_GDPR_QA_anonynize_proc", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_QA_setDate_proc {
            get {
                return ResourceManager.GetString("hm_GDPR_QA_setDate_proc", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_SearchForArchivalSalesContracts_proc {
            get {
                return ResourceManager.GetString("hm_GDPR_SearchForArchivalSalesContracts_proc", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_SearchForForeignOrders_proc {
            get {
                return ResourceManager.GetString("hm_GDPR_SearchForForeignOrders_proc", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_SearchForInvoices_proc {
            get {
                return ResourceManager.GetString("hm_GDPR_SearchForInvoices_proc", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_SearchForLinkedDokuments_proc {
            get {
                return ResourceManager.GetString("hm_GDPR_SearchForLinkedDokuments_proc", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_SearchForOrders_proc {
            get {
                return ResourceManager.GetString("hm_GDPR_SearchForOrders_proc", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_SearchForOwnOrders_proc {
            get {
                return ResourceManager.GetString("hm_GDPR_SearchForOwnOrders_proc", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_SearchForPayments_proc {
            get {
                return ResourceManager.GetString("hm_GDPR_SearchForPayments_proc", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_SearchForProductionContracts_proc {
            get {
                return ResourceManager.GetString("hm_GDPR_SearchForProductionContracts_proc", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_SearchForPurchasingContracts_proc {
            get {
                return ResourceManager.GetString("hm_GDPR_SearchForPurchasingContracts_proc", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_SearchForWarehouseDocuments_proc {
            get {
                return ResourceManager.GetString("hm_GDPR_SearchForWarehouseDocuments_proc", resourceCulture);
            }
        }
        
        internal static string IsPersonUsed_function {
            get {
                return ResourceManager.GetString("IsPersonUsed_function", resourceCulture);
            }
        }
        
        internal static string SearchForDataToAnonymize_proc {
            get {
                return ResourceManager.GetString("SearchForDataToAnonymize_proc", resourceCulture);
            }
        }
    }
}
