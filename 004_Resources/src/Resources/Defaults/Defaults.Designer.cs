#pragma warning disable 1591

namespace Forte.Modules.Administration.FKF.Resources.Defaults {
    /// <summary>
    ///   Klasa zasobu wymagająca ścisłego typowania do wyszukiwania zlokalizowanych ciągów itp.
    ///</summary>
    // Ta klasa została wygenerowana automatycznie za pomocą narzędzia StronglyTypedResourceBuilder
    // klasa za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć składową, edytuj plik ResX, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt programu VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Defaults {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Defaults() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie ResourceManager używane przez tę klasę.
        ///</summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Forte.Modules.Administration.FKF.Resources.Defaults.Defaults", typeof(Defaults).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Zastępuje bieżącą wartość CurrentUICulture wątku bieżącego dla wszystkich
        ///   przypadków wyszukiwania zasobów za pomocą tej klasy zasobu wymagającej ścisłego typowania.
        ///</summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string DF_AMright_forFiles_defconst {
            get {
                return ResourceManager.GetString("DF_AMright_forFiles_defconst", resourceCulture);
            }
        }
        
        internal static string DF_AMsession_activity_defconst {
            get {
                return ResourceManager.GetString("DF_AMsession_activity_defconst", resourceCulture);
            }
        }
        
        internal static string DF_AMsession_loginAt_defconst {
            get {
                return ResourceManager.GetString("DF_AMsession_loginAt_defconst", resourceCulture);
            }
        }
        
        internal static string DF_AMsession_operationDate_defconst {
            get {
                return ResourceManager.GetString("DF_AMsession_operationDate_defconst", resourceCulture);
            }
        }
        
        internal static string DF_AMsession_uniqueSqlId_defconst {
            get {
                return ResourceManager.GetString("DF_AMsession_uniqueSqlId_defconst", resourceCulture);
            }
        }
        
        internal static string DF_AMText_idExt_defconst {
            get {
                return ResourceManager.GetString("DF_AMText_idExt_defconst", resourceCulture);
            }
        }
        
        internal static string DF_blokady_ostatniaModyfikacja_defconst {
            get {
                return ResourceManager.GetString("DF_blokady_ostatniaModyfikacja_defconst", resourceCulture);
            }
        }
        
        internal static string DF_cechy_dok_rodzaj_defconst {
            get {
                return ResourceManager.GetString("DF_cechy_dok_rodzaj_defconst", resourceCulture);
            }
        }
        
        internal static string DF_cechy_zap_rodzaj_defconst {
            get {
                return ResourceManager.GetString("DF_cechy_zap_rodzaj_defconst", resourceCulture);
            }
        }
        
        internal static string DF_ChartDef_kontekstowy_defconst {
            get {
                return ResourceManager.GetString("DF_ChartDef_kontekstowy_defconst", resourceCulture);
            }
        }
        
        internal static string DF_config_jestRekord_defconst {
            get {
                return ResourceManager.GetString("DF_config_jestRekord_defconst", resourceCulture);
            }
        }
        
        internal static string DF_config_seed_defconst {
            get {
                return ResourceManager.GetString("DF_config_seed_defconst", resourceCulture);
            }
        }
        
        internal static string DF_config_wersjaUprawnien_defconst {
            get {
                return ResourceManager.GetString("DF_config_wersjaUprawnien_defconst", resourceCulture);
            }
        }
        
        internal static string DF_def_dok_autoTrans_defconst {
            get {
                return ResourceManager.GetString("DF_def_dok_autoTrans_defconst", resourceCulture);
            }
        }
        
        internal static string DF_def_dok_dED_defconst {
            get {
                return ResourceManager.GetString("DF_def_dok_dED_defconst", resourceCulture);
            }
        }
        
        internal static string DF_def_dok_dFR_defconst {
            get {
                return ResourceManager.GetString("DF_def_dok_dFR_defconst", resourceCulture);
            }
        }
        
        internal static string DF_def_dok_dUE_defconst {
            get {
                return ResourceManager.GetString("DF_def_dok_dUE_defconst", resourceCulture);
            }
        }
        
        internal static string DF_def_dok_dUsl_defconst {
            get {
                return ResourceManager.GetString("DF_def_dok_dUsl_defconst", resourceCulture);
            }
        }
        
        internal static string DF_def_dok_dZero_defconst {
            get {
                return ResourceManager.GetString("DF_def_dok_dZero_defconst", resourceCulture);
            }
        }
        
        internal static string DF_def_dok_konfOkres_defconst {
            get {
                return ResourceManager.GetString("DF_def_dok_konfOkres_defconst", resourceCulture);
            }
        }
        
        internal static string DF_def_dok_kontoKasy_defconst {
            get {
                return ResourceManager.GetString("DF_def_dok_kontoKasy_defconst", resourceCulture);
            }
        }
        
        internal static string DF_def_dok_korekta_defconst {
            get {
                return ResourceManager.GetString("DF_def_dok_korekta_defconst", resourceCulture);
            }
        }
        
        internal static string DF_def_dok_terminTrans_defconst {
            get {
                return ResourceManager.GetString("DF_def_dok_terminTrans_defconst", resourceCulture);
            }
        }
        
        internal static string DF_def_dok_VatOkres_defconst {
            get {
                return ResourceManager.GetString("DF_def_dok_VatOkres_defconst", resourceCulture);
            }
        }
        
        internal static string DF_def_dok_VatWal_defconst {
            get {
                return ResourceManager.GetString("DF_def_dok_VatWal_defconst", resourceCulture);
            }
        }
        
        internal static string DF_def_dok_waluta_defconst {
            get {
                return ResourceManager.GetString("DF_def_dok_waluta_defconst", resourceCulture);
            }
        }
        
        internal static string DF_defRej_defAbc_defconst {
            get {
                return ResourceManager.GetString("DF_defRej_defAbc_defconst", resourceCulture);
            }
        }
        
        internal static string DF_defRej_defStawka_defconst {
            get {
                return ResourceManager.GetString("DF_defRej_defStawka_defconst", resourceCulture);
            }
        }
        
        internal static string DF_defRej_flagi_defconst {
            get {
                return ResourceManager.GetString("DF_defRej_flagi_defconst", resourceCulture);
            }
        }
        
        internal static string DF_defRej_warunkowy_defconst {
            get {
                return ResourceManager.GetString("DF_defRej_warunkowy_defconst", resourceCulture);
            }
        }
        
        internal static string DF_defRej_wykazuj_defconst {
            get {
                return ResourceManager.GetString("DF_defRej_wykazuj_defconst", resourceCulture);
            }
        }
        
        internal static string DF_DEKL_aktywny_defconst {
            get {
                return ResourceManager.GetString("DF_DEKL_aktywny_defconst", resourceCulture);
            }
        }
        
        internal static string DF_DEKLZES_kwotaPrzeniesienia_defconst {
            get {
                return ResourceManager.GetString("DF_DEKLZES_kwotaPrzeniesienia_defconst", resourceCulture);
            }
        }
        
        internal static string DF_DEKLZES_kwotaZaplaty_defconst {
            get {
                return ResourceManager.GetString("DF_DEKLZES_kwotaZaplaty_defconst", resourceCulture);
            }
        }
        
        internal static string DF_DEKLZES_kwotaZwrotu_defconst {
            get {
                return ResourceManager.GetString("DF_DEKLZES_kwotaZwrotu_defconst", resourceCulture);
            }
        }
        
        internal static string DF_DEKLZES_parentDeklZes_defconst {
            get {
                return ResourceManager.GetString("DF_DEKLZES_parentDeklZes_defconst", resourceCulture);
            }
        }
        
        internal static string DF_dokumenty_atrJpkV7_defconst {
            get {
                return ResourceManager.GetString("DF_dokumenty_atrJpkV7_defconst", resourceCulture);
            }
        }
        
        internal static string DF_dokumenty_estatus_defconst {
            get {
                return ResourceManager.GetString("DF_dokumenty_estatus_defconst", resourceCulture);
            }
        }
        
        internal static string DF_dokumenty_flagi_defconst {
            get {
                return ResourceManager.GetString("DF_dokumenty_flagi_defconst", resourceCulture);
            }
        }
        
        internal static string DF_dokumenty_okres_defconst {
            get {
                return ResourceManager.GetString("DF_dokumenty_okres_defconst", resourceCulture);
            }
        }
        
        internal static string DF_dokumenty_rodzajDK_defconst {
            get {
                return ResourceManager.GetString("DF_dokumenty_rodzajDK_defconst", resourceCulture);
            }
        }
        
        internal static string DF_dokumenty_sdstatus_defconst {
            get {
                return ResourceManager.GetString("DF_dokumenty_sdstatus_defconst", resourceCulture);
            }
        }
        
        internal static string DF_dokumenty_templateId_defconst {
            get {
                return ResourceManager.GetString("DF_dokumenty_templateId_defconst", resourceCulture);
            }
        }
        
        internal static string DF_dokumenty_uid_defconst {
            get {
                return ResourceManager.GetString("DF_dokumenty_uid_defconst", resourceCulture);
            }
        }
        
        internal static string DF_dokumenty_uniqu_uniqueKontrahent_defconst {
            get {
                return ResourceManager.GetString("DF_dokumenty_uniqu_uniqueKontrahent_defconst", resourceCulture);
            }
        }
        
        internal static string DF_dokumenty_uniqueZrodloNotKsiegi_defconst {
            get {
                return ResourceManager.GetString("DF_dokumenty_uniqueZrodloNotKsiegi_defconst", resourceCulture);
            }
        }
        
        internal static string DF_dokumenty_uniqueZrodloWzorce_defconst {
            get {
                return ResourceManager.GetString("DF_dokumenty_uniqueZrodloWzorce_defconst", resourceCulture);
            }
        }
        
        internal static string DF_FDANEADR_obowiazujeOd_defconst {
            get {
                return ResourceManager.GetString("DF_FDANEADR_obowiazujeOd_defconst", resourceCulture);
            }
        }
        
        internal static string DF_FROK_Gus1_defconst {
            get {
                return ResourceManager.GetString("DF_FROK_Gus1_defconst", resourceCulture);
            }
        }
        
        internal static string DF_FROK_Gus2_defconst {
            get {
                return ResourceManager.GetString("DF_FROK_Gus2_defconst", resourceCulture);
            }
        }
        
        internal static string DF_FROK_W1_defconst {
            get {
                return ResourceManager.GetString("DF_FROK_W1_defconst", resourceCulture);
            }
        }
        
        internal static string DF_FROK_W2_defconst {
            get {
                return ResourceManager.GetString("DF_FROK_W2_defconst", resourceCulture);
            }
        }
        
        internal static string DF_FROK_W3_defconst {
            get {
                return ResourceManager.GetString("DF_FROK_W3_defconst", resourceCulture);
            }
        }
        
        internal static string DF_FROK_ZR1_defconst {
            get {
                return ResourceManager.GetString("DF_FROK_ZR1_defconst", resourceCulture);
            }
        }
        
        internal static string DF_FROK_ZR2_defconst {
            get {
                return ResourceManager.GetString("DF_FROK_ZR2_defconst", resourceCulture);
            }
        }
        
        internal static string DF_FROK_ZVat_defconst {
            get {
                return ResourceManager.GetString("DF_FROK_ZVat_defconst", resourceCulture);
            }
        }
        
        internal static string DF_FROK_ZWal_defconst {
            get {
                return ResourceManager.GetString("DF_FROK_ZWal_defconst", resourceCulture);
            }
        }
        
        internal static string DF_FROK_ZZl_defconst {
            get {
                return ResourceManager.GetString("DF_FROK_ZZl_defconst", resourceCulture);
            }
        }
        
        internal static string DF_historia_data_defconst {
            get {
                return ResourceManager.GetString("DF_historia_data_defconst", resourceCulture);
            }
        }
        
        internal static string DF_historia_Dataoper_defconst {
            get {
                return ResourceManager.GetString("DF_historia_Dataoper_defconst", resourceCulture);
            }
        }
        
        internal static string DF_historiaBazy_iloscWykonan_defconst {
            get {
                return ResourceManager.GetString("DF_historiaBazy_iloscWykonan_defconst", resourceCulture);
            }
        }
        
        internal static string DF_historiaBazy_ostatnieWykonanie_defconst {
            get {
                return ResourceManager.GetString("DF_historiaBazy_ostatnieWykonanie_defconst", resourceCulture);
            }
        }
        
        internal static string DF_historiaBazy_pierwszeWykonanie_defconst {
            get {
                return ResourceManager.GetString("DF_historiaBazy_pierwszeWykonanie_defconst", resourceCulture);
            }
        }
        
        internal static string DF_historiaBazy_statusWykonania_defconst {
            get {
                return ResourceManager.GetString("DF_historiaBazy_statusWykonania_defconst", resourceCulture);
            }
        }
        
        internal static string DF_konta_MA23_defconst {
            get {
                return ResourceManager.GetString("DF_konta_MA23_defconst", resourceCulture);
            }
        }
        
        internal static string DF_konta_WN23_defconst {
            get {
                return ResourceManager.GetString("DF_konta_WN23_defconst", resourceCulture);
            }
        }
        
        internal static string DF_kontaPlatnosci_Auto_defconst {
            get {
                return ResourceManager.GetString("DF_kontaPlatnosci_Auto_defconst", resourceCulture);
            }
        }
        
        internal static string DF_kontaRMK_poz1_defconst {
            get {
                return ResourceManager.GetString("DF_kontaRMK_poz1_defconst", resourceCulture);
            }
        }
        
        internal static string DF_kontaRMK_poz2_defconst {
            get {
                return ResourceManager.GetString("DF_kontaRMK_poz2_defconst", resourceCulture);
            }
        }
        
        internal static string DF_kontaRMK_poz3_defconst {
            get {
                return ResourceManager.GetString("DF_kontaRMK_poz3_defconst", resourceCulture);
            }
        }
        
        internal static string DF_kontaRMK_poz4_defconst {
            get {
                return ResourceManager.GetString("DF_kontaRMK_poz4_defconst", resourceCulture);
            }
        }
        
        internal static string DF_kontaRMK_poz5_defconst {
            get {
                return ResourceManager.GetString("DF_kontaRMK_poz5_defconst", resourceCulture);
            }
        }
        
        internal static string DF_kontrakty_dataOtwarcia_defconst {
            get {
                return ResourceManager.GetString("DF_kontrakty_dataOtwarcia_defconst", resourceCulture);
            }
        }
        
        internal static string DF_kontrakty_dataWprowadzenia_defconst {
            get {
                return ResourceManager.GetString("DF_kontrakty_dataWprowadzenia_defconst", resourceCulture);
            }
        }
        
        internal static string DF_kontrakty_generacja_defconst {
            get {
                return ResourceManager.GetString("DF_kontrakty_generacja_defconst", resourceCulture);
            }
        }
        
        internal static string DF_kontrakty_obrotyMa_defconst {
            get {
                return ResourceManager.GetString("DF_kontrakty_obrotyMa_defconst", resourceCulture);
            }
        }
        
        internal static string DF_kontrakty_obrotyWalutoweMa_defconst {
            get {
                return ResourceManager.GetString("DF_kontrakty_obrotyWalutoweMa_defconst", resourceCulture);
            }
        }
        
        internal static string DF_kontrakty_obrotyWalutoweWn_defconst {
            get {
                return ResourceManager.GetString("DF_kontrakty_obrotyWalutoweWn_defconst", resourceCulture);
            }
        }
        
        internal static string DF_kontrakty_obrotyWn_defconst {
            get {
                return ResourceManager.GetString("DF_kontrakty_obrotyWn_defconst", resourceCulture);
            }
        }
        
        internal static string DF_logowania_dataCzasOperacji_defconst {
            get {
                return ResourceManager.GetString("DF_logowania_dataCzasOperacji_defconst", resourceCulture);
            }
        }
        
        internal static string DF_plankont_generacja_defconst {
            get {
                return ResourceManager.GetString("DF_plankont_generacja_defconst", resourceCulture);
            }
        }
        
        internal static string DF_plankont_guid_defconst {
            get {
                return ResourceManager.GetString("DF_plankont_guid_defconst", resourceCulture);
            }
        }
        
        internal static string DF_plankont_kontoKK_defconst {
            get {
                return ResourceManager.GetString("DF_plankont_kontoKK_defconst", resourceCulture);
            }
        }
        
        internal static string DF_plankont_kontrolaRozrach_defconst {
            get {
                return ResourceManager.GetString("DF_plankont_kontrolaRozrach_defconst", resourceCulture);
            }
        }
        
        internal static string DF_plankont_kontrolaSaldaWB_defconst {
            get {
                return ResourceManager.GetString("DF_plankont_kontrolaSaldaWB_defconst", resourceCulture);
            }
        }
        
        internal static string DF_plankont_listek_defconst {
            get {
                return ResourceManager.GetString("DF_plankont_listek_defconst", resourceCulture);
            }
        }
        
        internal static string DF_plankont_rvat_defconst {
            get {
                return ResourceManager.GetString("DF_plankont_rvat_defconst", resourceCulture);
            }
        }
        
        internal static string DF_planPlatnosci_data_defconst {
            get {
                return ResourceManager.GetString("DF_planPlatnosci_data_defconst", resourceCulture);
            }
        }
        
        internal static string DF_POLADEKL_rozmiar_defconst {
            get {
                return ResourceManager.GetString("DF_POLADEKL_rozmiar_defconst", resourceCulture);
            }
        }
        
        internal static string DF_POLAZES_idPolaDekl {
            get {
                return ResourceManager.GetString("DF_POLAZES_idPolaDekl", resourceCulture);
            }
        }
        
        internal static string DF_profile_czyViaPWF {
            get {
                return ResourceManager.GetString("DF_profile_czyViaPWF", resourceCulture);
            }
        }
        
        internal static string DF_rachunkiBankowe_aktywny_defconst {
            get {
                return ResourceManager.GetString("DF_rachunkiBankowe_aktywny_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rachunkiBankowe_rodzaj_defconst {
            get {
                return ResourceManager.GetString("DF_rachunkiBankowe_rodzaj_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rachunkiBankoweUrzedow_rachunekRodzaj_defconst {
            get {
                return ResourceManager.GetString("DF_rachunkiBankoweUrzedow_rachunekRodzaj_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rejVat_atrJpkV7_defconst {
            get {
                return ResourceManager.GetString("DF_rejVat_atrJpkV7_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rejVat_bruttoWaluta_defconst {
            get {
                return ResourceManager.GetString("DF_rejVat_bruttoWaluta_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rejVat_nettoWaluta_defconst {
            get {
                return ResourceManager.GetString("DF_rejVat_nettoWaluta_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rejVat_rodzajDostawy_defconst {
            get {
                return ResourceManager.GetString("DF_rejVat_rodzajDostawy_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rejVat_sOczek_defconst {
            get {
                return ResourceManager.GetString("DF_rejVat_sOczek_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rejVat_sygnatura_defconst {
            get {
                return ResourceManager.GetString("DF_rejVat_sygnatura_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rejVat_ue_defconst {
            get {
                return ResourceManager.GetString("DF_rejVat_ue_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rejVat_usluga_defconst {
            get {
                return ResourceManager.GetString("DF_rejVat_usluga_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rejVat_vatWaluta_defconst {
            get {
                return ResourceManager.GetString("DF_rejVat_vatWaluta_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rozliczeniaMiedzyokr_korekta_defconst {
            get {
                return ResourceManager.GetString("DF_rozliczeniaMiedzyokr_korekta_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rozliczeniaMiedzyokr_stan_defconst {
            get {
                return ResourceManager.GetString("DF_rozliczeniaMiedzyokr_stan_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rozliczeniaMiedzyokr_zapisRozliczPoz1_defconst {
            get {
                return ResourceManager.GetString("DF_rozliczeniaMiedzyokr_zapisRozliczPoz1_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rozliczeniaMiedzyokr_zapisRozliczPoz2_defconst {
            get {
                return ResourceManager.GetString("DF_rozliczeniaMiedzyokr_zapisRozliczPoz2_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rozliczeniaMiedzyokr_zapisRozliczPoz3_defconst {
            get {
                return ResourceManager.GetString("DF_rozliczeniaMiedzyokr_zapisRozliczPoz3_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rozliczeniaMiedzyokr_zapisRozliczPoz4_defconst {
            get {
                return ResourceManager.GetString("DF_rozliczeniaMiedzyokr_zapisRozliczPoz4_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rozliczeniaMiedzyokr_zapisRozliczPoz5_defconst {
            get {
                return ResourceManager.GetString("DF_rozliczeniaMiedzyokr_zapisRozliczPoz5_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rozliczeniaMiedzyokr_zapisTworzPoz1_defconst {
            get {
                return ResourceManager.GetString("DF_rozliczeniaMiedzyokr_zapisTworzPoz1_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rozliczeniaMiedzyokr_zapisTworzPoz2_defconst {
            get {
                return ResourceManager.GetString("DF_rozliczeniaMiedzyokr_zapisTworzPoz2_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rozliczeniaMiedzyokr_zapisTworzPoz3_defconst {
            get {
                return ResourceManager.GetString("DF_rozliczeniaMiedzyokr_zapisTworzPoz3_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rozliczeniaMiedzyokr_zapisTworzPoz4_defconst {
            get {
                return ResourceManager.GetString("DF_rozliczeniaMiedzyokr_zapisTworzPoz4_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rozliczeniaMiedzyokr_zapisTworzPoz5_defconst {
            get {
                return ResourceManager.GetString("DF_rozliczeniaMiedzyokr_zapisTworzPoz5_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rozrachunki_datawpr_defconst {
            get {
                return ResourceManager.GetString("DF_rozrachunki_datawpr_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rozrachunki_kursOtwarcia_defconst {
            get {
                return ResourceManager.GetString("DF_rozrachunki_kursOtwarcia_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rozrachunki_kursWO_defconst {
            get {
                return ResourceManager.GetString("DF_rozrachunki_kursWO_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rozrachunki_rozliczonoWO_defconst {
            get {
                return ResourceManager.GetString("DF_rozrachunki_rozliczonoWO_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rozrachunki_wyznaczonoRK_defconst {
            get {
                return ResourceManager.GetString("DF_rozrachunki_wyznaczonoRK_defconst", resourceCulture);
            }
        }
        
        internal static string DF_rozrachunkiDel_data_defconst {
            get {
                return ResourceManager.GetString("DF_rozrachunkiDel_data_defconst", resourceCulture);
            }
        }
        
        internal static string DF_slownik_rodzaj_defconst {
            get {
                return ResourceManager.GetString("DF_slownik_rodzaj_defconst", resourceCulture);
            }
        }
        
        internal static string DF_TelemetryTasks_ExecutionCount_defconst {
            get {
                return ResourceManager.GetString("DF_TelemetryTasks_ExecutionCount_defconst", resourceCulture);
            }
        }
        
        internal static string DF_UDok_TypKursu_defconst {
            get {
                return ResourceManager.GetString("DF_UDok_TypKursu_defconst", resourceCulture);
            }
        }
        
        internal static string DF_urzad_sk_aktywny_defconst {
            get {
                return ResourceManager.GetString("DF_urzad_sk_aktywny_defconst", resourceCulture);
            }
        }
        
        internal static string DF_urzad_sk_typ_defconst {
            get {
                return ResourceManager.GetString("DF_urzad_sk_typ_defconst", resourceCulture);
            }
        }
        
        internal static string DF_zapisy_przeksKurs_defconst {
            get {
                return ResourceManager.GetString("DF_zapisy_przeksKurs_defconst", resourceCulture);
            }
        }
        
        internal static string DF_zapisy_przeksKwota_defconst {
            get {
                return ResourceManager.GetString("DF_zapisy_przeksKwota_defconst", resourceCulture);
            }
        }
        
        internal static string DF_zapisy_uid_defconst {
            get {
                return ResourceManager.GetString("DF_zapisy_uid_defconst", resourceCulture);
            }
        }
        
        internal static string DF_zapisy_zapisVat_defconst {
            get {
                return ResourceManager.GetString("DF_zapisy_zapisVat_defconst", resourceCulture);
            }
        }
    }
}
