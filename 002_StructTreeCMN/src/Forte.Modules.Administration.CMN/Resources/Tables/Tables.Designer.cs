namespace Forte.Modules.Administration.CMN.Resources.Tables {
    using System;
    
    
    /// <summary>
    ///   Klasa zasobów o silnie określonym typie do wyszukiwania zlokalizowanych ciągów itp.
    ///   Jest to klasa wygenerowana automatycznie przez klasę StronglyTypedResourceBuilder
    ///   za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Tables {
        
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Tables() {}

        /// <summary>
        ///   Zwraca buforowane wystąpienie ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Forte.Modules.Administration.CMN.Resources.Tables.Tables", typeof(Tables).Assembly);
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
        internal static string AgentIncoming_table {
            get {
                return ResourceManager.GetString("AgentIncoming_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string AgentLastEventInfo_table {
            get {
                return ResourceManager.GetString("AgentLastEventInfo_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string AgentListenerInfo_table {
            get {
                return ResourceManager.GetString("AgentListenerInfo_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string AgentOutgoing_table {
            get {
                return ResourceManager.GetString("AgentOutgoing_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string AgentOutgoingErr_table {
            get {
                return ResourceManager.GetString("AgentOutgoingErr_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Attachments_table {
            get {
                return ResourceManager.GetString("Attachments_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string AttachmentTags_table {
            get {
                return ResourceManager.GetString("AttachmentTags_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string BankAccountsWLChecks_table {
            get {
                return ResourceManager.GetString("BankAccountsWLChecks_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string CardIndexFilters_table {
            get {
                return ResourceManager.GetString("CardIndexFilters_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string CloudGatewayEventBuffer_table {
            get {
                return ResourceManager.GetString("CloudGatewayEventBuffer_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string CloudGatewayModuleStatus_table {
            get {
                return ResourceManager.GetString("CloudGatewayModuleStatus_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string CloudInitializationLog_table {
            get {
                return ResourceManager.GetString("CloudInitializationLog_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string CloudSentLog_table {
            get {
                return ResourceManager.GetString("CloudSentLog_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string CloudToDesktopUsers_table {
            get {
                return ResourceManager.GetString("CloudToDesktopUsers_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Common_UserSettings_table {
            get {
                return ResourceManager.GetString("Common_UserSettings_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string ContactDetails_table {
            get {
                return ResourceManager.GetString("ContactDetails_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string ContactPersons_table {
            get {
                return ResourceManager.GetString("ContactPersons_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string ContractorsRightsGroups_table {
            get {
                return ResourceManager.GetString("ContractorsRightsGroups_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string ImportSchemes_table {
            get {
                return ResourceManager.GetString("ImportSchemes_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string KsefCertificates_table {
            get {
                return ResourceManager.GetString("KsefCertificates_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string KsefCertificatesUsers_table {
            get {
                return ResourceManager.GetString("KsefCertificatesUsers_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string LastViewedItemsFilter_table {
            get {
                return ResourceManager.GetString("LastViewedItemsFilter_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string LicencingEntities_table {
            get {
                return ResourceManager.GetString("LicencingEntities_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Notes_table {
            get {
                return ResourceManager.GetString("Notes_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string PersonalDataAnonymizationCategories_table {
            get {
                return ResourceManager.GetString("PersonalDataAnonymizationCategories_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string PersonalDataAnonymizationJobs_table {
            get {
                return ResourceManager.GetString("PersonalDataAnonymizationJobs_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string PersonalDataAnonymizationModuleStatuses_table {
            get {
                return ResourceManager.GetString("PersonalDataAnonymizationModuleStatuses_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string PersonalDataAnonymizationRequests_table {
            get {
                return ResourceManager.GetString("PersonalDataAnonymizationRequests_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string RICustomizationDefinitions_table {
            get {
                return ResourceManager.GetString("RICustomizationDefinitions_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string RIMetadata_table {
            get {
                return ResourceManager.GetString("RIMetadata_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string RIRegistry_table {
            get {
                return ResourceManager.GetString("RIRegistry_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string SchedulerActivities_table {
            get {
                return ResourceManager.GetString("SchedulerActivities_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string SchedulerActivitiesContactPersons_table {
            get {
                return ResourceManager.GetString("SchedulerActivitiesContactPersons_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string SchedulerActivitiesContractors_table {
            get {
                return ResourceManager.GetString("SchedulerActivitiesContractors_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string SchedulerActivitiesUsers_table {
            get {
                return ResourceManager.GetString("SchedulerActivitiesUsers_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string SodCloudDocumentPreviews_table {
            get {
                return ResourceManager.GetString("SodCloudDocumentPreviews_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string SodCloudEvents_table {
            get {
                return ResourceManager.GetString("SodCloudEvents_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string StatutoryInterestRate_table {
            get {
                return ResourceManager.GetString("StatutoryInterestRate_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Tags_table {
            get {
                return ResourceManager.GetString("Tags_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string TaxPayersWLChecks_table {
            get {
                return ResourceManager.GetString("TaxPayersWLChecks_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string TelemetryTrack_table {
            get {
                return ResourceManager.GetString("TelemetryTrack_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string UserOperationsHistory_table {
            get {
                return ResourceManager.GetString("UserOperationsHistory_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string UserOperationsHistorySettings_table {
            get {
                return ResourceManager.GetString("UserOperationsHistorySettings_table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string UserRightsGroups_table {
            get {
                return ResourceManager.GetString("UserRightsGroups_table", resourceCulture);
            }
        }
    }
}
