namespace Forte.Modules.Administration.TALSAZO.Resources.StoredProcedures {
    using System.Resources;
    
    internal partial class StoredProcedures {

        internal static string hm_Dk_ChangeNrDkPn_proc {
            get {
                return ResourceManager.GetString("hm_Dk_ChangeNrDkPn_proc", resourceCulture);
            }
        }
        
        internal static string hm_Dk_ChangeNrDkZm_proc {
            get {
                return ResourceManager.GetString("hm_Dk_ChangeNrDkZm_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_ChangeRozl_DK_proc {
            get {
                return ResourceManager.GetString("hm_DK_ChangeRozl_DK_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_ChangeRozl_MG_proc {
            get {
                return ResourceManager.GetString("hm_DK_ChangeRozl_MG_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_ChangeRozl_ZO_proc {
            get {
                return ResourceManager.GetString("hm_DK_ChangeRozl_ZO_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_ChangeRR_DkHn_proc {
            get {
                return ResourceManager.GetString("hm_DK_ChangeRR_DkHn_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_ChangeRR_DkMg_proc {
            get {
                return ResourceManager.GetString("hm_DK_ChangeRR_DkMg_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_ChangeRR_DkZm_proc {
            get {
                return ResourceManager.GetString("hm_DK_ChangeRR_DkZm_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_ChangeRR_TR_proc {
            get {
                return ResourceManager.GetString("hm_DK_ChangeRR_TR_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_ChangeStatusRDF_DkHn_proc {
            get {
                return ResourceManager.GetString("hm_DK_ChangeStatusRDF_DkHn_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_ChangeStatusRDF_DkZm_proc {
            get {
                return ResourceManager.GetString("hm_DK_ChangeStatusRDF_DkZm_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_check_UsunDokumentHn_proc {
            get {
                return ResourceManager.GetString("hm_DK_check_UsunDokumentHn_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_check_UsunDokumentMg_proc {
            get {
                return ResourceManager.GetString("hm_DK_check_UsunDokumentMg_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_check_UsunDokumentZm_proc {
            get {
                return ResourceManager.GetString("hm_DK_check_UsunDokumentZm_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_CheckDkFamily_proc {
            get {
                return ResourceManager.GetString("hm_DK_CheckDkFamily_proc", resourceCulture);
            }
        }
        
        internal static string hm_Dk_DelIloscWartoscFromZR_proc {
            get {
                return ResourceManager.GetString("hm_Dk_DelIloscWartoscFromZR_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_DP_PN_recalculate_CIT_PIT_proc {
            get {
                return ResourceManager.GetString("hm_DK_DP_PN_recalculate_CIT_PIT_proc", resourceCulture);
            }
        }
        
        internal static string Hm_dk_generujdokumenthn_proc {
            get {
                return ResourceManager.GetString("Hm_dk_generujdokumenthn_proc", resourceCulture);
            }
        }
        
        internal static string Hm_dk_generujdokumenthnOpt1_proc {
            get {
                return ResourceManager.GetString("Hm_dk_generujdokumenthnOpt1_proc", resourceCulture);
            }
        }
        
        internal static string Hm_dk_generujdokumenthnOpt1Waluta_proc {
            get {
                return ResourceManager.GetString("Hm_dk_generujdokumenthnOpt1Waluta_proc", resourceCulture);
            }
        }
        
        internal static string Hm_dk_generujdokumenthnOpt2_proc {
            get {
                return ResourceManager.GetString("Hm_dk_generujdokumenthnOpt2_proc", resourceCulture);
            }
        }
        
        internal static string Hm_dk_generujdokumenthnOpt2Waluta_proc {
            get {
                return ResourceManager.GetString("Hm_dk_generujdokumenthnOpt2Waluta_proc", resourceCulture);
            }
        }
        
        internal static string Hm_dk_generujdokumenthnOpt3_proc {
            get {
                return ResourceManager.GetString("Hm_dk_generujdokumenthnOpt3_proc", resourceCulture);
            }
        }
        
        internal static string Hm_dk_generujdokumenthnOpt3Waluta_proc {
            get {
                return ResourceManager.GetString("Hm_dk_generujdokumenthnOpt3Waluta_proc", resourceCulture);
            }
        }
        
        internal static string Hm_dk_generujdokumenthnWaluta_proc {
            get {
                return ResourceManager.GetString("Hm_dk_generujdokumenthnWaluta_proc", resourceCulture);
            }
        }
        
        internal static string Hm_dk_generujdokumenthnzw_proc {
            get {
                return ResourceManager.GetString("Hm_dk_generujdokumenthnzw_proc", resourceCulture);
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
        
        internal static string hm_DK_GetDefaultDataRealizacjiKontraktu_proc {
            get {
                return ResourceManager.GetString("hm_DK_GetDefaultDataRealizacjiKontraktu_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_GetDKursForLastKorektDk_proc {
            get {
                return ResourceManager.GetString("hm_DK_GetDKursForLastKorektDk_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_GetDKursForProperDk_proc {
            get {
                return ResourceManager.GetString("hm_DK_GetDKursForProperDk_proc", resourceCulture);
            }
        }
        
        internal static string hm_Dk_GetMaxLpSuper_proc {
            get {
                return ResourceManager.GetString("hm_Dk_GetMaxLpSuper_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_IsKontraktRozl_proc {
            get {
                return ResourceManager.GetString("hm_DK_IsKontraktRozl_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_NaliczWplatyFPR_proc {
            get {
                return ResourceManager.GetString("hm_DK_NaliczWplatyFPR_proc", resourceCulture);
            }
        }
        
        internal static string Hm_dk_ObliczKosztMarzy_proc {
            get {
                return ResourceManager.GetString("Hm_dk_ObliczKosztMarzy_proc", resourceCulture);
            }
        }
        
        internal static string hm_Dk_OkreslStanRozliczenia_proc {
            get {
                return ResourceManager.GetString("hm_Dk_OkreslStanRozliczenia_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_SetEkspFK_proc {
            get {
                return ResourceManager.GetString("hm_DK_SetEkspFK_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_SetKontraktRozl_proc {
            get {
                return ResourceManager.GetString("hm_DK_SetKontraktRozl_proc", resourceCulture);
            }
        }
        
        internal static string hm_Dk_UpdIloscPozFromZL_proc {
            get {
                return ResourceManager.GetString("hm_Dk_UpdIloscPozFromZL_proc", resourceCulture);
            }
        }
        
        internal static string hm_Dk_UpdIloscWartoscPozFromZR_proc {
            get {
                return ResourceManager.GetString("hm_Dk_UpdIloscWartoscPozFromZR_proc", resourceCulture);
            }
        }
        
        internal static string hm_Dk_UpdWartoscPozFromZR_proc {
            get {
                return ResourceManager.GetString("hm_Dk_UpdWartoscPozFromZR_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_UsunDokumentHn_proc {
            get {
                return ResourceManager.GetString("hm_DK_UsunDokumentHn_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_UsunDokumentMg_proc {
            get {
                return ResourceManager.GetString("hm_DK_UsunDokumentMg_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_UsunDokumentZm_proc {
            get {
                return ResourceManager.GetString("hm_DK_UsunDokumentZm_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_UtworzDokumentMagazynowy_proc {
            get {
                return ResourceManager.GetString("hm_DK_UtworzDokumentMagazynowy_proc", resourceCulture);
            }
        }
        
        internal static string hm_Dk_WystawDokumentHn_proc {
            get {
                return ResourceManager.GetString("hm_Dk_WystawDokumentHn_proc", resourceCulture);
            }
        }
        
        internal static string hm_Dk_WystawDokumentMg_proc {
            get {
                return ResourceManager.GetString("hm_Dk_WystawDokumentMg_proc", resourceCulture);
            }
        }
        
        internal static string hm_Dk_WystawDokumentZm_proc {
            get {
                return ResourceManager.GetString("hm_Dk_WystawDokumentZm_proc", resourceCulture);
            }
        }
        
        internal static string hm_Dk_WystawKorekteHn_proc {
            get {
                return ResourceManager.GetString("hm_Dk_WystawKorekteHn_proc", resourceCulture);
            }
        }
        
        internal static string hm_Dk_WystawKorekteMg_proc {
            get {
                return ResourceManager.GetString("hm_Dk_WystawKorekteMg_proc", resourceCulture);
            }
        }
        
        internal static string hm_Dk_WystawKorekteZm_proc {
            get {
                return ResourceManager.GetString("hm_Dk_WystawKorekteZm_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_ZAL_MaxWartoscZaliczki_proc {
            get {
                return ResourceManager.GetString("hm_DK_ZAL_MaxWartoscZaliczki_proc", resourceCulture);
            }
        }
        
        internal static string hm_DK_ZAL_MaxWartoscZaliczkiHist_proc {
            get {
                return ResourceManager.GetString("hm_DK_ZAL_MaxWartoscZaliczkiHist_proc", resourceCulture);
            }
        }
        
        internal static string hm_DkUtils_Rozl_DP_MZ_proc {
            get {
                return ResourceManager.GetString("hm_DkUtils_Rozl_DP_MZ_proc", resourceCulture);
            }
        }
        
        internal static string hm_DkUtilsIsExistKorektyInBuforDk_proc {
            get {
                return ResourceManager.GetString("hm_DkUtilsIsExistKorektyInBuforDk_proc", resourceCulture);
            }
        }
        
        internal static string hm_DkUtilsIsExistKorektyInBuforMg_proc {
            get {
                return ResourceManager.GetString("hm_DkUtilsIsExistKorektyInBuforMg_proc", resourceCulture);
            }
        }
        
        internal static string hm_DkUtilsIsExistKorektyInBuforZo_proc {
            get {
                return ResourceManager.GetString("hm_DkUtilsIsExistKorektyInBuforZo_proc", resourceCulture);
            }
        }
        
        internal static string hm_DkUtilsOP_Rozl_Sp_Mg_proc {
            get {
                return ResourceManager.GetString("hm_DkUtilsOP_Rozl_Sp_Mg_proc", resourceCulture);
            }
        }
        
        internal static string hm_DkUtilsOP_Rozl_Zk_Mg_proc {
            get {
                return ResourceManager.GetString("hm_DkUtilsOP_Rozl_Zk_Mg_proc", resourceCulture);
            }
        }
        
        internal static string hm_DkUtilsPowiazaneBezPosrednio_proc {
            get {
                return ResourceManager.GetString("hm_DkUtilsPowiazaneBezPosrednio_proc", resourceCulture);
            }
        }
        
        internal static string hm_DkUtilsPrzeliczOpMg_proc {
            get {
                return ResourceManager.GetString("hm_DkUtilsPrzeliczOpMg_proc", resourceCulture);
            }
        }
        
        internal static string hm_DkUtilsPrzeliczTrMg_proc {
            get {
                return ResourceManager.GetString("hm_DkUtilsPrzeliczTrMg_proc", resourceCulture);
            }
        }
        
        internal static string hm_DkUtilsSetFlagKorektDk_proc {
            get {
                return ResourceManager.GetString("hm_DkUtilsSetFlagKorektDk_proc", resourceCulture);
            }
        }
        
        internal static string hm_DkUtilsSetFlagKorektMg_proc {
            get {
                return ResourceManager.GetString("hm_DkUtilsSetFlagKorektMg_proc", resourceCulture);
            }
        }
        
        internal static string hm_DkUtilsSetFlagKorektZo_proc {
            get {
                return ResourceManager.GetString("hm_DkUtilsSetFlagKorektZo_proc", resourceCulture);
            }
        }
        
        internal static string hm_DkUtilsSetRozlKorektDk_proc {
            get {
                return ResourceManager.GetString("hm_DkUtilsSetRozlKorektDk_proc", resourceCulture);
            }
        }
        
        internal static string hm_DkUtilsZmianaKh_proc {
            get {
                return ResourceManager.GetString("hm_DkUtilsZmianaKh_proc", resourceCulture);
            }
        }
        
        internal static string hm_DKZK_GetWartRejestrow_proc {
            get {
                return ResourceManager.GetString("hm_DKZK_GetWartRejestrow_proc", resourceCulture);
            }
        }
        
        internal static string hm_DP_GetPrzelicznik_proc {
            get {
                return ResourceManager.GetString("hm_DP_GetPrzelicznik_proc", resourceCulture);
            }
        }
        
        internal static string hm_DP_OP_all_proc {
            get {
                return ResourceManager.GetString("hm_DP_OP_all_proc", resourceCulture);
            }
        }
        
        internal static string hm_DP_OP_GICinMemory_proc {
            get {
                return ResourceManager.GetString("hm_DP_OP_GICinMemory_proc", resourceCulture);
            }
        }
        
        internal static string hm_DP_OP_kor_proc {
            get {
                return ResourceManager.GetString("hm_DP_OP_kor_proc", resourceCulture);
            }
        }
        
        internal static string hm_DP_OP_kor_zbiorcza_proc {
            get {
                return ResourceManager.GetString("hm_DP_OP_kor_zbiorcza_proc", resourceCulture);
            }
        }
        
        internal static string hm_DP_PozycjeKontraktu_proc {
            get {
                return ResourceManager.GetString("hm_DP_PozycjeKontraktu_proc", resourceCulture);
            }
        }
        
        internal static string hm_DP_PrzeliczKosztAproksymowany_proc {
            get {
                return ResourceManager.GetString("hm_DP_PrzeliczKosztAproksymowany_proc", resourceCulture);
            }
        }
        
        internal static string hm_DP_PrzeliczKosztAproksymowanyBUFOR_proc {
            get {
                return ResourceManager.GetString("hm_DP_PrzeliczKosztAproksymowanyBUFOR_proc", resourceCulture);
            }
        }
        
        internal static string hm_DP_PrzeliczZyskKoszt_proc {
            get {
                return ResourceManager.GetString("hm_DP_PrzeliczZyskKoszt_proc", resourceCulture);
            }
        }
        
        internal static string hm_DP_UpdatePositionsJPK_V7FromProducts_proc {
            get {
                return ResourceManager.GetString("hm_DP_UpdatePositionsJPK_V7FromProducts_proc", resourceCulture);
            }
        }
        
        internal static string hm_DP_WartoscDoRozlZal_proc {
            get {
                return ResourceManager.GetString("hm_DP_WartoscDoRozlZal_proc", resourceCulture);
            }
        }
        
        internal static string hm_DP_ZaliczkiNettoKontraktu_proc {
            get {
                return ResourceManager.GetString("hm_DP_ZaliczkiNettoKontraktu_proc", resourceCulture);
            }
        }
        
        internal static string hm_DP_ZaliczkiNettoPozycjiKontraktu_proc {
            get {
                return ResourceManager.GetString("hm_DP_ZaliczkiNettoPozycjiKontraktu_proc", resourceCulture);
            }
        }
        
        internal static string hm_DT_Pozycje_proc {
            get {
                return ResourceManager.GetString("hm_DT_Pozycje_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_BrakIlosciPZ_proc {
            get {
                return ResourceManager.GetString("hm_DW_BrakIlosciPZ_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_CzyDostawaPozycji_proc {
            get {
                return ResourceManager.GetString("hm_DW_CzyDostawaPozycji_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_DuplikatNumeru_proc {
            get {
                return ResourceManager.GetString("hm_DW_DuplikatNumeru_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_EdycjaWart_proc {
            get {
                return ResourceManager.GetString("hm_DW_EdycjaWart_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_IloscDostawTowaru_proc {
            get {
                return ResourceManager.GetString("hm_DW_IloscDostawTowaru_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_NastepnyNumer_proc {
            get {
                return ResourceManager.GetString("hm_DW_NastepnyNumer_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_PierwszeDWTbl_proc {
            get {
                return ResourceManager.GetString("hm_DW_PierwszeDWTbl_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_PowiazaniaDostawKorekty_proc {
            get {
                return ResourceManager.GetString("hm_DW_PowiazaniaDostawKorekty_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_PowiazaniaDostawPozycji_proc {
            get {
                return ResourceManager.GetString("hm_DW_PowiazaniaDostawPozycji_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_PowiazaniaDostawRezerwacji_proc {
            get {
                return ResourceManager.GetString("hm_DW_PowiazaniaDostawRezerwacji_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_PrzecenaBuforaTbl_proc {
            get {
                return ResourceManager.GetString("hm_DW_PrzecenaBuforaTbl_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_PrzecenaRezBuf_PZK_proc {
            get {
                return ResourceManager.GetString("hm_DW_PrzecenaRezBuf_PZK_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_PrzecenaRezerwacjiTbl_proc {
            get {
                return ResourceManager.GetString("hm_DW_PrzecenaRezerwacjiTbl_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_PrzydzielDostawyMKP_proc {
            get {
                return ResourceManager.GetString("hm_DW_PrzydzielDostawyMKP_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_QDostawyPozycji_proc {
            get {
                return ResourceManager.GetString("hm_DW_QDostawyPozycji_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_QDostawyPZ_proc {
            get {
                return ResourceManager.GetString("hm_DW_QDostawyPZ_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_QDostawyTowaru_proc {
            get {
                return ResourceManager.GetString("hm_DW_QDostawyTowaru_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_QDwProc_proc {
            get {
                return ResourceManager.GetString("hm_DW_QDwProc_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_QDwProcDostawyPzk_proc {
            get {
                return ResourceManager.GetString("hm_DW_QDwProcDostawyPzk_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_QDwProcPierwsze_proc {
            get {
                return ResourceManager.GetString("hm_DW_QDwProcPierwsze_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_QDwProcPozycjePzk_proc {
            get {
                return ResourceManager.GetString("hm_DW_QDwProcPozycjePzk_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_QKorMg_proc {
            get {
                return ResourceManager.GetString("hm_DW_QKorMg_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_QPowiazaniaDostawMg_proc {
            get {
                return ResourceManager.GetString("hm_DW_QPowiazaniaDostawMg_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_RodzinaDWTbl_proc {
            get {
                return ResourceManager.GetString("hm_DW_RodzinaDWTbl_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_SprawdzHistorie_DelMG_PerOne_proc {
            get {
                return ResourceManager.GetString("hm_DW_SprawdzHistorie_DelMG_PerOne_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_SprawdzHistorie_DelMG_proc {
            get {
                return ResourceManager.GetString("hm_DW_SprawdzHistorie_DelMG_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_SprawdzHistorie_DelMZ_PerOne_proc {
            get {
                return ResourceManager.GetString("hm_DW_SprawdzHistorie_DelMZ_PerOne_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_SprawdzHistorie_DelMZ_proc {
            get {
                return ResourceManager.GetString("hm_DW_SprawdzHistorie_DelMZ_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_SprawdzHistorie_DW_PerOne_proc {
            get {
                return ResourceManager.GetString("hm_DW_SprawdzHistorie_DW_PerOne_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_SprawdzHistorie_DW_proc {
            get {
                return ResourceManager.GetString("hm_DW_SprawdzHistorie_DW_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_SprawdzHistorie_PerOne_proc {
            get {
                return ResourceManager.GetString("hm_DW_SprawdzHistorie_PerOne_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_SprawdzHistorie_proc {
            get {
                return ResourceManager.GetString("hm_DW_SprawdzHistorie_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_SprawdzHistorieKorektyMM_PerOne_proc {
            get {
                return ResourceManager.GetString("hm_DW_SprawdzHistorieKorektyMM_PerOne_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_SprawdzHistorieKorektyMM_proc {
            get {
                return ResourceManager.GetString("hm_DW_SprawdzHistorieKorektyMM_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_SprawdzHistorieMG_PerOne_proc {
            get {
                return ResourceManager.GetString("hm_DW_SprawdzHistorieMG_PerOne_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_SprawdzHistorieMG_proc {
            get {
                return ResourceManager.GetString("hm_DW_SprawdzHistorieMG_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_SprawdzHistoriePozMG_PerOne_proc {
            get {
                return ResourceManager.GetString("hm_DW_SprawdzHistoriePozMG_PerOne_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_SprawdzHistoriePozMG_proc {
            get {
                return ResourceManager.GetString("hm_DW_SprawdzHistoriePozMG_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_SprawdzKorekteCeny_DelMG_proc {
            get {
                return ResourceManager.GetString("hm_DW_SprawdzKorekteCeny_DelMG_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_SprawdzKorekteCeny_DelMZ_proc {
            get {
                return ResourceManager.GetString("hm_DW_SprawdzKorekteCeny_DelMZ_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_SzablonDostawyMZ_proc {
            get {
                return ResourceManager.GetString("hm_DW_SzablonDostawyMZ_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_WstawDostawe_proc {
            get {
                return ResourceManager.GetString("hm_DW_WstawDostawe_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_WstawPowiazanieZOddzialu_proc {
            get {
                return ResourceManager.GetString("hm_DW_WstawPowiazanieZOddzialu_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_ZatwierdzDostawy_MG_proc {
            get {
                return ResourceManager.GetString("hm_DW_ZatwierdzDostawy_MG_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_ZatwierdzDostawy_MZ_proc {
            get {
                return ResourceManager.GetString("hm_DW_ZatwierdzDostawy_MZ_proc", resourceCulture);
            }
        }
        
        internal static string hm_DW_ZatwierdzDostawy_ZK_proc {
            get {
                return ResourceManager.GetString("hm_DW_ZatwierdzDostawy_ZK_proc", resourceCulture);
            }
        }
        
        internal static string hm_Eksport_RozliczeniaDk_proc {
            get {
                return ResourceManager.GetString("hm_Eksport_RozliczeniaDk_proc", resourceCulture);
            }
        }
        
        internal static string hm_EP_CountJoinCommitment_proc {
            get {
                return ResourceManager.GetString("hm_EP_CountJoinCommitment_proc", resourceCulture);
            }
        }
        
        internal static string hm_EP_CountJoinRecipient_proc {
            get {
                return ResourceManager.GetString("hm_EP_CountJoinRecipient_proc", resourceCulture);
            }
        }
        
        internal static string hm_EP_DeleteJoinCommitment_proc {
            get {
                return ResourceManager.GetString("hm_EP_DeleteJoinCommitment_proc", resourceCulture);
            }
        }
        
        internal static string hm_EP_DeleteJoinRecipient_proc {
            get {
                return ResourceManager.GetString("hm_EP_DeleteJoinRecipient_proc", resourceCulture);
            }
        }
        
        internal static string hm_EP_InsertJoin_proc {
            get {
                return ResourceManager.GetString("hm_EP_InsertJoin_proc", resourceCulture);
            }
        }
        
        internal static string hm_EP_SelectJoinCommitment_proc {
            get {
                return ResourceManager.GetString("hm_EP_SelectJoinCommitment_proc", resourceCulture);
            }
        }
        
        internal static string hm_EP_SelectJoinRecipient_proc {
            get {
                return ResourceManager.GetString("hm_EP_SelectJoinRecipient_proc", resourceCulture);
            }
        }
        
        internal static string hm_GDPR_AnonimizeVarcharInDoc_proc {
            get {
                return ResourceManager.GetString("hm_GDPR_AnonimizeVarcharInDoc_proc", resourceCulture);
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
        
        internal static string hm_GDPR_AnonimizeWarehouseDocuments_proc {
            get {
                return ResourceManager.GetString("hm_GDPR_AnonimizeWarehouseDocuments_proc", resourceCulture);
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
        
        internal static string hm_GenerujNumer_proc {
            get {
                return ResourceManager.GetString("hm_GenerujNumer_proc", resourceCulture);
            }
        }
        
        internal static string hm_GetCenyTowaru_proc {
            get {
                return ResourceManager.GetString("hm_GetCenyTowaru_proc", resourceCulture);
            }
        }
        
        internal static string hm_GetChartsUserDataSource_proc {
            get {
                return ResourceManager.GetString("hm_GetChartsUserDataSource_proc", resourceCulture);
            }
        }
        
        internal static string hm_GetKodObcy {
            get {
                return ResourceManager.GetString("hm_GetKodObcy", resourceCulture);
            }
        }
        
        internal static string hm_GetKorektyZbiorcze_proc {
            get {
                return ResourceManager.GetString("hm_GetKorektyZbiorcze_proc", resourceCulture);
            }
        }
        
        internal static string hm_GetSeriaNr_proc {
            get {
                return ResourceManager.GetString("hm_GetSeriaNr_proc", resourceCulture);
            }
        }
    }
}
