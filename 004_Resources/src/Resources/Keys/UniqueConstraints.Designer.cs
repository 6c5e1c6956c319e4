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
    internal class UniqueConstraints {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UniqueConstraints() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie wzorca ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Forte.Modules.Administration.FKF.Resources.Keys.UniqueConstraints", typeof(UniqueConstraints).Assembly);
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

        internal static string UQ_AMaddin_guid_ukey {
            get {
                return ResourceManager.GetString("UQ_AMaddin_guid_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_AMgroup_name_ukey {
            get {
                return ResourceManager.GetString("UQ_AMgroup_name_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_AMgroupMember_ukey {
            get {
                return ResourceManager.GetString("UQ_AMgroupMember_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_AMright_name_ukey {
            get {
                return ResourceManager.GetString("UQ_AMright_name_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_AMrightGroupMember_ukey {
            get {
                return ResourceManager.GetString("UQ_AMrightGroupMember_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_AMrightItem_ukey {
            get {
                return ResourceManager.GetString("UQ_AMrightItem_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_AMsbc_guid_ukey {
            get {
                return ResourceManager.GetString("UQ_AMsbc_guid_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_AMsession_id_ukey {
            get {
                return ResourceManager.GetString("UQ_AMsession_id_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_AMsession_sqlId_ukey {
            get {
                return ResourceManager.GetString("UQ_AMsession_sqlId_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_bilans_otwarcia_konto_ukey {
            get {
                return ResourceManager.GetString("UQ_bilans_otwarcia_konto_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_bilansRW_strona_ABC_ukey {
            get {
                return ResourceManager.GetString("UQ_bilansRW_strona_ABC_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_blokady_nazwa_ukey {
            get {
                return ResourceManager.GetString("UQ_blokady_nazwa_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_cechy_dok_2_ukey {
            get {
                return ResourceManager.GetString("UQ_cechy_dok_2_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_cechy_zap_2_ukey {
            get {
                return ResourceManager.GetString("UQ_cechy_zap_2_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_ChartAccess_idchart_osoba_ukey {
            get {
                return ResourceManager.GetString("UQ_ChartAccess_idchart_osoba_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_ChartData_idchart_ukey {
            get {
                return ResourceManager.GetString("UQ_ChartData_idchart_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_ChartDef_grupa_nazwa_ukey {
            get {
                return ResourceManager.GetString("UQ_ChartDef_grupa_nazwa_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_ChartDef_guid_ukey {
            get {
                return ResourceManager.GetString("UQ_ChartDef_guid_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_ChartFilter_idchart_kod_ukey {
            get {
                return ResourceManager.GetString("UQ_ChartFilter_idchart_kod_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_ChartLayout_lp_ukey {
            get {
                return ResourceManager.GetString("UQ_ChartLayout_lp_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_config_jestRekord_ukey {
            get {
                return ResourceManager.GetString("UQ_config_jestRekord_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_coreKartMap_coreGuig_ukey {
            get {
                return ResourceManager.GetString("UQ_coreKartMap_coreGuig_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_DaneRPD_rok_symbol_ukey {
            get {
                return ResourceManager.GetString("UQ_DaneRPD_rok_symbol_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_def_dok_dSkrot_dWzor_ukey {
            get {
                return ResourceManager.GetString("UQ_def_dok_dSkrot_dWzor_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_def_dok_id_ukey {
            get {
                return ResourceManager.GetString("UQ_def_dok_id_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_defPrawa_kod_ukey {
            get {
                return ResourceManager.GetString("UQ_defPrawa_kod_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_dokumenty_numerKsiegowania_ukey {
            get {
                return ResourceManager.GetString("UQ_dokumenty_numerKsiegowania_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_dokumenty_okreDK_numerDK_ukey {
            get {
                return ResourceManager.GetString("UQ_dokumenty_okreDK_numerDK_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_dokumenty_rokId_id_skrot_numer_ukey {
            get {
                return ResourceManager.GetString("UQ_dokumenty_rokId_id_skrot_numer_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_dokumenty_skrot_numer_ukey {
            get {
                return ResourceManager.GetString("UQ_dokumenty_skrot_numer_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_euro_waluta_dataWpr_ukey {
            get {
                return ResourceManager.GetString("UQ_euro_waluta_dataWpr_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_FDANEADR_obowiazujeOd_ukey {
            get {
                return ResourceManager.GetString("UQ_FDANEADR_obowiazujeOd_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_formuly_strona_ABC_ukey {
            get {
                return ResourceManager.GetString("UQ_formuly_strona_ABC_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_FROK_katalog_ukey {
            get {
                return ResourceManager.GetString("UQ_FROK_katalog_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_historiaBazy_operacja_wersja_ukey {
            get {
                return ResourceManager.GetString("UQ_historiaBazy_operacja_wersja_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_IMP_MAP_idProf_Typ_RokId_Nad_ukey {
            get {
                return ResourceManager.GetString("UQ_IMP_MAP_idProf_Typ_RokId_Nad_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_konta_konto_ukey {
            get {
                return ResourceManager.GetString("UQ_konta_konto_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_kontrakty_numer_ukey {
            get {
                return ResourceManager.GetString("UQ_kontrakty_numer_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_obroty_rozpocz_konto_ukey {
            get {
                return ResourceManager.GetString("UQ_obroty_rozpocz_konto_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_plankont_guid_ukey {
            get {
                return ResourceManager.GetString("UQ_plankont_guid_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_plankont_konto_ukey {
            get {
                return ResourceManager.GetString("UQ_plankont_konto_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_plankont_syntet_ukey {
            get {
                return ResourceManager.GetString("UQ_plankont_syntet_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_profile_nazwa_ukey {
            get {
                return ResourceManager.GetString("UQ_profile_nazwa_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_przelicz_id_ukey {
            get {
                return ResourceManager.GetString("UQ_przelicz_id_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_pwfconfig_company_ukey {
            get {
                return ResourceManager.GetString("UQ_pwfconfig_company_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_pwftask_cTaskCode_ukey {
            get {
                return ResourceManager.GetString("UQ_pwftask_cTaskCode_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_rachunkiBankowe_id_ukey {
            get {
                return ResourceManager.GetString("UQ_rachunkiBankowe_id_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_rachunkiBankoweUrzedow_rachunekId_ukey {
            get {
                return ResourceManager.GetString("UQ_rachunkiBankoweUrzedow_rachunekId_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_sdfile_file_ukey {
            get {
                return ResourceManager.GetString("UQ_sdfile_file_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_sdfilecontent_filename_ukey {
            get {
                return ResourceManager.GetString("UQ_sdfilecontent_filename_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_typycech_rodzaj_nazwa_ukey {
            get {
                return ResourceManager.GetString("UQ_typycech_rodzaj_nazwa_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_uklady_nazwa_ukey {
            get {
                return ResourceManager.GetString("UQ_uklady_nazwa_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_urzad_sk_nazwa_ukey {
            get {
                return ResourceManager.GetString("UQ_urzad_sk_nazwa_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_urzad_sk_pozycja_ukey {
            get {
                return ResourceManager.GetString("UQ_urzad_sk_pozycja_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_urzad_sk_skrot_ukey {
            get {
                return ResourceManager.GetString("UQ_urzad_sk_skrot_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_waluty_id_ukey {
            get {
                return ResourceManager.GetString("UQ_waluty_id_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_wielolet_kontoIndeks_ukey {
            get {
                return ResourceManager.GetString("UQ_wielolet_kontoIndeks_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_wzorcePraw_Nazwa_ukey {
            get {
                return ResourceManager.GetString("UQ_wzorcePraw_Nazwa_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_wzorzec_RachKoszt_ukey {
            get {
                return ResourceManager.GetString("UQ_wzorzec_RachKoszt_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_XT_SUPER_KOD_ukey {
            get {
                return ResourceManager.GetString("UQ_XT_SUPER_KOD_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_zapisy_DokIdDlaRozliczen_2_ukey {
            get {
                return ResourceManager.GetString("UQ_zapisy_DokIdDlaRozliczen_2_ukey", resourceCulture);
            }
        }
        
        internal static string UQ_zapisy_DokPozycjaRozbicie_2_ukey {
            get {
                return ResourceManager.GetString("UQ_zapisy_DokPozycjaRozbicie_2_ukey", resourceCulture);
            }
        }
    }
}
