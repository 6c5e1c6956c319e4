namespace Forte.Modules.Administration.FKF.Resources.Views {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Views1 {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Views1() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Forte.Modules.Administration.FKF.Resources.Views.Views1", typeof(Views1).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AccountingTurnoversBOOR_Records_view {
            get {
                return ResourceManager.GetString("AccountingTurnoversBOOR_Records_view", resourceCulture);
            }
        }
        
        internal static string AccountsPlanForCloud_view {
            get {
                return ResourceManager.GetString("AccountsPlanForCloud_view", resourceCulture);
            }
        }
        
        internal static string AMuser_view {
            get {
                return ResourceManager.GetString("AMuser_view", resourceCulture);
            }
        }
        
        internal static string Declarations_view {
            get {
                return ResourceManager.GetString("Declarations_view", resourceCulture);
            }
        }
        
        internal static string DeclarationsCardIndexView_view {
            get {
                return ResourceManager.GetString("DeclarationsCardIndexView_view", resourceCulture);
            }
        }
        
        internal static string fk_AMright_view {
            get {
                return ResourceManager.GetString("fk_AMright_view", resourceCulture);
            }
        }
        
        internal static string fk_AMsession_view {
            get {
                return ResourceManager.GetString("fk_AMsession_view", resourceCulture);
            }
        }
        
        internal static string fk_AMText_view {
            get {
                return ResourceManager.GetString("fk_AMText_view", resourceCulture);
            }
        }
        
        internal static string fk_AMuser_view {
            get {
                return ResourceManager.GetString("fk_AMuser_view", resourceCulture);
            }
        }
        
        internal static string fk_AMuserRight_view {
            get {
                return ResourceManager.GetString("fk_AMuserRight_view", resourceCulture);
            }
        }
        
        internal static string fk_AMXTFK_view {
            get {
                return ResourceManager.GetString("fk_AMXTFK_view", resourceCulture);
            }
        }
        
        internal static string fk_bilans_otwarcia_view {
            get {
                return ResourceManager.GetString("fk_bilans_otwarcia_view", resourceCulture);
            }
        }
        
        internal static string fk_bilansRW_view {
            get {
                return ResourceManager.GetString("fk_bilansRW_view", resourceCulture);
            }
        }
        
        internal static string fk_bilroz_view {
            get {
                return ResourceManager.GetString("fk_bilroz_view", resourceCulture);
            }
        }
        
        internal static string fk_bilwal_view {
            get {
                return ResourceManager.GetString("fk_bilwal_view", resourceCulture);
            }
        }
        
        internal static string fk_brwrel_view {
            get {
                return ResourceManager.GetString("fk_brwrel_view", resourceCulture);
            }
        }
        
        internal static string fk_buf_rejVat_view {
            get {
                return ResourceManager.GetString("fk_buf_rejVat_view", resourceCulture);
            }
        }
        
        internal static string fk_config_view {
            get {
                return ResourceManager.GetString("fk_config_view", resourceCulture);
            }
        }
        
        internal static string fk_def_dok_view {
            get {
                return ResourceManager.GetString("fk_def_dok_view", resourceCulture);
            }
        }
        
        internal static string fk_defRej_view {
            get {
                return ResourceManager.GetString("fk_defRej_view", resourceCulture);
            }
        }
        
        internal static string fk_DEKL_view {
            get {
                return ResourceManager.GetString("fk_DEKL_view", resourceCulture);
            }
        }
        
        internal static string fk_DEKLEXC_view {
            get {
                return ResourceManager.GetString("fk_DEKLEXC_view", resourceCulture);
            }
        }
        
        internal static string fk_DEKLZES_view {
            get {
                return ResourceManager.GetString("fk_DEKLZES_view", resourceCulture);
            }
        }
        
        internal static string fk_dokumenty_operacje_view {
            get {
                return ResourceManager.GetString("fk_dokumenty_operacje_view", resourceCulture);
            }
        }
        
        internal static string fk_dokumentyBezRozrachunkow_view {
            get {
                return ResourceManager.GetString("fk_dokumentyBezRozrachunkow_view", resourceCulture);
            }
        }
        
        internal static string fk_euro_view {
            get {
                return ResourceManager.GetString("fk_euro_view", resourceCulture);
            }
        }
        
        internal static string fk_extRozliczenia_view {
            get {
                return ResourceManager.GetString("fk_extRozliczenia_view", resourceCulture);
            }
        }
        
        internal static string fk_extTransakcje_view {
            get {
                return ResourceManager.GetString("fk_extTransakcje_view", resourceCulture);
            }
        }
        
        internal static string fk_FDANEADR_view {
            get {
                return ResourceManager.GetString("fk_FDANEADR_view", resourceCulture);
            }
        }
        
        internal static string fk_formuly_view {
            get {
                return ResourceManager.GetString("fk_formuly_view", resourceCulture);
            }
        }
        
        internal static string fk_FROK_view {
            get {
                return ResourceManager.GetString("fk_FROK_view", resourceCulture);
            }
        }
        
        internal static string fk_historia_view {
            get {
                return ResourceManager.GetString("fk_historia_view", resourceCulture);
            }
        }
        
        internal static string fk_IMP_MAP_view {
            get {
                return ResourceManager.GetString("fk_IMP_MAP_view", resourceCulture);
            }
        }
        
        internal static string fk_kartoteki {
            get {
                return ResourceManager.GetString("fk_kartoteki", resourceCulture);
            }
        }
        
        internal static string fk_khjednokrotni_view {
            get {
                return ResourceManager.GetString("fk_khjednokrotni_view", resourceCulture);
            }
        }
        
        internal static string fk_konta_view {
            get {
                return ResourceManager.GetString("fk_konta_view", resourceCulture);
            }
        }
        
        internal static string fk_KontaPlat_view {
            get {
                return ResourceManager.GetString("fk_KontaPlat_view", resourceCulture);
            }
        }
        
        internal static string fk_KontaSpec_view {
            get {
                return ResourceManager.GetString("fk_KontaSpec_view", resourceCulture);
            }
        }
        
        internal static string fk_kontaSprawdzObroty_view {
            get {
                return ResourceManager.GetString("fk_kontaSprawdzObroty_view", resourceCulture);
            }
        }
        
        internal static string fk_kontaSprawdzObrotyPkr_view {
            get {
                return ResourceManager.GetString("fk_kontaSprawdzObrotyPkr_view", resourceCulture);
            }
        }
        
        internal static string fk_kontrahenci_view {
            get {
                return ResourceManager.GetString("fk_kontrahenci_view", resourceCulture);
            }
        }
        
        internal static string fk_kontrakty_bledneZapisy_view {
            get {
                return ResourceManager.GetString("fk_kontrakty_bledneZapisy_view", resourceCulture);
            }
        }
        
        internal static string fk_kontrakty_stan_view {
            get {
                return ResourceManager.GetString("fk_kontrakty_stan_view", resourceCulture);
            }
        }
        
        internal static string fk_kontrakty_view {
            get {
                return ResourceManager.GetString("fk_kontrakty_view", resourceCulture);
            }
        }
        
        internal static string fk_kursy_view {
            get {
                return ResourceManager.GetString("fk_kursy_view", resourceCulture);
            }
        }
        
        internal static string fk_kursyWalut_view {
            get {
                return ResourceManager.GetString("fk_kursyWalut_view", resourceCulture);
            }
        }
        
        internal static string fk_logowania_view {
            get {
                return ResourceManager.GetString("fk_logowania_view", resourceCulture);
            }
        }
        
        internal static string fk_Metody_view {
            get {
                return ResourceManager.GetString("fk_Metody_view", resourceCulture);
            }
        }
        
        internal static string fk_MigErr_view {
            get {
                return ResourceManager.GetString("fk_MigErr_view", resourceCulture);
            }
        }
        
        internal static string fk_mppVat_view {
            get {
                return ResourceManager.GetString("fk_mppVat_view", resourceCulture);
            }
        }
        
        internal static string fk_mprzeks_view {
            get {
                return ResourceManager.GetString("fk_mprzeks_view", resourceCulture);
            }
        }
        
        internal static string fk_obroty_rozpocz_view {
            get {
                return ResourceManager.GetString("fk_obroty_rozpocz_view", resourceCulture);
            }
        }
        
        internal static string fk_paczki_view {
            get {
                return ResourceManager.GetString("fk_paczki_view", resourceCulture);
            }
        }
        
        internal static string fk_plankont_listki_view {
            get {
                return ResourceManager.GetString("fk_plankont_listki_view", resourceCulture);
            }
        }
        
        internal static string fk_PlanPlat_view {
            get {
                return ResourceManager.GetString("fk_PlanPlat_view", resourceCulture);
            }
        }
        
        internal static string fk_POLADEKL_view {
            get {
                return ResourceManager.GetString("fk_POLADEKL_view", resourceCulture);
            }
        }
        
        internal static string fk_POLAZES_view {
            get {
                return ResourceManager.GetString("fk_POLAZES_view", resourceCulture);
            }
        }
        
        internal static string fk_pracownicy {
            get {
                return ResourceManager.GetString("fk_pracownicy", resourceCulture);
            }
        }
        
        internal static string fk_prawaUzytk_view {
            get {
                return ResourceManager.GetString("fk_prawaUzytk_view", resourceCulture);
            }
        }
        
        internal static string fk_prawaWzorca_view {
            get {
                return ResourceManager.GetString("fk_prawaWzorca_view", resourceCulture);
            }
        }
        
        internal static string fk_profile_view {
            get {
                return ResourceManager.GetString("fk_profile_view", resourceCulture);
            }
        }
        
        internal static string fk_programy_view {
            get {
                return ResourceManager.GetString("fk_programy_view", resourceCulture);
            }
        }
        
        internal static string fk_przelicz_view {
            get {
                return ResourceManager.GetString("fk_przelicz_view", resourceCulture);
            }
        }
        
        internal static string fk_rachunki_view {
            get {
                return ResourceManager.GetString("fk_rachunki_view", resourceCulture);
            }
        }
        
        internal static string fk_rachunkiBankowe {
            get {
                return ResourceManager.GetString("fk_rachunkiBankowe", resourceCulture);
            }
        }
        
        internal static string fk_rachunkiFirmy_view {
            get {
                return ResourceManager.GetString("fk_rachunkiFirmy_view", resourceCulture);
            }
        }
        
        internal static string fk_rachunkiFirmyPPF {
            get {
                return ResourceManager.GetString("fk_rachunkiFirmyPPF", resourceCulture);
            }
        }
        
        internal static string fk_rejVat_view {
            get {
                return ResourceManager.GetString("fk_rejVat_view", resourceCulture);
            }
        }
        
        internal static string fk_REJVATDATA_view {
            get {
                return ResourceManager.GetString("fk_REJVATDATA_view", resourceCulture);
            }
        }
        
        internal static string fk_relacje_view {
            get {
                return ResourceManager.GetString("fk_relacje_view", resourceCulture);
            }
        }
        
        internal static string fk_rozdata_view {
            get {
                return ResourceManager.GetString("fk_rozdata_view", resourceCulture);
            }
        }
        
        internal static string fk_rozliczenia_view {
            get {
                return ResourceManager.GetString("fk_rozliczenia_view", resourceCulture);
            }
        }
        
        internal static string fk_slownik {
            get {
                return ResourceManager.GetString("fk_slownik", resourceCulture);
            }
        }
        
        internal static string fk_slownikObsolete_view {
            get {
                return ResourceManager.GetString("fk_slownikObsolete_view", resourceCulture);
            }
        }
        
        internal static string fk_sz_rejVat_view {
            get {
                return ResourceManager.GetString("fk_sz_rejVat_view", resourceCulture);
            }
        }
        
        internal static string fk_TABEXC_view {
            get {
                return ResourceManager.GetString("fk_TABEXC_view", resourceCulture);
            }
        }
        
        internal static string fk_transakcje_ext_view {
            get {
                return ResourceManager.GetString("fk_transakcje_ext_view", resourceCulture);
            }
        }
        
        internal static string fk_transakcje_view {
            get {
                return ResourceManager.GetString("fk_transakcje_view", resourceCulture);
            }
        }
        
        internal static string fk_transakcjeKontrakty_view {
            get {
                return ResourceManager.GetString("fk_transakcjeKontrakty_view", resourceCulture);
            }
        }
        
        internal static string fk_tresc_view {
            get {
                return ResourceManager.GetString("fk_tresc_view", resourceCulture);
            }
        }
        
        internal static string fk_TX_view {
            get {
                return ResourceManager.GetString("fk_TX_view", resourceCulture);
            }
        }
        
        internal static string fk_typycech_view {
            get {
                return ResourceManager.GetString("fk_typycech_view", resourceCulture);
            }
        }
        
        internal static string fk_UDOK_view {
            get {
                return ResourceManager.GetString("fk_UDOK_view", resourceCulture);
            }
        }
        
        internal static string fk_uklady_view {
            get {
                return ResourceManager.GetString("fk_uklady_view", resourceCulture);
            }
        }
        
        internal static string fk_urzad_sk_view {
            get {
                return ResourceManager.GetString("fk_urzad_sk_view", resourceCulture);
            }
        }
        
        internal static string fk_VatAssign_view {
            get {
                return ResourceManager.GetString("fk_VatAssign_view", resourceCulture);
            }
        }
        
        internal static string fk_VatRegister_view {
            get {
                return ResourceManager.GetString("fk_VatRegister_view", resourceCulture);
            }
        }
        
        internal static string fk_waluty_view {
            get {
                return ResourceManager.GetString("fk_waluty_view", resourceCulture);
            }
        }
        
        internal static string fk_wielolet_view {
            get {
                return ResourceManager.GetString("fk_wielolet_view", resourceCulture);
            }
        }
        
        internal static string fk_XT_view {
            get {
                return ResourceManager.GetString("fk_XT_view", resourceCulture);
            }
        }
        
        internal static string RMK_BillingPlanAccounts_view {
            get {
                return ResourceManager.GetString("RMK_BillingPlanAccounts_view", resourceCulture);
            }
        }
        
        internal static string RMK_BillingPlanPreviewInstallments_view {
            get {
                return ResourceManager.GetString("RMK_BillingPlanPreviewInstallments_view", resourceCulture);
            }
        }
        
        internal static string RMK_BillingPlanPreviewInstallmentsWithoutCreationDoc_view {
            get {
                return ResourceManager.GetString("RMK_BillingPlanPreviewInstallmentsWithoutCreationDoc_view", resourceCulture);
            }
        }
        
        internal static string UniqueValidRecordAccountNumbers_view {
            get {
                return ResourceManager.GetString("UniqueValidRecordAccountNumbers_view", resourceCulture);
            }
        }
        
        internal static string VatAssignCardIndexView_view {
            get {
                return ResourceManager.GetString("VatAssignCardIndexView_view", resourceCulture);
            }
        }
    }
}
