namespace Forte.Modules.Administration.CMN.Resources.StoredProcedures {
    using System;
    
    
    /// <summary>
    ///   Klasa zasobów o silnie określonym typie do wyszukiwania zlokalizowanych ciągów itp.
    ///   Jest to klasa wygenerowana automatycznie przez klasę StronglyTypedResourceBuilder
    ///   za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StoredProcedures {
        
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StoredProcedures() {}

        /// <summary>
        ///   Zwraca buforowane wystąpienie ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Forte.Modules.Administration.CMN.Resources.StoredProcedures.StoredProcedures", typeof(StoredProcedures).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków przeszukiwania zasobu za pomocą tej klasy zasobu wyszukiwania.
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
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string AddTags_proc {
            get {
                return ResourceManager.GetString("AddTags_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string AnonymizeDataInAllModules_proc {
            get {
                return ResourceManager.GetString("AnonymizeDataInAllModules_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string AnonymizeDataLoop_proc {
            get {
                return ResourceManager.GetString("AnonymizeDataLoop_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string AssignContractorToDefaultRightGroup_proc {
            get {
                return ResourceManager.GetString("AssignContractorToDefaultRightGroup_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string CheckCanExecuteAnonymizeDataForModule_proc {
            get {
                return ResourceManager.GetString("CheckCanExecuteAnonymizeDataForModule_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string CheckDuplicateContractorNip_proc {
            get {
                return ResourceManager.GetString("CheckDuplicateContractorNip_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string CopyStatutoryInterestRateData_proc {
            get {
                return ResourceManager.GetString("CopyStatutoryInterestRateData_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string ExecAnonymizeData_proc {
            get {
                return ResourceManager.GetString("ExecAnonymizeData_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string ExecSearchForDataToAnonymize_proc {
            get {
                return ResourceManager.GetString("ExecSearchForDataToAnonymize_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string GetLastViewedItems_proc {
            get {
                return ResourceManager.GetString("GetLastViewedItems_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string InsertNewAnonymizationRequest_proc {
            get {
                return ResourceManager.GetString("InsertNewAnonymizationRequest_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string InsertStatutoryInterestRate_proc {
            get {
                return ResourceManager.GetString("InsertStatutoryInterestRate_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string NewContactPersonAsXML_proc {
            get {
                return ResourceManager.GetString("NewContactPersonAsXML_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string NewContractorAsXML_proc {
            get {
                return ResourceManager.GetString("NewContractorAsXML_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string ReadContactPersonAsXML_proc {
            get {
                return ResourceManager.GetString("ReadContactPersonAsXML_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string ReadContactPersonRIAsXML_proc {
            get {
                return ResourceManager.GetString("ReadContactPersonRIAsXML_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string ReadContractorAsXML_proc {
            get {
                return ResourceManager.GetString("ReadContractorAsXML_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string ReadContractorPreviewAsXML_proc {
            get {
                return ResourceManager.GetString("ReadContractorPreviewAsXML_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string ReadContractorRIAsXML_proc {
            get {
                return ResourceManager.GetString("ReadContractorRIAsXML_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string ReadSchedulerActivityAsXML_proc {
            get {
                return ResourceManager.GetString("ReadSchedulerActivityAsXML_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string SaveLastViewedItems_proc {
            get {
                return ResourceManager.GetString("SaveLastViewedItems_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string SearchForDataToAnonymizeInAllModules_proc {
            get {
                return ResourceManager.GetString("SearchForDataToAnonymizeInAllModules_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string SearchForDataToAnonymizeLoop_proc {
            get {
                return ResourceManager.GetString("SearchForDataToAnonymizeLoop_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string SetAnonymizationAdditionalInfoForModule_proc {
            get {
                return ResourceManager.GetString("SetAnonymizationAdditionalInfoForModule_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string SetAnonymizationStatusForModule_proc {
            get {
                return ResourceManager.GetString("SetAnonymizationStatusForModule_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string SetMetadataKeyForModule_proc {
            get {
                return ResourceManager.GetString("SetMetadataKeyForModule_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string sp_SetAppUserID_proc {
            get {
                return ResourceManager.GetString("sp_SetAppUserID_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string sp_SQLServerBackupDir_proc {
            get {
                return ResourceManager.GetString("sp_SQLServerBackupDir_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string SSCommon_sp_DropSchemaObjects {
            get {
                return ResourceManager.GetString("SSCommon_sp_DropSchemaObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string UpdateAnonymizationRequestStatus_proc {
            get {
                return ResourceManager.GetString("UpdateAnonymizationRequestStatus_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string UpdateContactPersonFromXML_proc {
            get {
                return ResourceManager.GetString("UpdateContactPersonFromXML_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string UpdateContactPersonRIFromXML_proc {
            get {
                return ResourceManager.GetString("UpdateContactPersonRIFromXML_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string UpdateContractorFromXML_proc {
            get {
                return ResourceManager.GetString("UpdateContractorFromXML_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string UpdateContractorRIFromXML_proc {
            get {
                return ResourceManager.GetString("UpdateContractorRIFromXML_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string UpdatePolishAdministrationDivision_proc {
            get {
                return ResourceManager.GetString("UpdatePolishAdministrationDivision_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string UpdateSchedulerActivityFromXML_proc {
            get {
                return ResourceManager.GetString("UpdateSchedulerActivityFromXML_proc", resourceCulture);
            }
        }
    }
}
