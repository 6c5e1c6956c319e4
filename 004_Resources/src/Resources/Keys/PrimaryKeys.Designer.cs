namespace Forte.Modules.Administration.FKF.Resources.Keys {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Ten kod został wygenerowany automatycznie przez narzędzie StronglyTypedResourceBuilder
    // klasa za pośrednictwem narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć członka, edytuj plik .ResX, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PrimaryKeys {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PrimaryKeys() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie wzorca ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Forte.Modules.Administration.FKF.Resources.Keys.PrimaryKeys", typeof(PrimaryKeys).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków przeszukiwania zasobów za pomocą tej silnie typowanej klasy zasobów.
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

        internal static string PK_AcInfo_pkey {
            get {
                return ResourceManager.GetString("PK_AcInfo_pkey", resourceCulture);
            }
        }

        internal static string PK_AMaddin_pkey {
            get {
                return ResourceManager.GetString("PK_AMaddin_pkey", resourceCulture);
            }
        }
        
        internal static string PK_AMgroup_pkey {
            get {
                return ResourceManager.GetString("PK_AMgroup_pkey", resourceCulture);
            }
        }
        
        internal static string PK_AMgroupMember_pkey {
            get {
                return ResourceManager.GetString("PK_AMgroupMember_pkey", resourceCulture);
            }
        }
        
        internal static string PK_AMright_pkey {
            get {
                return ResourceManager.GetString("PK_AMright_pkey", resourceCulture);
            }
        }

        internal static string PK_AMrightGroup_pkey {
            get {
                return ResourceManager.GetString("PK_AMrightGroup_pkey", resourceCulture);
            }
        }
        
        internal static string PK_AMrightGroupMember_pkey {
            get {
                return ResourceManager.GetString("PK_AMrightGroupMember_pkey", resourceCulture);
            }
        }
        
        internal static string PK_AMsbc_pkey {
            get {
                return ResourceManager.GetString("PK_AMsbc_pkey", resourceCulture);
            }
        }
        
        internal static string PK_AMsession_pkey {
            get {
                return ResourceManager.GetString("PK_AMsession_pkey", resourceCulture);
            }
        }
        
        internal static string PK_AMText_pkey {
            get {
                return ResourceManager.GetString("PK_AMText_pkey", resourceCulture);
            }
        }
        
        internal static string PK_AMXT_pkey {
            get {
                return ResourceManager.GetString("PK_AMXT_pkey", resourceCulture);
            }
        }
        
        internal static string PK_bilans_otwarcia_pkey {
            get {
                return ResourceManager.GetString("PK_bilans_otwarcia_pkey", resourceCulture);
            }
        }
        
        internal static string PK_bilansRW_pkey {
            get {
                return ResourceManager.GetString("PK_bilansRW_pkey", resourceCulture);
            }
        }
        
        internal static string PK_bilroz_pkey {
            get {
                return ResourceManager.GetString("PK_bilroz_pkey", resourceCulture);
            }
        }
        
        internal static string PK_bilwal_pkey {
            get {
                return ResourceManager.GetString("PK_bilwal_pkey", resourceCulture);
            }
        }
        
        internal static string PK_brwrel_pkey {
            get {
                return ResourceManager.GetString("PK_brwrel_pkey", resourceCulture);
            }
        }
        
        internal static string PK_ChartAccess_pkey {
            get {
                return ResourceManager.GetString("PK_ChartAccess_pkey", resourceCulture);
            }
        }
        
        internal static string PK_ChartData_pkey {
            get {
                return ResourceManager.GetString("PK_ChartData_pkey", resourceCulture);
            }
        }
        
        internal static string PK_ChartDef_pkey {
            get {
                return ResourceManager.GetString("PK_ChartDef_pkey", resourceCulture);
            }
        }
        
        internal static string PK_ChartFilter_pkey {
            get {
                return ResourceManager.GetString("PK_ChartFilter_pkey", resourceCulture);
            }
        }
        
        internal static string PK_ChartLayout_pkey {
            get {
                return ResourceManager.GetString("PK_ChartLayout_pkey", resourceCulture);
            }
        }
        
        internal static string PK_config_pkey {
            get {
                return ResourceManager.GetString("PK_config_pkey", resourceCulture);
            }
        }
        
        internal static string PK_coreKartMap_pkey {
            get {
                return ResourceManager.GetString("PK_coreKartMap_pkey", resourceCulture);
            }
        }
        
        internal static string PK_DaneKh_pkey {
            get {
                return ResourceManager.GetString("PK_DaneKh_pkey", resourceCulture);
            }
        }
        
        internal static string PK_DaneRPD_pkey {
            get {
                return ResourceManager.GetString("PK_DaneRPD_pkey", resourceCulture);
            }
        }
        
        internal static string PK_def_dok_pkey {
            get {
                return ResourceManager.GetString("PK_def_dok_pkey", resourceCulture);
            }
        }
        
        internal static string PK_defPrawa_pkey {
            get {
                return ResourceManager.GetString("PK_defPrawa_pkey", resourceCulture);
            }
        }
        
        internal static string PK_defRej_pkey {
            get {
                return ResourceManager.GetString("PK_defRej_pkey", resourceCulture);
            }
        }
        
        internal static string PK_DEKL_pkey {
            get {
                return ResourceManager.GetString("PK_DEKL_pkey", resourceCulture);
            }
        }
        
        internal static string PK_DEKLEXC_pkey {
            get {
                return ResourceManager.GetString("PK_DEKLEXC_pkey", resourceCulture);
            }
        }
        
        internal static string PK_DEKLZES_pkey {
            get {
                return ResourceManager.GetString("PK_DEKLZES_pkey", resourceCulture);
            }
        }
        
        internal static string PK_dokumenty_2_pkey {
            get {
                return ResourceManager.GetString("PK_dokumenty_2_pkey", resourceCulture);
            }
        }
        
        internal static string PK_euro_pkey {
            get {
                return ResourceManager.GetString("PK_euro_pkey", resourceCulture);
            }
        }
        
        internal static string PK_extKontrahenci_pkey {
            get {
                return ResourceManager.GetString("PK_extKontrahenci_pkey", resourceCulture);
            }
        }
        
        internal static string PK_FDANEADR_pkey {
            get {
                return ResourceManager.GetString("PK_FDANEADR_pkey", resourceCulture);
            }
        }
        
        internal static string PK_FK_LOCK_OWNER_TYPR_ID_SPID_pkey {
            get {
                return ResourceManager.GetString("PK_FK_LOCK_OWNER_TYPR_ID_SPID_pkey", resourceCulture);
            }
        }
        
        internal static string PK_FROK_pkey {
            get {
                return ResourceManager.GetString("PK_FROK_pkey", resourceCulture);
            }
        }
        
        internal static string PK_historia_pkey {
            get {
                return ResourceManager.GetString("PK_historia_pkey", resourceCulture);
            }
        }
        
        internal static string PK_IMP_MAP_pkey {
            get {
                return ResourceManager.GetString("PK_IMP_MAP_pkey", resourceCulture);
            }
        }
        
        internal static string PK_INIFILE {
            get {
                return ResourceManager.GetString("PK_INIFILE", resourceCulture);
            }
        }
        
        internal static string PK_khjednokrotni_pkey {
            get {
                return ResourceManager.GetString("PK_khjednokrotni_pkey", resourceCulture);
            }
        }
        
        internal static string PK_konta_pkey {
            get {
                return ResourceManager.GetString("PK_konta_pkey", resourceCulture);
            }
        }
        
        internal static string PK_kontaNaprawa {
            get {
                return ResourceManager.GetString("PK_kontaNaprawa", resourceCulture);
            }
        }
        
        internal static string PK_kontaNaprawaPkr {
            get {
                return ResourceManager.GetString("PK_kontaNaprawaPkr", resourceCulture);
            }
        }
        
        internal static string PK_kontaPlatnosci_pkey {
            get {
                return ResourceManager.GetString("PK_kontaPlatnosci_pkey", resourceCulture);
            }
        }
        
        internal static string PK_kontaPlatnosciWalutowe_pkey {
            get {
                return ResourceManager.GetString("PK_kontaPlatnosciWalutowe_pkey", resourceCulture);
            }
        }
        
        internal static string PK_kontaRMK_pkey {
            get {
                return ResourceManager.GetString("PK_kontaRMK_pkey", resourceCulture);
            }
        }
        
        internal static string PK_KontaSpec_pkey {
            get {
                return ResourceManager.GetString("PK_KontaSpec_pkey", resourceCulture);
            }
        }
        
        internal static string PK_kontrakty_pkey {
            get {
                return ResourceManager.GetString("PK_kontrakty_pkey", resourceCulture);
            }
        }
        
        internal static string PK_kursy_pkey {
            get {
                return ResourceManager.GetString("PK_kursy_pkey", resourceCulture);
            }
        }
        
        internal static string PK_LOG_BASE_pkey {
            get {
                return ResourceManager.GetString("PK_LOG_BASE_pkey", resourceCulture);
            }
        }
        
        internal static string PK_logowania_pkey {
            get {
                return ResourceManager.GetString("PK_logowania_pkey", resourceCulture);
            }
        }
        
        internal static string PK_Metody_pkey {
            get {
                return ResourceManager.GetString("PK_Metody_pkey", resourceCulture);
            }
        }
        
        internal static string PK_MX_LOCK_OWNER_TYPR_ID_SPID_pkey {
            get {
                return ResourceManager.GetString("PK_MX_LOCK_OWNER_TYPR_ID_SPID_pkey", resourceCulture);
            }
        }
        
        internal static string PK_obroty_rozpocz_pkey {
            get {
                return ResourceManager.GetString("PK_obroty_rozpocz_pkey", resourceCulture);
            }
        }
        
        internal static string PK_paczki_pkey {
            get {
                return ResourceManager.GetString("PK_paczki_pkey", resourceCulture);
            }
        }
        
        internal static string PK_plankont_pkey {
            get {
                return ResourceManager.GetString("PK_plankont_pkey", resourceCulture);
            }
        }
        
        internal static string PK_planPlatnosci_pkey {
            get {
                return ResourceManager.GetString("PK_planPlatnosci_pkey", resourceCulture);
            }
        }
        
        internal static string PK_POLADEKL_pkey {
            get {
                return ResourceManager.GetString("PK_POLADEKL_pkey", resourceCulture);
            }
        }
        
        internal static string PK_POLAZES_pkey {
            get {
                return ResourceManager.GetString("PK_POLAZES_pkey", resourceCulture);
            }
        }
        
        internal static string PK_prawaUzytk_pkey {
            get {
                return ResourceManager.GetString("PK_prawaUzytk_pkey", resourceCulture);
            }
        }
        
        internal static string PK_prawaWzorca_pkey {
            get {
                return ResourceManager.GetString("PK_prawaWzorca_pkey", resourceCulture);
            }
        }
        
        internal static string PK_profile_pkey {
            get {
                return ResourceManager.GetString("PK_profile_pkey", resourceCulture);
            }
        }
        
        internal static string PK_programy_pkey {
            get {
                return ResourceManager.GetString("PK_programy_pkey", resourceCulture);
            }
        }
        
        internal static string PK_programyModel_pkey {
            get {
                return ResourceManager.GetString("PK_programyModel_pkey", resourceCulture);
            }
        }
        
        internal static string PK_przelicz_pkey {
            get {
                return ResourceManager.GetString("PK_przelicz_pkey", resourceCulture);
            }
        }
        
        internal static string PK_pwfconfig_pkey {
            get {
                return ResourceManager.GetString("PK_pwfconfig_pkey", resourceCulture);
            }
        }
        
        internal static string PK_pwftask_pkey {
            get {
                return ResourceManager.GetString("PK_pwftask_pkey", resourceCulture);
            }
        }
        
        internal static string PK_rachunkiBankowe_pkey {
            get {
                return ResourceManager.GetString("PK_rachunkiBankowe_pkey", resourceCulture);
            }
        }
        
        internal static string PK_rachunkiBankoweUrzedow_pkey {
            get {
                return ResourceManager.GetString("PK_rachunkiBankoweUrzedow_pkey", resourceCulture);
            }
        }
        
        internal static string PK_rejVat_pkey {
            get {
                return ResourceManager.GetString("PK_rejVat_pkey", resourceCulture);
            }
        }
        
        internal static string PK_relacje_pkey {
            get {
                return ResourceManager.GetString("PK_relacje_pkey", resourceCulture);
            }
        }
        
        internal static string PK_rozliczeniaMiedzyokr_id_pkey {
            get {
                return ResourceManager.GetString("PK_rozliczeniaMiedzyokr_id_pkey", resourceCulture);
            }
        }
        
        internal static string PK_rozrachunki_pkey {
            get {
                return ResourceManager.GetString("PK_rozrachunki_pkey", resourceCulture);
            }
        }
        
        internal static string PK_rozrachunkiDel_pkey {
            get {
                return ResourceManager.GetString("PK_rozrachunkiDel_pkey", resourceCulture);
            }
        }
        
        internal static string PK_sdfile_pkey {
            get {
                return ResourceManager.GetString("PK_sdfile_pkey", resourceCulture);
            }
        }
        
        internal static string PK_sdfilecontent_pkey {
            get {
                return ResourceManager.GetString("PK_sdfilecontent_pkey", resourceCulture);
            }
        }
        
        internal static string PK_SessionAvailableDokTypes_pkey {
            get {
                return ResourceManager.GetString("PK_SessionAvailableDokTypes_pkey", resourceCulture);
            }
        }
        
        internal static string PK_slownik_pkey {
            get {
                return ResourceManager.GetString("PK_slownik_pkey", resourceCulture);
            }
        }
        
        internal static string PK_TABEXC_pkey {
            get {
                return ResourceManager.GetString("PK_TABEXC_pkey", resourceCulture);
            }
        }
        
        internal static string PK_TelemetryTasks_Id_pkey {
            get {
                return ResourceManager.GetString("PK_TelemetryTasks_Id_pkey", resourceCulture);
            }
        }
        
        internal static string PK_tresc_pkey {
            get {
                return ResourceManager.GetString("PK_tresc_pkey", resourceCulture);
            }
        }
        
        internal static string PK_TX_pkey {
            get {
                return ResourceManager.GetString("PK_TX_pkey", resourceCulture);
            }
        }
        
        internal static string PK_typycech_pkey {
            get {
                return ResourceManager.GetString("PK_typycech_pkey", resourceCulture);
            }
        }
        
        internal static string PK_UDok_pkey {
            get {
                return ResourceManager.GetString("PK_UDok_pkey", resourceCulture);
            }
        }
        
        internal static string PK_uklady_pkey {
            get {
                return ResourceManager.GetString("PK_uklady_pkey", resourceCulture);
            }
        }
        
        internal static string PK_urzad_sk_pkey {
            get {
                return ResourceManager.GetString("PK_urzad_sk_pkey", resourceCulture);
            }
        }
        
        internal static string PK_waluty_pkey {
            get {
                return ResourceManager.GetString("PK_waluty_pkey", resourceCulture);
            }
        }
        
        internal static string PK_wielolet_pkey {
            get {
                return ResourceManager.GetString("PK_wielolet_pkey", resourceCulture);
            }
        }
        
        internal static string PK_wzorcePraw_pkey {
            get {
                return ResourceManager.GetString("PK_wzorcePraw_pkey", resourceCulture);
            }
        }
        
        internal static string PK_XT_ID_pkey {
            get {
                return ResourceManager.GetString("PK_XT_ID_pkey", resourceCulture);
            }
        }
        
        internal static string PK_zapisy_2_pkey {
            get {
                return ResourceManager.GetString("PK_zapisy_2_pkey", resourceCulture);
            }
        }
        
        internal static string PK_ZnacznikiKont_pkey {
            get {
                return ResourceManager.GetString("PK_ZnacznikiKont_pkey", resourceCulture);
            }
        }
    }
}
