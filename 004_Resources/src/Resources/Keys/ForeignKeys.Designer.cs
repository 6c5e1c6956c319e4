namespace Forte.Modules.Administration.FKF.Resources.Keys {
    /// <summary>
    ///   Klasa zasobu wyszukiwania z przypisaniem stringów itp.
    /// </summary>
    // Ten obiekt został automatycznie wygenerowany przez klasę StronglyTypedResourceBuilder
    // za pomocą narzędzia, takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć członka, edytuj plik ResX, a następnie ponownie uruchom element ResGen
    // z włączoną opcją /str lub ponownie utwórz projekt programu VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ForeignKeys {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ForeignKeys() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Forte.Modules.Administration.FKF.Resources.Keys.ForeignKeys", typeof(ForeignKeys).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania bieżącą właściwość wątku CurrentUICulture bieżącego 
        ///   wątku dla wszystkich przypadków przeszukiwania zasobów za pomocą tej silnie typowanej klasy zasobów.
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
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_AMgroupMember_groupId_fkey.
        /// </summary>
        internal static string FK_AMgroupMember_groupId_fkey {
            get {
                return ResourceManager.GetString("FK_AMgroupMember_groupId_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_AMrightGroup_parentId_fkey.
        /// </summary>
        internal static string FK_AMrightGroup_parentId_fkey {
            get {
                return ResourceManager.GetString("FK_AMrightGroup_parentId_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_AMrightGroupMember_groupId_fkey.
        /// </summary>
        internal static string FK_AMrightGroupMember_groupId_fkey {
            get {
                return ResourceManager.GetString("FK_AMrightGroupMember_groupId_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_AMrightGroupMember_right_fkey.
        /// </summary>
        internal static string FK_AMrightGroupMember_right_fkey {
            get {
                return ResourceManager.GetString("FK_AMrightGroupMember_right_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_AMrightItem_addinId_fkey.
        /// </summary>
        internal static string FK_AMrightItem_addinId_fkey {
            get {
                return ResourceManager.GetString("FK_AMrightItem_addinId_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_AMrightItem_groupId_fkey.
        /// </summary>
        internal static string FK_AMrightItem_groupId_fkey {
            get {
                return ResourceManager.GetString("FK_AMrightItem_groupId_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_AMrightItem_right_fkey.
        /// </summary>
        internal static string FK_AMrightItem_right_fkey {
            get {
                return ResourceManager.GetString("FK_AMrightItem_right_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_AMrightItem_sbcId_fkey.
        /// </summary>
        internal static string FK_AMrightItem_sbcId_fkey {
            get {
                return ResourceManager.GetString("FK_AMrightItem_sbcId_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_AMsessionLog_sessionId_fkey.
        /// </summary>
        internal static string FK_AMsessionLog_sessionId_fkey {
            get {
                return ResourceManager.GetString("FK_AMsessionLog_sessionId_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_AMText_FROK_fkey.
        /// </summary>
        internal static string FK_AMText_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_AMText_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_AMXT_FROK_fkey.
        /// </summary>
        internal static string FK_AMXT_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_AMXT_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_bilans_otwarcia_FROK_fkey.
        /// </summary>
        internal static string FK_bilans_otwarcia_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_bilans_otwarcia_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_bilansRW_FROK_fkey.
        /// </summary>
        internal static string FK_bilansRW_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_bilansRW_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_bilansRW_uklady_fkey.
        /// </summary>
        internal static string FK_bilansRW_uklady_fkey {
            get {
                return ResourceManager.GetString("FK_bilansRW_uklady_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_bilroz_FROK_fkey.
        /// </summary>
        internal static string FK_bilroz_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_bilroz_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_bilroz_waluty_fkey.
        /// </summary>
        internal static string FK_bilroz_waluty_fkey {
            get {
                return ResourceManager.GetString("FK_bilroz_waluty_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_bilwal_FROK_fkey.
        /// </summary>
        internal static string FK_bilwal_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_bilwal_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_bilwal_waluty_fkey.
        /// </summary>
        internal static string FK_bilwal_waluty_fkey {
            get {
                return ResourceManager.GetString("FK_bilwal_waluty_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_blokady_FROK_fkey.
        /// </summary>
        internal static string FK_blokady_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_blokady_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_brwrel_FROK_fkey.
        /// </summary>
        internal static string FK_brwrel_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_brwrel_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_brwrel_plankont_fkey.
        /// </summary>
        internal static string FK_brwrel_plankont_fkey {
            get {
                return ResourceManager.GetString("FK_brwrel_plankont_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_brwrel_uklady_fkey.
        /// </summary>
        internal static string FK_brwrel_uklady_fkey {
            get {
                return ResourceManager.GetString("FK_brwrel_uklady_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_cechy_dok_dokumenty_2_fkey.
        /// </summary>
        internal static string FK_cechy_dok_dokumenty_2_fkey {
            get {
                return ResourceManager.GetString("FK_cechy_dok_dokumenty_2_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_cechy_dok_FROK_fkey.
        /// </summary>
        internal static string FK_cechy_dok_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_cechy_dok_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_cechy_dok_typycech_fkey.
        /// </summary>
        internal static string FK_cechy_dok_typycech_fkey {
            get {
                return ResourceManager.GetString("FK_cechy_dok_typycech_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_cechy_zap_FROK_fkey.
        /// </summary>
        internal static string FK_cechy_zap_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_cechy_zap_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_cechy_zap_typycech_fkey.
        /// </summary>
        internal static string FK_cechy_zap_typycech_fkey {
            get {
                return ResourceManager.GetString("FK_cechy_zap_typycech_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_cechy_zap_zapisy_2_fkey.
        /// </summary>
        internal static string FK_cechy_zap_zapisy_2_fkey {
            get {
                return ResourceManager.GetString("FK_cechy_zap_zapisy_2_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_ChartAccess_ChartDef_fkey.
        /// </summary>
        internal static string FK_ChartAccess_ChartDef_fkey {
            get {
                return ResourceManager.GetString("FK_ChartAccess_ChartDef_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_ChartData_ChartDef_fkey.
        /// </summary>
        internal static string FK_ChartData_ChartDef_fkey {
            get {
                return ResourceManager.GetString("FK_ChartData_ChartDef_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_ChartFilter_ChartDef_fkey.
        /// </summary>
        internal static string FK_ChartFilter_ChartDef_fkey {
            get {
                return ResourceManager.GetString("FK_ChartFilter_ChartDef_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_ChartLayout_ChartDef_fkey.
        /// </summary>
        internal static string FK_ChartLayout_ChartDef_fkey {
            get {
                return ResourceManager.GetString("FK_ChartLayout_ChartDef_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_DaneRPD_FROK_fkey.
        /// </summary>
        internal static string FK_DaneRPD_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_DaneRPD_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_def_dok_FROK_fkey.
        /// </summary>
        internal static string FK_def_dok_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_def_dok_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_DEKLZES_DEKL_fkey.
        /// </summary>
        internal static string FK_DEKLZES_DEKL_fkey {
            get {
                return ResourceManager.GetString("FK_DEKLZES_DEKL_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_dokumenty_danekh_fkey.
        /// </summary>
        internal static string FK_dokumenty_danekh_fkey {
            get {
                return ResourceManager.GetString("FK_dokumenty_danekh_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_dokumenty_def_dok_fkey.
        /// </summary>
        internal static string FK_dokumenty_def_dok_fkey {
            get {
                return ResourceManager.GetString("FK_dokumenty_def_dok_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_dokumenty_FROK_fkey.
        /// </summary>
        internal static string FK_dokumenty_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_dokumenty_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_dokumenty_khjednokrotni_fkey.
        /// </summary>
        internal static string FK_dokumenty_khjednokrotni_fkey {
            get {
                return ResourceManager.GetString("FK_dokumenty_khjednokrotni_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_dokumenty_kursy_fkey.
        /// </summary>
        internal static string FK_dokumenty_kursy_fkey {
            get {
                return ResourceManager.GetString("FK_dokumenty_kursy_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_dokumenty_logowania_fkey.
        /// </summary>
        internal static string FK_dokumenty_logowania_fkey {
            get {
                return ResourceManager.GetString("FK_dokumenty_logowania_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_dokumenty_waluty_fkey.
        /// </summary>
        internal static string FK_dokumenty_waluty_fkey {
            get {
                return ResourceManager.GetString("FK_dokumenty_waluty_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_euro_waluty_euro_fkey.
        /// </summary>
        internal static string FK_euro_waluty_euro_fkey {
            get {
                return ResourceManager.GetString("FK_euro_waluty_euro_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_euro_waluty_waluta_fkey.
        /// </summary>
        internal static string FK_euro_waluty_waluta_fkey {
            get {
                return ResourceManager.GetString("FK_euro_waluty_waluta_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_FK_DEKLZES_DOC_fkey.
        /// </summary>
        internal static string FK_FK_DEKLZES_DOC_fkey {
            get {
                return ResourceManager.GetString("FK_FK_DEKLZES_DOC_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_formuly_FROK_fkey.
        /// </summary>
        internal static string FK_formuly_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_formuly_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_formuly_uklady_fkey.
        /// </summary>
        internal static string FK_formuly_uklady_fkey {
            get {
                return ResourceManager.GetString("FK_formuly_uklady_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_historia_FROK_fkey.
        /// </summary>
        internal static string FK_historia_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_historia_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_historiaBazy_FROK_fkey.
        /// </summary>
        internal static string FK_historiaBazy_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_historiaBazy_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_IMP_MAP_FROK_fkey.
        /// </summary>
        internal static string FK_IMP_MAP_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_IMP_MAP_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_IMP_MAP_logowania_fkey.
        /// </summary>
        internal static string FK_IMP_MAP_logowania_fkey {
            get {
                return ResourceManager.GetString("FK_IMP_MAP_logowania_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_IMP_MAP_profile_fkey.
        /// </summary>
        internal static string FK_IMP_MAP_profile_fkey {
            get {
                return ResourceManager.GetString("FK_IMP_MAP_profile_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_khjednokrotni_FROK_fkey.
        /// </summary>
        internal static string FK_khjednokrotni_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_khjednokrotni_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_konta_FROK_fkey.
        /// </summary>
        internal static string FK_konta_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_konta_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_konta_plankont_fkey.
        /// </summary>
        internal static string FK_konta_plankont_fkey {
            get {
                return ResourceManager.GetString("FK_konta_plankont_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_kontaPlatnosciWalutowe_kontaPlatnosci_fkey.
        /// </summary>
        internal static string FK_kontaPlatnosciWalutowe_kontaPlatnosci_fkey {
            get {
                return ResourceManager.GetString("FK_kontaPlatnosciWalutowe_kontaPlatnosci_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_kontaPlatnosciWalutowe_waluty_fkey.
        /// </summary>
        internal static string FK_kontaPlatnosciWalutowe_waluty_fkey {
            get {
                return ResourceManager.GetString("FK_kontaPlatnosciWalutowe_waluty_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_kontaRMK_plankont_fkey.
        /// </summary>
        internal static string FK_kontaRMK_plankont_fkey {
            get {
                return ResourceManager.GetString("FK_kontaRMK_plankont_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_KontaSpec_rokId_fkey.
        /// </summary>
        internal static string FK_KontaSpec_rokId_fkey {
            get {
                return ResourceManager.GetString("FK_KontaSpec_rokId_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_kontrakty_waluty_fkey.
        /// </summary>
        internal static string FK_kontrakty_waluty_fkey {
            get {
                return ResourceManager.GetString("FK_kontrakty_waluty_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_kursy_waluty_waluta_fkey.
        /// </summary>
        internal static string FK_kursy_waluty_waluta_fkey {
            get {
                return ResourceManager.GetString("FK_kursy_waluty_waluta_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_obroty_rozpocz_FROK_fkey.
        /// </summary>
        internal static string FK_obroty_rozpocz_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_obroty_rozpocz_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_paczki_FROK_fkey.
        /// </summary>
        internal static string FK_paczki_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_paczki_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_paczki_przelicz_fkey.
        /// </summary>
        internal static string FK_paczki_przelicz_fkey {
            get {
                return ResourceManager.GetString("FK_paczki_przelicz_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_paczki_transakcje_fkey.
        /// </summary>
        internal static string FK_paczki_transakcje_fkey {
            get {
                return ResourceManager.GetString("FK_paczki_transakcje_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_paczki_zapisy_2_fkey.
        /// </summary>
        internal static string FK_paczki_zapisy_2_fkey {
            get {
                return ResourceManager.GetString("FK_paczki_zapisy_2_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_plankont_FROK_fkey.
        /// </summary>
        internal static string FK_plankont_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_plankont_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_planPlatnosci_kontaPlatnosci_fkey.
        /// </summary>
        internal static string FK_planPlatnosci_kontaPlatnosci_fkey {
            get {
                return ResourceManager.GetString("FK_planPlatnosci_kontaPlatnosci_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_planPlatnosci_waluty_fkey.
        /// </summary>
        internal static string FK_planPlatnosci_waluty_fkey {
            get {
                return ResourceManager.GetString("FK_planPlatnosci_waluty_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_POLADEKL_DEKL_fkey.
        /// </summary>
        internal static string FK_POLADEKL_DEKL_fkey {
            get {
                return ResourceManager.GetString("FK_POLADEKL_DEKL_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_POLAZES_DEKLZES_fkey.
        /// </summary>
        internal static string FK_POLAZES_DEKLZES_fkey {
            get {
                return ResourceManager.GetString("FK_POLAZES_DEKLZES_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_prawaUzytk_defPrawa_fkey.
        /// </summary>
        internal static string FK_prawaUzytk_defPrawa_fkey {
            get {
                return ResourceManager.GetString("FK_prawaUzytk_defPrawa_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_prawaWzorca_defPrawa_fkey.
        /// </summary>
        internal static string FK_prawaWzorca_defPrawa_fkey {
            get {
                return ResourceManager.GetString("FK_prawaWzorca_defPrawa_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_prawaWzorca_wzorcePraw_fkey.
        /// </summary>
        internal static string FK_prawaWzorca_wzorcePraw_fkey {
            get {
                return ResourceManager.GetString("FK_prawaWzorca_wzorcePraw_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_przelicz_dokumenty_2_fkey.
        /// </summary>
        internal static string FK_przelicz_dokumenty_2_fkey {
            get {
                return ResourceManager.GetString("FK_przelicz_dokumenty_2_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_przelicz_FROK_fkey.
        /// </summary>
        internal static string FK_przelicz_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_przelicz_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_przelicz_waluty_fkey.
        /// </summary>
        internal static string FK_przelicz_waluty_fkey {
            get {
                return ResourceManager.GetString("FK_przelicz_waluty_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_pwftask_pwfconfig_fkey.
        /// </summary>
        internal static string FK_pwftask_pwfconfig_fkey {
            get {
                return ResourceManager.GetString("FK_pwftask_pwfconfig_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_rachunkiBankoweUrzedow_rachunkiBankowe_fkey.
        /// </summary>
        internal static string FK_rachunkiBankoweUrzedow_rachunkiBankowe_fkey {
            get {
                return ResourceManager.GetString("FK_rachunkiBankoweUrzedow_rachunkiBankowe_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_rachunkiBankoweUrzedow_urzad_sk_fkey.
        /// </summary>
        internal static string FK_rachunkiBankoweUrzedow_urzad_sk_fkey {
            get {
                return ResourceManager.GetString("FK_rachunkiBankoweUrzedow_urzad_sk_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_rejVat_danekh_fkey.
        /// </summary>
        internal static string FK_rejVat_danekh_fkey {
            get {
                return ResourceManager.GetString("FK_rejVat_danekh_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_rejVat_defRej_fkey.
        /// </summary>
        internal static string FK_rejVat_defRej_fkey {
            get {
                return ResourceManager.GetString("FK_rejVat_defRej_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_rejVat_dokumenty_fkey.
        /// </summary>
        internal static string FK_rejVat_dokumenty_fkey {
            get {
                return ResourceManager.GetString("FK_rejVat_dokumenty_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_rejVat_FROK_fkey.
        /// </summary>
        internal static string FK_rejVat_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_rejVat_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_rejVat_khjednokrotni_fkey.
        /// </summary>
        internal static string FK_rejVat_khjednokrotni_fkey {
            get {
                return ResourceManager.GetString("FK_rejVat_khjednokrotni_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_relacje_dr_documents_guid_fkey.
        /// </summary>
        internal static string FK_relacje_dr_documents_guid_fkey {
            get {
                return ResourceManager.GetString("FK_relacje_dr_documents_guid_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_relacje_FROK_fkey.
        /// </summary>
        internal static string FK_relacje_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_relacje_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_rozliczeniaMiedzyokr_dokumenty_fkey.
        /// </summary>
        internal static string FK_rozliczeniaMiedzyokr_dokumenty_fkey {
            get {
                return ResourceManager.GetString("FK_rozliczeniaMiedzyokr_dokumenty_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_rozliczeniaMiedzyokrBezDokumentu_fkey.
        /// </summary>
        internal static string FK_rozliczeniaMiedzyokrBezDokumentu_fkey {
            get {
                return ResourceManager.GetString("FK_rozliczeniaMiedzyokrBezDokumentu_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_rozrachunki_dokumenty_2_fkey.
        /// </summary>
        internal static string FK_rozrachunki_dokumenty_2_fkey {
            get {
                return ResourceManager.GetString("FK_rozrachunki_dokumenty_2_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_rozrachunki_dokumenty_dokRK_2_fkey.
        /// </summary>
        internal static string FK_rozrachunki_dokumenty_dokRK_2_fkey {
            get {
                return ResourceManager.GetString("FK_rozrachunki_dokumenty_dokRK_2_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_rozrachunki_kontaPlatnosci_fkey.
        /// </summary>
        internal static string FK_rozrachunki_kontaPlatnosci_fkey {
            get {
                return ResourceManager.GetString("FK_rozrachunki_kontaPlatnosci_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_rozrachunki_staccounts_rachunekid_fkey.
        /// </summary>
        internal static string FK_rozrachunki_staccounts_rachunekid_fkey {
            get {
                return ResourceManager.GetString("FK_rozrachunki_staccounts_rachunekid_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_rozrachunki_transakcje_fkey.
        /// </summary>
        internal static string FK_rozrachunki_transakcje_fkey {
            get {
                return ResourceManager.GetString("FK_rozrachunki_transakcje_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_rozrachunki_urzad_sk_fkey.
        /// </summary>
        internal static string FK_rozrachunki_urzad_sk_fkey {
            get {
                return ResourceManager.GetString("FK_rozrachunki_urzad_sk_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_rozrachunki_waluty_fkey.
        /// </summary>
        internal static string FK_rozrachunki_waluty_fkey {
            get {
                return ResourceManager.GetString("FK_rozrachunki_waluty_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_sdfile_pwfconfig_fkey.
        /// </summary>
        internal static string FK_sdfile_pwfconfig_fkey {
            get {
                return ResourceManager.GetString("FK_sdfile_pwfconfig_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_sdfilecontent_sdfile_fkey.
        /// </summary>
        internal static string FK_sdfilecontent_sdfile_fkey {
            get {
                return ResourceManager.GetString("FK_sdfilecontent_sdfile_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_slownik_FROK_fkey.
        /// </summary>
        internal static string FK_slownik_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_slownik_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_TABEXC_STContractors.
        /// </summary>
        internal static string FK_TABEXC_STContractors {
            get {
                return ResourceManager.GetString("FK_TABEXC_STContractors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_typycech_FROK_fkey.
        /// </summary>
        internal static string FK_typycech_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_typycech_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_UDok_dokumenty_fkey.
        /// </summary>
        internal static string FK_UDok_dokumenty_fkey {
            get {
                return ResourceManager.GetString("FK_UDok_dokumenty_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_UDok_FROK_fkey.
        /// </summary>
        internal static string FK_UDok_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_UDok_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_uklady_FROK_fkey.
        /// </summary>
        internal static string FK_uklady_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_uklady_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_XT_XT_SUPER_fkey.
        /// </summary>
        internal static string FK_XT_XT_SUPER_fkey {
            get {
                return ResourceManager.GetString("FK_XT_XT_SUPER_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_zapisy_dokumenty_2_fkey.
        /// </summary>
        internal static string FK_zapisy_dokumenty_2_fkey {
            get {
                return ResourceManager.GetString("FK_zapisy_dokumenty_2_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_zapisy_FROK_fkey.
        /// </summary>
        internal static string FK_zapisy_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_zapisy_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_zapisy_kontraktId_fkey.
        /// </summary>
        internal static string FK_zapisy_kontraktId_fkey {
            get {
                return ResourceManager.GetString("FK_zapisy_kontraktId_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_zapisy_kursy_fkey.
        /// </summary>
        internal static string FK_zapisy_kursy_fkey {
            get {
                return ResourceManager.GetString("FK_zapisy_kursy_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_zapisy_waluty_fkey.
        /// </summary>
        internal static string FK_zapisy_waluty_fkey {
            get {
                return ResourceManager.GetString("FK_zapisy_waluty_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_ZnacznikiKont_FROK_fkey.
        /// </summary>
        internal static string FK_ZnacznikiKont_FROK_fkey {
            get {
                return ResourceManager.GetString("FK_ZnacznikiKont_FROK_fkey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do FK_ZnacznikiKont_plankont_fkey.
        /// </summary>
        internal static string FK_ZnacznikiKont_plankont_fkey {
            get {
                return ResourceManager.GetString("FK_ZnacznikiKont_plankont_fkey", resourceCulture);
            }
        }
    }
}
