namespace Forte.Modules.Administration.TALSAZO.Resources.Indexes {
    using System.Globalization;
    using System.Resources;

    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode()]
    internal class Indexes {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Indexes() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("Forte.Modules.Administration.TALSAZO.Resources.Indexes.Indexes", typeof(Indexes).Assembly);
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string IDX_AD_IDKH_index {
            get {
                return ResourceManager.GetString("IDX_AD_IDKH_index", resourceCulture);
            }
        }

        internal static string IDX_AD_IDKRAJU_index {
            get {
                return ResourceManager.GetString("IDX_AD_IDKRAJU_index", resourceCulture);
            }
        }

        internal static string IDX_CK_DZIAL_index {
            get {
                return ResourceManager.GetString("IDX_CK_DZIAL_index", resourceCulture);
            }
        }

        internal static string IDX_CN_IDCK_index {
            get {
                return ResourceManager.GetString("IDX_CN_IDCK_index", resourceCulture);
            }
        }

        internal static string IDX_CN_IDPD_TYPPD_index {
            get {
                return ResourceManager.GetString("IDX_CN_IDPD_TYPPD_index", resourceCulture);
            }
        }

        internal static string IDX_CN_IDPM_TYP_DATASTART_index {
            get {
                return ResourceManager.GetString("IDX_CN_IDPM_TYP_DATASTART_index", resourceCulture);
            }
        }

        internal static string IDX_CN_TYP_AKTYWNA_IDPM_index {
            get {
                return ResourceManager.GetString("IDX_CN_TYP_AKTYWNA_IDPM_index", resourceCulture);
            }
        }

        internal static string IDX_CP_IDCK_index {
            get {
                return ResourceManager.GetString("IDX_CP_IDCK_index", resourceCulture);
            }
        }

        internal static string IDX_CP_IDPOZ_BAZAPOZ_index {
            get {
                return ResourceManager.GetString("IDX_CP_IDPOZ_BAZAPOZ_index", resourceCulture);
            }
        }

        internal static string IDX_DK_IDDOKKORYG_index {
            get {
                return ResourceManager.GetString("IDX_DK_IDDOKKORYG_index", resourceCulture);
            }
        }

        internal static string IDX_DK_KARTEX_index {
            get {
                return ResourceManager.GetString("IDX_DK_KARTEX_index", resourceCulture);
            }
        }

        internal static string IDX_DK_KATALOG_index {
            get {
                return ResourceManager.GetString("IDX_DK_KATALOG_index", resourceCulture);
            }
        }

        internal static string IDX_DK_KHADID_index {
            get {
                return ResourceManager.GetString("IDX_DK_KHADID_index", resourceCulture);
            }
        }

        internal static string IDX_DK_KHID_index {
            get {
                return ResourceManager.GetString("IDX_DK_KHID_index", resourceCulture);
            }
        }

        internal static string IDX_DK_MAGAZYN_index {
            get {
                return ResourceManager.GetString("IDX_DK_MAGAZYN_index", resourceCulture);
            }
        }

        internal static string IDX_DK_ODADID_index {
            get {
                return ResourceManager.GetString("IDX_DK_ODADID_index", resourceCulture);
            }
        }

        internal static string IDX_DK_PLATTYP_index {
            get {
                return ResourceManager.GetString("IDX_DK_PLATTYP_index", resourceCulture);
            }
        }

        internal static string IDX_DK_REJESTRVAT_index {
            get {
                return ResourceManager.GetString("IDX_DK_REJESTRVAT_index", resourceCulture);
            }
        }

        internal static string IDX_DK_REJESTRVAT2_index {
            get {
                return ResourceManager.GetString("IDX_DK_REJESTRVAT2_index", resourceCulture);
            }
        }

        internal static string IDX_DK_RODZAJ_index {
            get {
                return ResourceManager.GetString("IDX_DK_RODZAJ_index", resourceCulture);
            }
        }

        internal static string IDX_DK_SERIA_index {
            get {
                return ResourceManager.GetString("IDX_DK_SERIA_index", resourceCulture);
            }
        }

        internal static string IDX_DP_IDKH_index {
            get {
                return ResourceManager.GetString("IDX_DP_IDKH_index", resourceCulture);
            }
        }

        internal static string IDX_DP_IDLONGNAME_index {
            get {
                return ResourceManager.GetString("IDX_DP_IDLONGNAME_index", resourceCulture);
            }
        }

        internal static string IDX_DP_IDPOZKORYG_index {
            get {
                return ResourceManager.GetString("IDX_DP_IDPOZKORYG_index", resourceCulture);
            }
        }

        internal static string IDX_DP_IDTW_index {
            get {
                return ResourceManager.GetString("IDX_DP_IDTW_index", resourceCulture);
            }
        }

        internal static string IDX_DP_MAGAZYN_index {
            get {
                return ResourceManager.GetString("IDX_DP_MAGAZYN_index", resourceCulture);
            }
        }

        internal static string IDX_DP_REJESTRVAT_index {
            get {
                return ResourceManager.GetString("IDX_DP_REJESTRVAT_index", resourceCulture);
            }
        }

        internal static string IDX_DP_REJESTRVAT2_index {
            get {
                return ResourceManager.GetString("IDX_DP_REJESTRVAT2_index", resourceCulture);
            }
        }

        internal static string IDX_DP_STVAT_index {
            get {
                return ResourceManager.GetString("IDX_DP_STVAT_index", resourceCulture);
            }
        }

        internal static string IDX_DP_SUPER_index {
            get {
                return ResourceManager.GetString("IDX_DP_SUPER_index", resourceCulture);
            }
        }

        internal static string IDX_DP_SUPERKORYG_LP_KOMPENSATA_SUPER_i_FLAG_index {
            get {
                return ResourceManager.GetString("IDX_DP_SUPERKORYG_LP_KOMPENSATA_SUPER_i_FLAG_index", resourceCulture);
            }
        }

        internal static string IDX_DW_IDDKPZ_index {
            get {
                return ResourceManager.GetString("IDX_DW_IDDKPZ_index", resourceCulture);
            }
        }

        internal static string IDX_DW_IDDKZK_index {
            get {
                return ResourceManager.GetString("IDX_DW_IDDKZK_index", resourceCulture);
            }
        }

        internal static string IDX_DW_IDDW_index {
            get {
                return ResourceManager.GetString("IDX_DW_IDDW_index", resourceCulture);
            }
        }

        internal static string IDX_DW_IDKH_index {
            get {
                return ResourceManager.GetString("IDX_DW_IDKH_index", resourceCulture);
            }
        }

        internal static string IDX_DW_IDTW_MAGAZYN_BUFOR_index {
            get {
                return ResourceManager.GetString("IDX_DW_IDTW_MAGAZYN_BUFOR_index", resourceCulture);
            }
        }

        internal static string IDX_DW_IDTW_NUMER_index {
            get {
                return ResourceManager.GetString("IDX_DW_IDTW_NUMER_index", resourceCulture);
            }
        }

        internal static string IDX_EP_GUID_index {
            get {
                return ResourceManager.GetString("IDX_EP_GUID_index", resourceCulture);
            }
        }

        internal static string IDX_EP_PODMIOT_index {
            get {
                return ResourceManager.GetString("IDX_EP_PODMIOT_index", resourceCulture);
            }
        }

        internal static string IDX_EP_ZOBOWIAZANIE_index {
            get {
                return ResourceManager.GetString("IDX_EP_ZOBOWIAZANIE_index", resourceCulture);
            }
        }

        internal static string IDX_IL_MAGAZYN_index {
            get {
                return ResourceManager.GetString("IDX_IL_MAGAZYN_index", resourceCulture);
            }
        }

        internal static string IDX_INIFILE_PLIK_index {
            get {
                return ResourceManager.GetString("IDX_INIFILE_PLIK_index", resourceCulture);
            }
        }

        internal static string IDX_IP_IDIL_index {
            get {
                return ResourceManager.GetString("IDX_IP_IDIL_index", resourceCulture);
            }
        }

        internal static string IDX_IT_IDKRAJUPO_index {
            get {
                return ResourceManager.GetString("IDX_IT_IDKRAJUPO_index", resourceCulture);
            }
        }

        internal static string IDX_IT_IDKRAJUWY_index {
            get {
                return ResourceManager.GetString("IDX_IT_IDKRAJUWY_index", resourceCulture);
            }
        }

        internal static string IDX_KH_FORMAPLATN_index {
            get {
                return ResourceManager.GetString("IDX_KH_FORMAPLATN_index", resourceCulture);
            }
        }

        internal static string IDX_KH_IDFK_index {
            get {
                return ResourceManager.GetString("IDX_KH_IDFK_index", resourceCulture);
            }
        }

        internal static string IDX_KH_IDKRAJU_index {
            get {
                return ResourceManager.GetString("IDX_KH_IDKRAJU_index", resourceCulture);
            }
        }

        internal static string IDX_KH_IDTX_index {
            get {
                return ResourceManager.GetString("IDX_KH_IDTX_index", resourceCulture);
            }
        }

        internal static string IDX_KH_KATALOG_index {
            get {
                return ResourceManager.GetString("IDX_KH_KATALOG_index", resourceCulture);
            }
        }

        internal static string IDX_KH_PLATTYP_index {
            get {
                return ResourceManager.GetString("IDX_KH_PLATTYP_index", resourceCulture);
            }
        }

        internal static string IDX_KH_RODZAJ_index {
            get {
                return ResourceManager.GetString("IDX_KH_RODZAJ_index", resourceCulture);
            }
        }

        internal static string IDX_KH_TYP_NAZWA_index {
            get {
                return ResourceManager.GetString("IDX_KH_TYP_NAZWA_index", resourceCulture);
            }
        }

        internal static string IDX_KP_IDCK_index {
            get {
                return ResourceManager.GetString("IDX_KP_IDCK_index", resourceCulture);
            }
        }

        internal static string IDX_KP_TYPPD_IDPD_index {
            get {
                return ResourceManager.GetString("IDX_KP_TYPPD_IDPD_index", resourceCulture);
            }
        }

        internal static string IDX_MG_IDDOKKORYG_index {
            get {
                return ResourceManager.GetString("IDX_MG_IDDOKKORYG_index", resourceCulture);
            }
        }

        internal static string IDX_MG_KARTEX_index {
            get {
                return ResourceManager.GetString("IDX_MG_KARTEX_index", resourceCulture);
            }
        }

        internal static string IDX_MG_KATALOG_index {
            get {
                return ResourceManager.GetString("IDX_MG_KATALOG_index", resourceCulture);
            }
        }

        internal static string IDX_MG_KHADID_index {
            get {
                return ResourceManager.GetString("IDX_MG_KHADID_index", resourceCulture);
            }
        }

        internal static string IDX_MG_KHDZIAL_index {
            get {
                return ResourceManager.GetString("IDX_MG_KHDZIAL_index", resourceCulture);
            }
        }

        internal static string IDX_MG_KHID_index {
            get {
                return ResourceManager.GetString("IDX_MG_KHID_index", resourceCulture);
            }
        }

        internal static string IDX_MG_MAGAZYN_index {
            get {
                return ResourceManager.GetString("IDX_MG_MAGAZYN_index", resourceCulture);
            }
        }

        internal static string IDX_MG_REJESTRVAT_index {
            get {
                return ResourceManager.GetString("IDX_MG_REJESTRVAT_index", resourceCulture);
            }
        }

        internal static string IDX_MG_RODZAJ_index {
            get {
                return ResourceManager.GetString("IDX_MG_RODZAJ_index", resourceCulture);
            }
        }

        internal static string IDX_MG_SERIA_index {
            get {
                return ResourceManager.GetString("IDX_MG_SERIA_index", resourceCulture);
            }
        }

        internal static string IDX_MZ_IDKH_index {
            get {
                return ResourceManager.GetString("IDX_MZ_IDKH_index", resourceCulture);
            }
        }

        internal static string IDX_MZ_IDLONGNAME_index {
            get {
                return ResourceManager.GetString("IDX_MZ_IDLONGNAME_index", resourceCulture);
            }
        }

        internal static string IDX_MZ_IDPOZKORYG_index {
            get {
                return ResourceManager.GetString("IDX_MZ_IDPOZKORYG_index", resourceCulture);
            }
        }

        internal static string IDX_MZ_IDTW_MAGAZYN_i_FLAG_index {
            get {
                return ResourceManager.GetString("IDX_MZ_IDTW_MAGAZYN_i_FLAG_index", resourceCulture);
            }
        }

        internal static string IDX_MZ_MAGAZYN_index {
            get {
                return ResourceManager.GetString("IDX_MZ_MAGAZYN_index", resourceCulture);
            }
        }

        internal static string IDX_MZ_REJESTR_index {
            get {
                return ResourceManager.GetString("IDX_MZ_REJESTR_index", resourceCulture);
            }
        }

        internal static string IDX_MZ_SUPER_index {
            get {
                return ResourceManager.GetString("IDX_MZ_SUPER_index", resourceCulture);
            }
        }

        internal static string IDX_MZ_SUPERKORYG_LP_KOMPENSATA_SUPER_i_FLAG_index {
            get {
                return ResourceManager.GetString("IDX_MZ_SUPERKORYG_LP_KOMPENSATA_SUPER_i_FLAG_index", resourceCulture);
            }
        }

        internal static string IDX_OP_ID_CO_index {
            get {
                return ResourceManager.GetString("IDX_OP_ID_CO_index", resourceCulture);
            }
        }

        internal static string IDX_OP_ID_TRANSAKCJI_FLAG_index {
            get {
                return ResourceManager.GetString("IDX_OP_ID_TRANSAKCJI_FLAG_index", resourceCulture);
            }
        }

        internal static string IDX_PN_DKID_index {
            get {
                return ResourceManager.GetString("IDX_PN_DKID_index", resourceCulture);
            }
        }

        internal static string IDX_PN_KARTEX_index {
            get {
                return ResourceManager.GetString("IDX_PN_KARTEX_index", resourceCulture);
            }
        }

        internal static string IDX_PN_KHADID_index {
            get {
                return ResourceManager.GetString("IDX_PN_KHADID_index", resourceCulture);
            }
        }

        internal static string IDX_PN_KHID_OK_TYPKH_TYP_index {
            get {
                return ResourceManager.GetString("IDX_PN_KHID_OK_TYPKH_TYP_index", resourceCulture);
            }
        }

        internal static string IDX_PN_KOD_index {
            get {
                return ResourceManager.GetString("IDX_PN_KOD_index", resourceCulture);
            }
        }

        internal static string IDX_PN_PLATTYP_index {
            get {
                return ResourceManager.GetString("IDX_PN_PLATTYP_index", resourceCulture);
            }
        }

        internal static string IDX_PN_REJESTR_index {
            get {
                return ResourceManager.GetString("IDX_PN_REJESTR_index", resourceCulture);
            }
        }

        internal static string IDX_PN_TYP_KHID_TERMIN_index {
            get {
                return ResourceManager.GetString("IDX_PN_TYP_KHID_TERMIN_index", resourceCulture);
            }
        }

        internal static string IDX_PO_ID1_index {
            get {
                return ResourceManager.GetString("IDX_PO_ID1_index", resourceCulture);
            }
        }

        internal static string IDX_PO_ID2_index {
            get {
                return ResourceManager.GetString("IDX_PO_ID2_index", resourceCulture);
            }
        }

        internal static string IDX_PR_IDCOMP_index {
            get {
                return ResourceManager.GetString("IDX_PR_IDCOMP_index", resourceCulture);
            }
        }

        internal static string IDX_PR_KATALOG_index {
            get {
                return ResourceManager.GetString("IDX_PR_KATALOG_index", resourceCulture);
            }
        }

        internal static string IDX_PR_SKROT_index {
            get {
                return ResourceManager.GetString("IDX_PR_SKROT_index", resourceCulture);
            }
        }

        internal static string IDX_PW_IDDKMG_index {
            get {
                return ResourceManager.GetString("IDX_PW_IDDKMG_index", resourceCulture);
            }
        }

        internal static string IDX_PW_IDDW_index {
            get {
                return ResourceManager.GetString("IDX_PW_IDDW_index", resourceCulture);
            }
        }

        internal static string IDX_PW_IDKORYG_SUBTYP_i_WARTOSC_ILOSC_index {
            get {
                return ResourceManager.GetString("IDX_PW_IDKORYG_SUBTYP_i_WARTOSC_ILOSC_index", resourceCulture);
            }
        }

        internal static string IDX_PW_IDMG_TYP_IDDW_index {
            get {
                return ResourceManager.GetString("IDX_PW_IDMG_TYP_IDDW_index", resourceCulture);
            }
        }

        internal static string IDX_PW_IDTW_index {
            get {
                return ResourceManager.GetString("IDX_PW_IDTW_index", resourceCulture);
            }
        }

        internal static string IDX_PW_TYP_IDDW_IDTW_WARTOSC_index {
            get {
                return ResourceManager.GetString("IDX_PW_TYP_IDDW_IDTW_WARTOSC_index", resourceCulture);
            }
        }

        internal static string IDX_PWFTASK_COMPANYID_SESSIONID_STATE_index {
            get {
                return ResourceManager.GetString("IDX_PWFTASK_COMPANYID_SESSIONID_STATE_index", resourceCulture);
            }
        }

        internal static string IDX_PWFTASK_COMPANYID_STARTDATE_index {
            get {
                return ResourceManager.GetString("IDX_PWFTASK_COMPANYID_STARTDATE_index", resourceCulture);
            }
        }

        internal static string IDX_PWFTASK_COMPANYID_STATE_index {
            get {
                return ResourceManager.GetString("IDX_PWFTASK_COMPANYID_STATE_index", resourceCulture);
            }
        }

        internal static string IDX_PWFTASK_COMPANYID_TYPETASK_FILEID_index {
            get {
                return ResourceManager.GetString("IDX_PWFTASK_COMPANYID_TYPETASK_FILEID_index", resourceCulture);
            }
        }

        internal static string IDX_RE_SUPER_IDTW_index {
            get {
                return ResourceManager.GetString("IDX_RE_SUPER_IDTW_index", resourceCulture);
            }
        }

        internal static string IDX_RLKS_IDDP_IDMZ_index {
            get {
                return ResourceManager.GetString("IDX_RLKS_IDDP_IDMZ_index", resourceCulture);
            }
        }

        internal static string IDX_RLKS_IDMZ_IDDP_index {
            get {
                return ResourceManager.GetString("IDX_RLKS_IDMZ_IDDP_index", resourceCulture);
            }
        }

        internal static string IDX_RO_ID1_index {
            get {
                return ResourceManager.GetString("IDX_RO_ID1_index", resourceCulture);
            }
        }

        internal static string IDX_RO_ID2_index {
            get {
                return ResourceManager.GetString("IDX_RO_ID2_index", resourceCulture);
            }
        }

        internal static string IDX_ROPN_ID1_index {
            get {
                return ResourceManager.GetString("IDX_ROPN_ID1_index", resourceCulture);
            }
        }

        internal static string IDX_ROPN_ID2_index {
            get {
                return ResourceManager.GetString("IDX_ROPN_ID2_index", resourceCulture);
            }
        }

        internal static string IDX_RP_SERIA_index {
            get {
                return ResourceManager.GetString("IDX_RP_SERIA_index", resourceCulture);
            }
        }

        internal static string IDX_RV_DKID_index {
            get {
                return ResourceManager.GetString("IDX_RV_DKID_index", resourceCulture);
            }
        }

        internal static string IDX_RV_REJESTR_DATA_index {
            get {
                return ResourceManager.GetString("IDX_RV_REJESTR_DATA_index", resourceCulture);
            }
        }

        internal static string IDX_RV_STVAT_index {
            get {
                return ResourceManager.GetString("IDX_RV_STVAT_index", resourceCulture);
            }
        }

        internal static string IDX_RZ_IDDOKRZ_BAZADOKRZ_index {
            get {
                return ResourceManager.GetString("IDX_RZ_IDDOKRZ_BAZADOKRZ_index", resourceCulture);
            }
        }

        internal static string IDX_RZ_IDPOZRZ_BAZAPOZRZ_index {
            get {
                return ResourceManager.GetString("IDX_RZ_IDPOZRZ_BAZAPOZRZ_index", resourceCulture);
            }
        }

        internal static string IDX_RZ_MAGAZYN_index {
            get {
                return ResourceManager.GetString("IDX_RZ_MAGAZYN_index", resourceCulture);
            }
        }

        internal static string IDX_RZ_TYP_IDKH_index {
            get {
                return ResourceManager.GetString("IDX_RZ_TYP_IDKH_index", resourceCulture);
            }
        }

        internal static string IDX_RZ_TYP_IDTW_index {
            get {
                return ResourceManager.GetString("IDX_RZ_TYP_IDTW_index", resourceCulture);
            }
        }

        internal static string IDX_SDFILE_COMPANYID_INTERNALSTATE_STATE_index {
            get {
                return ResourceManager.GetString("IDX_SDFILE_COMPANYID_INTERNALSTATE_STATE_index", resourceCulture);
            }
        }

        internal static string IDX_SDFILE_DOCUMENTGUID_index {
            get {
                return ResourceManager.GetString("IDX_SDFILE_DOCUMENTGUID_index", resourceCulture);
            }
        }

        internal static string IDX_SDFILE_DOCUMENTTYPE_DOCUMENTID_index {
            get {
                return ResourceManager.GetString("IDX_SDFILE_DOCUMENTTYPE_DOCUMENTID_index", resourceCulture);
            }
        }

        internal static string IDX_TD_IDDOKKORYG_index {
            get {
                return ResourceManager.GetString("IDX_TD_IDDOKKORYG_index", resourceCulture);
            }
        }

        internal static string IDX_TD_IDDOKSKOJARZ_index {
            get {
                return ResourceManager.GetString("IDX_TD_IDDOKSKOJARZ_index", resourceCulture);
            }
        }

        internal static string IDX_TD_IDREJESTR_index {
            get {
                return ResourceManager.GetString("IDX_TD_IDREJESTR_index", resourceCulture);
            }
        }

        internal static string IDX_TD_IDREJESTRNP_index {
            get {
                return ResourceManager.GetString("IDX_TD_IDREJESTRNP_index", resourceCulture);
            }
        }

        internal static string IDX_TD_IDREJESTROO_index {
            get {
                return ResourceManager.GetString("IDX_TD_IDREJESTROO_index", resourceCulture);
            }
        }

        internal static string IDX_TD_IDSCHEMATKS_index {
            get {
                return ResourceManager.GetString("IDX_TD_IDSCHEMATKS_index", resourceCulture);
            }
        }

        internal static string IDX_TD_IDSERIAKORYG_index {
            get {
                return ResourceManager.GetString("IDX_TD_IDSERIAKORYG_index", resourceCulture);
            }
        }

        internal static string IDX_TD_IDSERIASKOJARZ_index {
            get {
                return ResourceManager.GetString("IDX_TD_IDSERIASKOJARZ_index", resourceCulture);
            }
        }

        internal static string IDX_TR_DZIAL_index {
            get {
                return ResourceManager.GetString("IDX_TR_DZIAL_index", resourceCulture);
            }
        }

        internal static string IDX_TR_TYP_KOMU_index {
            get {
                return ResourceManager.GetString("IDX_TR_TYP_KOMU_index", resourceCulture);
            }
        }

        internal static string IDX_TR_TYP_KTO_index {
            get {
                return ResourceManager.GetString("IDX_TR_TYP_KTO_index", resourceCulture);
            }
        }

        internal static string IDX_TR_TYP_TERMIN_index {
            get {
                return ResourceManager.GetString("IDX_TR_TYP_TERMIN_index", resourceCulture);
            }
        }

        internal static string IDX_TW_KARTEX_index {
            get {
                return ResourceManager.GetString("IDX_TW_KARTEX_index", resourceCulture);
            }
        }

        internal static string IDX_TW_KATALOG_index {
            get {
                return ResourceManager.GetString("IDX_TW_KATALOG_index", resourceCulture);
            }
        }

        internal static string IDX_TW_RODZAJ_index {
            get {
                return ResourceManager.GetString("IDX_TW_RODZAJ_index", resourceCulture);
            }
        }

        internal static string IDX_TW_TYP_NAZWA_index {
            get {
                return ResourceManager.GetString("IDX_TW_TYP_NAZWA_index", resourceCulture);
            }
        }

        internal static string IDX_TW_VATSP_index {
            get {
                return ResourceManager.GetString("IDX_TW_VATSP_index", resourceCulture);
            }
        }

        internal static string IDX_UZ_TYP_IDKH_index {
            get {
                return ResourceManager.GetString("IDX_UZ_TYP_IDKH_index", resourceCulture);
            }
        }

        internal static string IDX_UZ_TYP_IDUZ_IDKH_index {
            get {
                return ResourceManager.GetString("IDX_UZ_TYP_IDUZ_IDKH_index", resourceCulture);
            }
        }

        internal static string IDX_ZL_DZIAL_index {
            get {
                return ResourceManager.GetString("IDX_ZL_DZIAL_index", resourceCulture);
            }
        }

        internal static string IDX_ZL_IDRN_index {
            get {
                return ResourceManager.GetString("IDX_ZL_IDRN_index", resourceCulture);
            }
        }

        internal static string IDX_ZL_IDTW_index {
            get {
                return ResourceManager.GetString("IDX_ZL_IDTW_index", resourceCulture);
            }
        }

        internal static string IDX_ZL_SERIA_index {
            get {
                return ResourceManager.GetString("IDX_ZL_SERIA_index", resourceCulture);
            }
        }

        internal static string IDX_ZO_IDDOKKORYG_index {
            get {
                return ResourceManager.GetString("IDX_ZO_IDDOKKORYG_index", resourceCulture);
            }
        }

        internal static string IDX_ZO_KARTEX_index {
            get {
                return ResourceManager.GetString("IDX_ZO_KARTEX_index", resourceCulture);
            }
        }

        internal static string IDX_ZO_KATALOG_index {
            get {
                return ResourceManager.GetString("IDX_ZO_KATALOG_index", resourceCulture);
            }
        }

        internal static string IDX_ZO_KHADID_index {
            get {
                return ResourceManager.GetString("IDX_ZO_KHADID_index", resourceCulture);
            }
        }

        internal static string IDX_ZO_KHID_index {
            get {
                return ResourceManager.GetString("IDX_ZO_KHID_index", resourceCulture);
            }
        }

        internal static string IDX_ZO_MAGAZYN_index {
            get {
                return ResourceManager.GetString("IDX_ZO_MAGAZYN_index", resourceCulture);
            }
        }

        internal static string IDX_ZO_ODADID_index {
            get {
                return ResourceManager.GetString("IDX_ZO_ODADID_index", resourceCulture);
            }
        }

        internal static string IDX_ZO_ODID_index {
            get {
                return ResourceManager.GetString("IDX_ZO_ODID_index", resourceCulture);
            }
        }

        internal static string IDX_ZO_PLATTYP_index {
            get {
                return ResourceManager.GetString("IDX_ZO_PLATTYP_index", resourceCulture);
            }
        }

        internal static string IDX_ZO_RODZAJ_index {
            get {
                return ResourceManager.GetString("IDX_ZO_RODZAJ_index", resourceCulture);
            }
        }

        internal static string IDX_ZO_SERIA_index {
            get {
                return ResourceManager.GetString("IDX_ZO_SERIA_index", resourceCulture);
            }
        }

        internal static string IDX_ZO_SUPER_index {
            get {
                return ResourceManager.GetString("IDX_ZO_SUPER_index", resourceCulture);
            }
        }

        internal static string IDX_ZP_IDKH_index {
            get {
                return ResourceManager.GetString("IDX_ZP_IDKH_index", resourceCulture);
            }
        }

        internal static string IDX_ZP_IDLONGNAME_index {
            get {
                return ResourceManager.GetString("IDX_ZP_IDLONGNAME_index", resourceCulture);
            }
        }

        internal static string IDX_ZP_IDPOZKORYG_index {
            get {
                return ResourceManager.GetString("IDX_ZP_IDPOZKORYG_index", resourceCulture);
            }
        }

        internal static string IDX_ZP_IDTW_index {
            get {
                return ResourceManager.GetString("IDX_ZP_IDTW_index", resourceCulture);
            }
        }

        internal static string IDX_ZP_MAGAZYN_index {
            get {
                return ResourceManager.GetString("IDX_ZP_MAGAZYN_index", resourceCulture);
            }
        }

        internal static string IDX_ZP_STVAT_index {
            get {
                return ResourceManager.GetString("IDX_ZP_STVAT_index", resourceCulture);
            }
        }

        internal static string IDX_ZP_SUPER_index {
            get {
                return ResourceManager.GetString("IDX_ZP_SUPER_index", resourceCulture);
            }
        }

        internal static string IDX_ZP_SUPERKORYG_LP_KOMPENSATA_SUPER_i_FLAG_index {
            get {
                return ResourceManager.GetString("IDX_ZP_SUPERKORYG_LP_KOMPENSATA_SUPER_i_FLAG_index", resourceCulture);
            }
        }

        internal static string IDX_ZR_IDTW_index {
            get {
                return ResourceManager.GetString("IDX_ZR_IDTW_index", resourceCulture);
            }
        }

        internal static string IDX_ZR_IDZL_index {
            get {
                return ResourceManager.GetString("IDX_ZR_IDZL_index", resourceCulture);
            }
        }

        internal static string IDX_ZZ_ID2_index {
            get {
                return ResourceManager.GetString("IDX_ZZ_ID2_index", resourceCulture);
            }
        }

        internal static string IDX_ZZ_TYP_ID1_index {
            get {
                return ResourceManager.GetString("IDX_ZZ_TYP_ID1_index", resourceCulture);
            }
        }

        internal static string IDX_ZZ_TYP_ID2_index {
            get {
                return ResourceManager.GetString("IDX_ZZ_TYP_ID2_index", resourceCulture);
            }
        }
    }
}
