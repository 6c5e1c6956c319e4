namespace Forte.Modules.Administration.FKF.Resources.Checks {
	/// <summary>
	///   Klasa zasobu wymagającego wyszukiwania ciągu lokalizowanego itp.
	/// </summary>
	// Ta klasa została automatycznie wygenerowana przez klasę StronglyTypedResourceBuilder
	// za pomocą narzędzia takiego jak ResGen lub Visual Studio.
	// Aby dodać lub usunąć element członkowski, należy edytować plik .ResX, a następnie ponownie uruchomić ResGen
	// z opcją /str lub przebudować projekt programu VS.
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Checks {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Checks() {
		}
		
		/// <summary>
		///   Zwraca buforowane wystąpienie klasy ResourceManager używanej przez tę klasę.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Forte.Modules.Administration.FKF.Resources.Checks.Checks", typeof(Checks).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Przesłania bieżącą właściwość CurrentUICulture bieżącego wątku dla wszystkich
		///   przypadków przeszukiwania zasobów za pomocą tej klasy silnie typowanego zasobu.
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
		
		internal static string CK_AMright_forFiles_chkconst {
			get {
				return ResourceManager.GetString("CK_AMright_forFiles_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_AMrightItem_sbcId_addinId_chkconst {
			get {
				return ResourceManager.GetString("CK_AMrightItem_sbcId_addinId_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_AMrightItem_userId_groupId_chkconst {
			get {
				return ResourceManager.GetString("CK_AMrightItem_userId_groupId_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_AMsession_activity_chkconst {
			get {
				return ResourceManager.GetString("CK_AMsession_activity_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_AMsession_sqlId_chkconst {
			get {
				return ResourceManager.GetString("CK_AMsession_sqlId_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_bilansRW_ABC_chkconst {
			get {
				return ResourceManager.GetString("CK_bilansRW_ABC_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_bilansRW_strona_chkconst {
			get {
				return ResourceManager.GetString("CK_bilansRW_strona_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_bilwal_strona_chkconst {
			get {
				return ResourceManager.GetString("CK_bilwal_strona_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_blokady_wartoscLogiczna_chkconst {
			get {
				return ResourceManager.GetString("CK_blokady_wartoscLogiczna_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_brwrel_MaABC_chkconst {
			get {
				return ResourceManager.GetString("CK_brwrel_MaABC_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_brwrel_WnABC_chkconst {
			get {
				return ResourceManager.GetString("CK_brwrel_WnABC_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_cechy_dok_rodzaj_chkconst {
			get {
				return ResourceManager.GetString("CK_cechy_dok_rodzaj_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_cechy_zap_rodzaj_chkconst {
			get {
				return ResourceManager.GetString("CK_cechy_zap_rodzaj_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_cechyDok_rodzaj_chkconst {
			get {
				return ResourceManager.GetString("CK_cechyDok_rodzaj_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_cechyZap_rodzaj_chkconst {
			get {
				return ResourceManager.GetString("CK_cechyZap_rodzaj_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_config_jestRekord_chkconst {
			get {
				return ResourceManager.GetString("CK_config_jestRekord_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_coreKartMap_symbol_chkconst {
			get {
				return ResourceManager.GetString("CK_coreKartMap_symbol_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_defdok_dAktywny_chkconst {
			get {
				return ResourceManager.GetString("CK_defdok_dAktywny_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_defdok_dWzor_chkconst {
			get {
				return ResourceManager.GetString("CK_defdok_dWzor_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_defRej_defAbc_chkconst {
			get {
				return ResourceManager.GetString("CK_defRej_defAbc_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_defRej_rZs_chkconst {
			get {
				return ResourceManager.GetString("CK_defRej_rZs_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_dokument_numerKsiegowania_chkconst {
			get {
				return ResourceManager.GetString("CK_dokument_numerKsiegowania_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_dokumenty_datadok_chkconst {
			get {
				return ResourceManager.GetString("CK_dokumenty_datadok_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_dokumenty_dataokr_chkconst {
			get {
				return ResourceManager.GetString("CK_dokumenty_dataokr_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_dokumenty_nazwa_chkconst {
			get {
				return ResourceManager.GetString("CK_dokumenty_nazwa_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_dokumenty_numer_chkconst {
			get {
				return ResourceManager.GetString("CK_dokumenty_numer_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_dokumenty_typkursu_chkconst {
			get {
				return ResourceManager.GetString("CK_dokumenty_typkursu_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_dokumenty_wzorzec_chkconst {
			get {
				return ResourceManager.GetString("CK_dokumenty_wzorzec_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_dokumenty_zrodlo_chkconst {
			get {
				return ResourceManager.GetString("CK_dokumenty_zrodlo_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_euro_dataWprDataKon_chkconst {
			get {
				return ResourceManager.GetString("CK_euro_dataWprDataKon_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_euro_uzyte_chkconst {
			get {
				return ResourceManager.GetString("CK_euro_uzyte_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_euro_walutaEuro_chkconst {
			get {
				return ResourceManager.GetString("CK_euro_walutaEuro_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_formuly_ABC_chkconst {
			get {
				return ResourceManager.GetString("CK_formuly_ABC_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_formuly_strona_chkconst {
			get {
				return ResourceManager.GetString("CK_formuly_strona_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_FROK_ORnaKontach_chkconst {
			get {
				return ResourceManager.GetString("CK_FROK_ORnaKontach_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_historiaBazy_iloscWykonan_chkconst {
			get {
				return ResourceManager.GetString("CK_historiaBazy_iloscWykonan_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_khjednokrotni_nip_nazwa_chkconst {
			get {
				return ResourceManager.GetString("CK_khjednokrotni_nip_nazwa_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_konta_idPlan_syntetyka_chkconst {
			get {
				return ResourceManager.GetString("CK_konta_idPlan_syntetyka_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_konta_poziom1_chkconst {
			get {
				return ResourceManager.GetString("CK_konta_poziom1_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_konta_poziom2_chkconst {
			get {
				return ResourceManager.GetString("CK_konta_poziom2_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_konta_poziom3_chkconst {
			get {
				return ResourceManager.GetString("CK_konta_poziom3_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_konta_poziom4_chkconst {
			get {
				return ResourceManager.GetString("CK_konta_poziom4_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_konta_poziom5_chkconst {
			get {
				return ResourceManager.GetString("CK_konta_poziom5_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_kontaNaprawa_idPlan_chkconst {
			get {
				return ResourceManager.GetString("CK_kontaNaprawa_idPlan_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_kontaNaprawa_poziom1_chkconst {
			get {
				return ResourceManager.GetString("CK_kontaNaprawa_poziom1_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_kontaNaprawa_poziom2_chkconst {
			get {
				return ResourceManager.GetString("CK_kontaNaprawa_poziom2_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_kontaNaprawa_poziom3_chkconst {
			get {
				return ResourceManager.GetString("CK_kontaNaprawa_poziom3_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_kontaNaprawa_poziom4_chkconst {
			get {
				return ResourceManager.GetString("CK_kontaNaprawa_poziom4_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_kontaNaprawa_poziom5_chkconst {
			get {
				return ResourceManager.GetString("CK_kontaNaprawa_poziom5_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_kontaNaprawa_syntetyka_chkconst {
			get {
				return ResourceManager.GetString("CK_kontaNaprawa_syntetyka_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_KontaSpec_tKontoSpecTyp_chkconst {
			get {
				return ResourceManager.GetString("CK_KontaSpec_tKontoSpecTyp_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_kontrakty_obrotyWalutowe_chkconst {
			get {
				return ResourceManager.GetString("CK_kontrakty_obrotyWalutowe_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_kontrakty_zamkniety_chkconst {
			get {
				return ResourceManager.GetString("CK_kontrakty_zamkniety_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_paczki_idZ_chkconst {
			get {
				return ResourceManager.GetString("CK_paczki_idZ_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_plankont_syntet_chkconst {
			get {
				return ResourceManager.GetString("CK_plankont_syntet_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_plankont_typ_podtyp_chkconst {
			get {
				return ResourceManager.GetString("CK_plankont_typ_podtyp_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_planPlatnosci_strona_chkconst {
			get {
				return ResourceManager.GetString("CK_planPlatnosci_strona_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_POLAZES_nrpola_chkconst {
			get {
				return ResourceManager.GetString("CK_POLAZES_nrpola_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_przelicz_strona_chkconst {
			get {
				return ResourceManager.GetString("CK_przelicz_strona_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rachunkiBankowe_aktywny_chkconst {
			get {
				return ResourceManager.GetString("CK_rachunkiBankowe_aktywny_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rachunkiBankowe_rodzaj_chkconst {
			get {
				return ResourceManager.GetString("CK_rachunkiBankowe_rodzaj_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rachunkiBankoweUrzedow_rachunekRodzaj_chkconst {
			get {
				return ResourceManager.GetString("CK_rachunkiBankoweUrzedow_rachunekRodzaj_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rachunkiBankoweUrzedow_rodzaj_chkconst {
			get {
				return ResourceManager.GetString("CK_rachunkiBankoweUrzedow_rodzaj_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rejVat_Oczek_chkconst {
			get {
				return ResourceManager.GetString("CK_rejVat_Oczek_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rejVat_rozbicie_chkconst {
			get {
				return ResourceManager.GetString("CK_rejVat_rozbicie_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rejVat_typabc_chkconst {
			get {
				return ResourceManager.GetString("CK_rejVat_typabc_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozliczeniaMiedzyokr_dokRozliczBufor_chkconst {
			get {
				return ResourceManager.GetString("CK_rozliczeniaMiedzyokr_dokRozliczBufor_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozliczeniaMiedzyokr_dokTworzBufor_chkconst {
			get {
				return ResourceManager.GetString("CK_rozliczeniaMiedzyokr_dokTworzBufor_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozliczeniaMiedzyokr_strona_chkconst {
			get {
				return ResourceManager.GetString("CK_rozliczeniaMiedzyokr_strona_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozrachunki_baza_kontrahent_chkconst {
			get {
				return ResourceManager.GetString("CK_rozrachunki_baza_kontrahent_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozrachunki_dataOstat_chkconst {
			get {
				return ResourceManager.GetString("CK_rozrachunki_dataOstat_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozrachunki_doRozlWal_chkconst {
			get {
				return ResourceManager.GetString("CK_rozrachunki_doRozlWal_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozrachunki_doRozlZl_chkconst {
			get {
				return ResourceManager.GetString("CK_rozrachunki_doRozlZl_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozrachunki_ksRozlicz_chkconst {
			get {
				return ResourceManager.GetString("CK_rozrachunki_ksRozlicz_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozrachunki_ksRoznKurs_chkconst {
			get {
				return ResourceManager.GetString("CK_rozrachunki_ksRoznKurs_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozrachunki_miesPrzeliczenia_chkconst {
			get {
				return ResourceManager.GetString("CK_rozrachunki_miesPrzeliczenia_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozrachunki_orgStrona_chkconst {
			get {
				return ResourceManager.GetString("CK_rozrachunki_orgStrona_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozrachunki_potencjalna_czyRozliczenie_chkconst {
			get {
				return ResourceManager.GetString("CK_rozrachunki_potencjalna_czyRozliczenie_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozrachunki_potencjalna_transakcja_chkconst {
			get {
				return ResourceManager.GetString("CK_rozrachunki_potencjalna_transakcja_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozrachunki_procent_chkconst {
			get {
				return ResourceManager.GetString("CK_rozrachunki_procent_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozrachunki_rodzaj_chkconst {
			get {
				return ResourceManager.GetString("CK_rozrachunki_rodzaj_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozrachunki_rokPrzeliczenia_chkconst {
			get {
				return ResourceManager.GetString("CK_rozrachunki_rokPrzeliczenia_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozrachunki_rozliczenia_rodzaj_dokId_chkconst {
			get {
				return ResourceManager.GetString("CK_rozrachunki_rozliczenia_rodzaj_dokId_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozrachunki_rozliczenie_transakcji_chkconst {
			get {
				return ResourceManager.GetString("CK_rozrachunki_rozliczenie_transakcji_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozrachunki_rozliczona_chkconst {
			get {
				return ResourceManager.GetString("CK_rozrachunki_rozliczona_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozrachunki_strona_chkconst {
			get {
				return ResourceManager.GetString("CK_rozrachunki_strona_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozrachunki_transNoty_chkconst {
			get {
				return ResourceManager.GetString("CK_rozrachunki_transNoty_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozrachunki_typOdsetek_chkconst {
			get {
				return ResourceManager.GetString("CK_rozrachunki_typOdsetek_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozrachunki_zaksTransZal_chkconst {
			get {
				return ResourceManager.GetString("CK_rozrachunki_zaksTransZal_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_rozrachunki_zaliczka_chkconst {
			get {
				return ResourceManager.GetString("CK_rozrachunki_zaliczka_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_sdfilecontent_type_chkconst {
			get {
				return ResourceManager.GetString("CK_sdfilecontent_type_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_slownik_rodzaj_chkconst {
			get {
				return ResourceManager.GetString("CK_slownik_rodzaj_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_TABEXC_zrodlo_chkconst {
			get {
				return ResourceManager.GetString("CK_TABEXC_zrodlo_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_TelemetryTasks_ExecutionIntervalDays_chkconst {
			get {
				return ResourceManager.GetString("CK_TelemetryTasks_ExecutionIntervalDays_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_typyCech_rodzaj_chkconst {
			get {
				return ResourceManager.GetString("CK_typyCech_rodzaj_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_wzorzec_RachKoszt_ABC_chkconst {
			get {
				return ResourceManager.GetString("CK_wzorzec_RachKoszt_ABC_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_wzorzecRachKoszt_strona_chkconst {
			get {
				return ResourceManager.GetString("CK_wzorzecRachKoszt_strona_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_wzorzecRachKoszt_typUkladu_chkconst {
			get {
				return ResourceManager.GetString("CK_wzorzecRachKoszt_typUkladu_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_zapisy_strona_chkconst {
			get {
				return ResourceManager.GetString("CK_zapisy_strona_chkconst", resourceCulture);
			}
		}
		
		internal static string CK_zapisy_typkursu_chkconst {
			get {
				return ResourceManager.GetString("CK_zapisy_typkursu_chkconst", resourceCulture);
			}
		}
	}
}
