namespace Forte.Modules.Administration.TALSAZO.Resources.StoredProcedures {
    
    
    /// <summary>
    ///    A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class StoredProcedures {

        internal static string hm_GetSeriaNrBuf_proc {
            get {
                return ResourceManager.GetString("hm_GetSeriaNrBuf_proc", resourceCulture);
            }
        }

        internal static string hm_GetSeriaNrDk_proc {
            get {
                return ResourceManager.GetString("hm_GetSeriaNrDk_proc", resourceCulture);
            }
        }

        internal static string hm_GetSeriaNrMg_proc {
            get {
                return ResourceManager.GetString("hm_GetSeriaNrMg_proc", resourceCulture);
            }
        }

        internal static string hm_GetSeriaNrPeriodicSaleReports_proc {
            get {
                return ResourceManager.GetString("hm_GetSeriaNrPeriodicSaleReports_proc", resourceCulture);
            }
        }

        internal static string hm_GetSeriaNrPn_proc {
            get {
                return ResourceManager.GetString("hm_GetSeriaNrPn_proc", resourceCulture);
            }
        }

        internal static string hm_GetSeriaNrRp_proc {
            get {
                return ResourceManager.GetString("hm_GetSeriaNrRp_proc", resourceCulture);
            }
        }

        internal static string hm_GetSeriaNrWaybillDocument_proc {
            get {
                return ResourceManager.GetString("hm_GetSeriaNrWaybillDocument_proc", resourceCulture);
            }
        }

        internal static string hm_GetSeriaNrZl_proc {
            get {
                return ResourceManager.GetString("hm_GetSeriaNrZl_proc", resourceCulture);
            }
        }

        internal static string hm_GetSeriaNrZo_proc {
            get {
                return ResourceManager.GetString("hm_GetSeriaNrZo_proc", resourceCulture);
            }
        }

        internal static string hm_GetSuppliesFIFO_proc {
            get {
                return ResourceManager.GetString("hm_GetSuppliesFIFO_proc", resourceCulture);
            }
        }

        internal static string hm_GetSuppliesLIFO_proc {
            get {
                return ResourceManager.GetString("hm_GetSuppliesLIFO_proc", resourceCulture);
            }
        }

        internal static string hm_GetTableInfo_proc {
            get {
                return ResourceManager.GetString("hm_GetTableInfo_proc", resourceCulture);
            }
        }

        internal static string hm_GetUpustIlosc_proc {
            get {
                return ResourceManager.GetString("hm_GetUpustIlosc_proc", resourceCulture);
            }
        }

        internal static string hm_GetUpustIndyw_proc {
            get {
                return ResourceManager.GetString("hm_GetUpustIndyw_proc", resourceCulture);
            }
        }

        internal static string hm_IntrastatDekl_proc {
            get {
                return ResourceManager.GetString("hm_IntrastatDekl_proc", resourceCulture);
            }
        }

        internal static string hm_IntrastatPrzelITBlad_proc {
            get {
                return ResourceManager.GetString("hm_IntrastatPrzelITBlad_proc", resourceCulture);
            }
        }

        internal static string hm_IntrastatTwBlad_proc {
            get {
                return ResourceManager.GetString("hm_IntrastatTwBlad_proc", resourceCulture);
            }
        }

        internal static string hm_IntrastatTwPCNs_proc {
            get {
                return ResourceManager.GetString("hm_IntrastatTwPCNs_proc", resourceCulture);
            }
        }

        internal static string hm_IntrastatZnajdzNiespojneTowary_proc {
            get {
                return ResourceManager.GetString("hm_IntrastatZnajdzNiespojneTowary_proc", resourceCulture);
            }
        }

        internal static string hm_IT_ClearPoz_proc {
            get {
                return ResourceManager.GetString("hm_IT_ClearPoz_proc", resourceCulture);
            }
        }

        internal static string hm_IT_DeletePoz_proc {
            get {
                return ResourceManager.GetString("hm_IT_DeletePoz_proc", resourceCulture);
            }
        }

        internal static string hm_IT_NaliczDate_proc {
            get {
                return ResourceManager.GetString("hm_IT_NaliczDate_proc", resourceCulture);
            }
        }

        internal static string hm_IT_NaliczPoz_proc {
            get {
                return ResourceManager.GetString("hm_IT_NaliczPoz_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_CreateTempFaktury_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_CreateTempFaktury_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_DropTempFaktury_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_DropTempFaktury_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_GetDowodMagazynowy_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_GetDowodMagazynowy_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_GetDowodMagazynowyKorektaWiersz_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_GetDowodMagazynowyKorektaWiersz_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_GetDowodMagazynowySubtyp_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_GetDowodMagazynowySubtyp_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_GetDowodMagazynowyWiersz_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_GetDowodMagazynowyWiersz_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_GetFaktura_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_GetFaktura_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_GetFakturaKorektaWiersz_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_GetFakturaKorektaWiersz_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_GetFakturaKorektaWierszWaluta_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_GetFakturaKorektaWierszWaluta_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_GetFakturaOdwrotneObciazenie_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_GetFakturaOdwrotneObciazenie_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_GetFakturaSprzedazyRozliczonaWZ_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_GetFakturaSprzedazyRozliczonaWZ_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_GetFakturaStopkaVAT_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_GetFakturaStopkaVAT_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_GetFakturaSubtyp_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_GetFakturaSubtyp_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_GetFakturaWaluty_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_GetFakturaWaluty_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_GetFakturaWiersz_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_GetFakturaWiersz_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_GetFakturaWierszWaluta_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_GetFakturaWierszWaluta_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_GetFakturaZakupuRozliczonaPZ_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_GetFakturaZakupuRozliczonaPZ_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_GetFakturyKorygowane_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_GetFakturyKorygowane_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_GetNabywcy_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_GetNabywcy_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_GetPrepayments_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_GetPrepayments_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_GetSalesInvoiceDimensioning_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_GetSalesInvoiceDimensioning_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_GetSprzedawca_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_GetSprzedawca_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_GetZaliczkiDoFaktura_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_GetZaliczkiDoFaktura_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_GetZaliczkiDoFakturaWiersz_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_GetZaliczkiDoFakturaWiersz_proc", resourceCulture);
            }
        }

        internal static string hm_Jpk_SetRelation_proc {
            get {
                return ResourceManager.GetString("hm_Jpk_SetRelation_proc", resourceCulture);
            }
        }

        internal static string hm_KH_DeleteRodzaj_proc {
            get {
                return ResourceManager.GetString("hm_KH_DeleteRodzaj_proc", resourceCulture);
            }
        }

        internal static string hm_KH_DeleteWhere_NieZatwierdz_proc {
            get {
                return ResourceManager.GetString("hm_KH_DeleteWhere_NieZatwierdz_proc", resourceCulture);
            }
        }

        internal static string hm_KH_DzialyFirmy_proc {
            get {
                return ResourceManager.GetString("hm_KH_DzialyFirmy_proc", resourceCulture);
            }
        }

        internal static string hm_KH_GetRodzaj_proc {
            get {
                return ResourceManager.GetString("hm_KH_GetRodzaj_proc", resourceCulture);
            }
        }

        internal static string hm_KH_ValidateDeleteKatalog_proc {
            get {
                return ResourceManager.GetString("hm_KH_ValidateDeleteKatalog_proc", resourceCulture);
            }
        }

        internal static string hm_KH_ValidateDeleteRodzaj_proc {
            get {
                return ResourceManager.GetString("hm_KH_ValidateDeleteRodzaj_proc", resourceCulture);
            }
        }

        internal static string hm_KopiujDK_proc {
            get {
                return ResourceManager.GetString("hm_KopiujDK_proc", resourceCulture);
            }
        }

        internal static string hm_KopiujMG_proc {
            get {
                return ResourceManager.GetString("hm_KopiujMG_proc", resourceCulture);
            }
        }

        internal static string hm_kopiujZK_proc {
            get {
                return ResourceManager.GetString("hm_kopiujZK_proc", resourceCulture);
            }
        }

        internal static string hm_kopiujZO_proc {
            get {
                return ResourceManager.GetString("hm_kopiujZO_proc", resourceCulture);
            }
        }

        internal static string hm_kopiujZW_proc {
            get {
                return ResourceManager.GetString("hm_kopiujZW_proc", resourceCulture);
            }
        }

        internal static string hm_KorektaDkHn_proc {
            get {
                return ResourceManager.GetString("hm_KorektaDkHn_proc", resourceCulture);
            }
        }

        internal static string hm_KorektaDkMg_proc {
            get {
                return ResourceManager.GetString("hm_KorektaDkMg_proc", resourceCulture);
            }
        }

        internal static string hm_KorektaDkZm_proc {
            get {
                return ResourceManager.GetString("hm_KorektaDkZm_proc", resourceCulture);
            }
        }

        internal static string hm_KosztSpProporcjonalnie_proc {
            get {
                return ResourceManager.GetString("hm_KosztSpProporcjonalnie_proc", resourceCulture);
            }
        }

        internal static string hm_KP_LISTinsert_proc {
            get {
                return ResourceManager.GetString("hm_KP_LISTinsert_proc", resourceCulture);
            }
        }

        internal static string hm_KWM_UpdateKosztSp_proc {
            get {
                return ResourceManager.GetString("hm_KWM_UpdateKosztSp_proc", resourceCulture);
            }
        }

        internal static string hm_MG_GetWartRejestru_proc {
            get {
                return ResourceManager.GetString("hm_MG_GetWartRejestru_proc", resourceCulture);
            }
        }

        internal static string hm_MG_SetEkspFK_proc {
            get {
                return ResourceManager.GetString("hm_MG_SetEkspFK_proc", resourceCulture);
            }
        }

        internal static string hm_MG_UsunWartosciPWM_proc {
            get {
                return ResourceManager.GetString("hm_MG_UsunWartosciPWM_proc", resourceCulture);
            }
        }

        internal static string hm_MG_WartoscKompletowTbl_proc {
            get {
                return ResourceManager.GetString("hm_MG_WartoscKompletowTbl_proc", resourceCulture);
            }
        }

        internal static string hm_Mpp_GetDaneFaktury_proc {
            get {
                return ResourceManager.GetString("hm_Mpp_GetDaneFaktury_proc", resourceCulture);
            }
        }

        internal static string hm_Mpp_GetPrzelewVatTransfer_proc {
            get {
                return ResourceManager.GetString("hm_Mpp_GetPrzelewVatTransfer_proc", resourceCulture);
            }
        }

        internal static string hm_MZ_CheckUsunWartk_proc {
            get {
                return ResourceManager.GetString("hm_MZ_CheckUsunWartk_proc", resourceCulture);
            }
        }

        internal static string hm_MZ_LastOperForTw_proc {
            get {
                return ResourceManager.GetString("hm_MZ_LastOperForTw_proc", resourceCulture);
            }
        }

        internal static string hm_MZ_LWartKWM_proc {
            get {
                return ResourceManager.GetString("hm_MZ_LWartKWM_proc", resourceCulture);
            }
        }

        internal static string hm_MZ_LWartMZK_proc {
            get {
                return ResourceManager.GetString("hm_MZ_LWartMZK_proc", resourceCulture);
            }
        }

        internal static string hm_MZ_LWartPWM_proc {
            get {
                return ResourceManager.GetString("hm_MZ_LWartPWM_proc", resourceCulture);
            }
        }

        internal static string hm_MZ_OP_all_proc {
            get {
                return ResourceManager.GetString("hm_MZ_OP_all_proc", resourceCulture);
            }
        }

        internal static string hm_MZ_OP_kor_proc {
            get {
                return ResourceManager.GetString("hm_MZ_OP_kor_proc", resourceCulture);
            }
        }

        internal static string hm_MZ_PierwszeUzycieDostaw_proc {
            get {
                return ResourceManager.GetString("hm_MZ_PierwszeUzycieDostaw_proc", resourceCulture);
            }
        }

        internal static string hm_MZ_UsunWartosciPWM_proc {
            get {
                return ResourceManager.GetString("hm_MZ_UsunWartosciPWM_proc", resourceCulture);
            }
        }

        internal static string hm_MZ_WartKWM_proc {
            get {
                return ResourceManager.GetString("hm_MZ_WartKWM_proc", resourceCulture);
            }
        }

        internal static string hm_MZ_ZmianaWartosciPWM_proc {
            get {
                return ResourceManager.GetString("hm_MZ_ZmianaWartosciPWM_proc", resourceCulture);
            }
        }

        internal static string hm_OP_GetIdFirstKorektFromLp_proc {
            get {
                return ResourceManager.GetString("hm_OP_GetIdFirstKorektFromLp_proc", resourceCulture);
            }
        }

        internal static string hm_OP_GetIdLastKorektFromId_proc {
            get {
                return ResourceManager.GetString("hm_OP_GetIdLastKorektFromId_proc", resourceCulture);
            }
        }

        internal static string hm_OP_GetIdLastKorektFromLp_proc {
            get {
                return ResourceManager.GetString("hm_OP_GetIdLastKorektFromLp_proc", resourceCulture);
            }
        }

        internal static string hm_OP_IloscDoRozliczeniaFakturami_proc {
            get {
                return ResourceManager.GetString("hm_OP_IloscDoRozliczeniaFakturami_proc", resourceCulture);
            }
        }

        internal static string hm_OP_RO_props1_proc {
            get {
                return ResourceManager.GetString("hm_OP_RO_props1_proc", resourceCulture);
            }
        }

        internal static string hm_OP_RO_props2_proc {
            get {
                return ResourceManager.GetString("hm_OP_RO_props2_proc", resourceCulture);
            }
        }

        internal static string hm_OP_SumujOperacjeKompletow_proc {
            get {
                return ResourceManager.GetString("hm_OP_SumujOperacjeKompletow_proc", resourceCulture);
            }
        }

        internal static string hm_OP_SumujOperacjeKompletowHnDlaMg_proc {
            get {
                return ResourceManager.GetString("hm_OP_SumujOperacjeKompletowHnDlaMg_proc", resourceCulture);
            }
        }

        internal static string hm_PGetSprzedazWCzasieZaliczki_proc {
            get {
                return ResourceManager.GetString("hm_PGetSprzedazWCzasieZaliczki_proc", resourceCulture);
            }
        }

        internal static string hm_PN_ChangeRapPn_proc {
            get {
                return ResourceManager.GetString("hm_PN_ChangeRapPn_proc", resourceCulture);
            }
        }

        internal static string hm_PN_ChangeUzgFK_proc {
            get {
                return ResourceManager.GetString("hm_PN_ChangeUzgFK_proc", resourceCulture);
            }
        }

        internal static string hm_PN_ChangeValueRejPn_proc {
            get {
                return ResourceManager.GetString("hm_PN_ChangeValueRejPn_proc", resourceCulture);
            }
        }

        internal static string hm_PN_delete_proc {
            get {
                return ResourceManager.GetString("hm_PN_delete_proc", resourceCulture);
            }
        }

        internal static string hm_PN_insert_proc {
            get {
                return ResourceManager.GetString("hm_PN_insert_proc", resourceCulture);
            }
        }

        internal static string hm_PN_ReadStatus_proc {
            get {
                return ResourceManager.GetString("hm_PN_ReadStatus_proc", resourceCulture);
            }
        }

        internal static string hm_PN_RecalcStatus_proc {
            get {
                return ResourceManager.GetString("hm_PN_RecalcStatus_proc", resourceCulture);
            }
        }

        internal static string hm_PN_RozrachunkiKontrahenta_proc {
            get {
                return ResourceManager.GetString("hm_PN_RozrachunkiKontrahenta_proc", resourceCulture);
            }
        }

        internal static string hm_PN_SetEStatus_proc {
            get {
                return ResourceManager.GetString("hm_PN_SetEStatus_proc", resourceCulture);
            }
        }

        internal static string hm_PN_update_proc {
            get {
                return ResourceManager.GetString("hm_PN_update_proc", resourceCulture);
            }
        }

        internal static string hm_PN_Utils_GetUserLogin_proc {
            get {
                return ResourceManager.GetString("hm_PN_Utils_GetUserLogin_proc", resourceCulture);
            }
        }

        internal static string hm_PO_Powiazania1_proc {
            get {
                return ResourceManager.GetString("hm_PO_Powiazania1_proc", resourceCulture);
            }
        }

        internal static string hm_PO_Powiazania2_proc {
            get {
                return ResourceManager.GetString("hm_PO_Powiazania2_proc", resourceCulture);
            }
        }

        internal static string hm_PO_ZliczRozliczoneOper_proc {
            get {
                return ResourceManager.GetString("hm_PO_ZliczRozliczoneOper_proc", resourceCulture);
            }
        }

        internal static string hm_PW_PierwszePrzyjecieWDostawe_proc {
            get {
                return ResourceManager.GetString("hm_PW_PierwszePrzyjecieWDostawe_proc", resourceCulture);
            }
        }

        internal static string hm_PW_PrzydzielDostawyPZK_proc {
            get {
                return ResourceManager.GetString("hm_PW_PrzydzielDostawyPZK_proc", resourceCulture);
            }
        }

        internal static string hm_PW_QExistsWartKorygDok_proc {
            get {
                return ResourceManager.GetString("hm_PW_QExistsWartKorygDok_proc", resourceCulture);
            }
        }

        internal static string hm_PW_QIloscWartoscPWMDok_proc {
            get {
                return ResourceManager.GetString("hm_PW_QIloscWartoscPWMDok_proc", resourceCulture);
            }
        }

        internal static string hm_PW_QIloscWartoscPWMPoz_proc {
            get {
                return ResourceManager.GetString("hm_PW_QIloscWartoscPWMPoz_proc", resourceCulture);
            }
        }

        internal static string hm_PW_QPwKWM_proc {
            get {
                return ResourceManager.GetString("hm_PW_QPwKWM_proc", resourceCulture);
            }
        }

        internal static string hm_PW_QPwMM_proc {
            get {
                return ResourceManager.GetString("hm_PW_QPwMM_proc", resourceCulture);
            }
        }

        internal static string hm_PW_QPwPWM_proc {
            get {
                return ResourceManager.GetString("hm_PW_QPwPWM_proc", resourceCulture);
            }
        }

        internal static string hm_PW_QRozliczeniaPozycji_proc {
            get {
                return ResourceManager.GetString("hm_PW_QRozliczeniaPozycji_proc", resourceCulture);
            }
        }

        internal static string hm_PW_QRozliczeniaPozycjiKorekty_proc {
            get {
                return ResourceManager.GetString("hm_PW_QRozliczeniaPozycjiKorekty_proc", resourceCulture);
            }
        }

        internal static string hm_PW_SprawdzIloscPowiazan_proc {
            get {
                return ResourceManager.GetString("hm_PW_SprawdzIloscPowiazan_proc", resourceCulture);
            }
        }

        internal static string hm_PW_UsunMG_proc {
            get {
                return ResourceManager.GetString("hm_PW_UsunMG_proc", resourceCulture);
            }
        }

        internal static string hm_PW_UsunMZ_proc {
            get {
                return ResourceManager.GetString("hm_PW_UsunMZ_proc", resourceCulture);
            }
        }

        internal static string hm_PW_UsunPW_proc {
            get {
                return ResourceManager.GetString("hm_PW_UsunPW_proc", resourceCulture);
            }
        }

        internal static string hm_PW_UsunPWTbl_proc {
            get {
                return ResourceManager.GetString("hm_PW_UsunPWTbl_proc", resourceCulture);
            }
        }

        internal static string hm_PW_WartoscMMP_proc {
            get {
                return ResourceManager.GetString("hm_PW_WartoscMMP_proc", resourceCulture);
            }
        }

        internal static string hm_PW_WartoscWZ_proc {
            get {
                return ResourceManager.GetString("hm_PW_WartoscWZ_proc", resourceCulture);
            }
        }

        internal static string hm_PW_WstawPW_proc {
            get {
                return ResourceManager.GetString("hm_PW_WstawPW_proc", resourceCulture);
            }
        }

        internal static string hm_PW_ZatwierdzPowiazaniaPWM_proc {
            get {
                return ResourceManager.GetString("hm_PW_ZatwierdzPowiazaniaPWM_proc", resourceCulture);
            }
        }

        internal static string hm_PW_ZatwierdzPowiazaniaPZ_proc {
            get {
                return ResourceManager.GetString("hm_PW_ZatwierdzPowiazaniaPZ_proc", resourceCulture);
            }
        }

        internal static string hm_PW_ZatwierdzPowiazaniaPZK_proc {
            get {
                return ResourceManager.GetString("hm_PW_ZatwierdzPowiazaniaPZK_proc", resourceCulture);
            }
        }

        internal static string hm_PW_ZatwierdzPowiazaniaWZ_proc {
            get {
                return ResourceManager.GetString("hm_PW_ZatwierdzPowiazaniaWZ_proc", resourceCulture);
            }
        }

        internal static string hm_PW_ZatwierdzPowiazaniaWZK_proc {
            get {
                return ResourceManager.GetString("hm_PW_ZatwierdzPowiazaniaWZK_proc", resourceCulture);
            }
        }

        internal static string hm_PW_ZmienPW_proc {
            get {
                return ResourceManager.GetString("hm_PW_ZmienPW_proc", resourceCulture);
            }
        }

        internal static string hm_PW_ZmienRozlPrzyjDw_proc {
            get {
                return ResourceManager.GetString("hm_PW_ZmienRozlPrzyjDw_proc", resourceCulture);
            }
        }

        internal static string hm_QueryIloscWPozycjach_proc {
            get {
                return ResourceManager.GetString("hm_QueryIloscWPozycjach_proc", resourceCulture);
            }
        }

        internal static string hm_QueryPosGICorrection_DPSP_proc {
            get {
                return ResourceManager.GetString("hm_QueryPosGICorrection_DPSP_proc", resourceCulture);
            }
        }

        internal static string hm_QueryPosGICorrection_DPZK_proc {
            get {
                return ResourceManager.GetString("hm_QueryPosGICorrection_DPZK_proc", resourceCulture);
            }
        }

        internal static string hm_QueryPosGICorrection_proc {
            get {
                return ResourceManager.GetString("hm_QueryPosGICorrection_proc", resourceCulture);
            }
        }

        internal static string hm_QueryPozycje_proc {
            get {
                return ResourceManager.GetString("hm_QueryPozycje_proc", resourceCulture);
            }
        }

        internal static string hm_QueryPozycjeDPSP_proc {
            get {
                return ResourceManager.GetString("hm_QueryPozycjeDPSP_proc", resourceCulture);
            }
        }

        internal static string hm_QueryPozycjeDPZK_proc {
            get {
                return ResourceManager.GetString("hm_QueryPozycjeDPZK_proc", resourceCulture);
            }
        }

        internal static string hm_QueryPozycjeKorekty_proc {
            get {
                return ResourceManager.GetString("hm_QueryPozycjeKorekty_proc", resourceCulture);
            }
        }

        internal static string hm_QueryPozycjeKorektyDPSP_proc {
            get {
                return ResourceManager.GetString("hm_QueryPozycjeKorektyDPSP_proc", resourceCulture);
            }
        }

        internal static string hm_QueryPozycjeKorektyDPZK_proc {
            get {
                return ResourceManager.GetString("hm_QueryPozycjeKorektyDPZK_proc", resourceCulture);
            }
        }

        internal static string hm_QueryPozycjeKorektyMZ_proc {
            get {
                return ResourceManager.GetString("hm_QueryPozycjeKorektyMZ_proc", resourceCulture);
            }
        }

        internal static string hm_QueryPozycjeKorektyZPZO_proc {
            get {
                return ResourceManager.GetString("hm_QueryPozycjeKorektyZPZO_proc", resourceCulture);
            }
        }

        internal static string hm_QueryPozycjeKorektyZPZW_proc {
            get {
                return ResourceManager.GetString("hm_QueryPozycjeKorektyZPZW_proc", resourceCulture);
            }
        }

        internal static string hm_QueryPozycjeMZ_proc {
            get {
                return ResourceManager.GetString("hm_QueryPozycjeMZ_proc", resourceCulture);
            }
        }

        internal static string hm_QueryPozycjeZPZO_proc {
            get {
                return ResourceManager.GetString("hm_QueryPozycjeZPZO_proc", resourceCulture);
            }
        }

        internal static string hm_QueryPozycjeZPZW_proc {
            get {
                return ResourceManager.GetString("hm_QueryPozycjeZPZW_proc", resourceCulture);
            }
        }

        internal static string hm_QueryRozliczeniaDoZysku_proc {
            get {
                return ResourceManager.GetString("hm_QueryRozliczeniaDoZysku_proc", resourceCulture);
            }
        }

        internal static string hm_QueryUstalWartoscHnDlaMg_proc {
            get {
                return ResourceManager.GetString("hm_QueryUstalWartoscHnDlaMg_proc", resourceCulture);
            }
        }

        internal static string hm_QueryUstalWartoscTransakcji_proc {
            get {
                return ResourceManager.GetString("hm_QueryUstalWartoscTransakcji_proc", resourceCulture);
            }
        }

        internal static string hm_Raport_DatyWejscia_proc {
            get {
                return ResourceManager.GetString("hm_Raport_DatyWejscia_proc", resourceCulture);
            }
        }

        internal static string hm_RenumeracjaLP_proc {
            get {
                return ResourceManager.GetString("hm_RenumeracjaLP_proc", resourceCulture);
            }
        }

        internal static string hm_RepairLinkDkMg_proc {
            get {
                return ResourceManager.GetString("hm_RepairLinkDkMg_proc", resourceCulture);
            }
        }

        internal static string hm_RLKS_GenerujPowiazania_proc {
            get {
                return ResourceManager.GetString("hm_RLKS_GenerujPowiazania_proc", resourceCulture);
            }
        }

        internal static string hm_RLKS_ManageDKMG_proc {
            get {
                return ResourceManager.GetString("hm_RLKS_ManageDKMG_proc", resourceCulture);
            }
        }

        internal static string hm_RLKS_RozpiszKoszt_proc {
            get {
                return ResourceManager.GetString("hm_RLKS_RozpiszKoszt_proc", resourceCulture);
            }
        }

        internal static string hm_RLKS_UsunPowiazanieMZ_proc {
            get {
                return ResourceManager.GetString("hm_RLKS_UsunPowiazanieMZ_proc", resourceCulture);
            }
        }

        internal static string hm_RLKS_UtworzPowiazanieDKMG {
            get {
                return ResourceManager.GetString("hm_RLKS_UtworzPowiazanieDKMG", resourceCulture);
            }
        }

        internal static string hm_RO_PrzeliczRozliczeniaDlaChangedMz_proc {
            get {
                return ResourceManager.GetString("hm_RO_PrzeliczRozliczeniaDlaChangedMz_proc", resourceCulture);
            }
        }

        internal static string hm_RO_Rozliczenia1_proc {
            get {
                return ResourceManager.GetString("hm_RO_Rozliczenia1_proc", resourceCulture);
            }
        }

        internal static string hm_RO_Rozliczenia2_proc {
            get {
                return ResourceManager.GetString("hm_RO_Rozliczenia2_proc", resourceCulture);
            }
        }

        internal static string hm_RodzKH_DeleteWhere_NieZatwierdz_proc {
            get {
                return ResourceManager.GetString("hm_RodzKH_DeleteWhere_NieZatwierdz_proc", resourceCulture);
            }
        }

        internal static string hm_ROKR_SetEkspFK_proc {
            get {
                return ResourceManager.GetString("hm_ROKR_SetEkspFK_proc", resourceCulture);
            }
        }

        internal static string hm_ROKR_UpdateSCStatusForPar_proc {
            get {
                return ResourceManager.GetString("hm_ROKR_UpdateSCStatusForPar_proc", resourceCulture);
            }
        }

        internal static string hm_ROPN_change_proc {
            get {
                return ResourceManager.GetString("hm_ROPN_change_proc", resourceCulture);
            }
        }

        internal static string hm_ROPN_delete_proc {
            get {
                return ResourceManager.GetString("hm_ROPN_delete_proc", resourceCulture);
            }
        }

        internal static string hm_ROPN_Get_proc {
            get {
                return ResourceManager.GetString("hm_ROPN_Get_proc", resourceCulture);
            }
        }

        internal static string hm_ROPN_Rozliczenia1_proc {
            get {
                return ResourceManager.GetString("hm_ROPN_Rozliczenia1_proc", resourceCulture);
            }
        }

        internal static string hm_ROPN_Rozliczenia2_proc {
            get {
                return ResourceManager.GetString("hm_ROPN_Rozliczenia2_proc", resourceCulture);
            }
        }

        internal static string hm_RozpiecieDokumentow_proc {
            get {
                return ResourceManager.GetString("hm_RozpiecieDokumentow_proc", resourceCulture);
            }
        }

        internal static string hm_RP_SetEkspFK_proc {
            get {
                return ResourceManager.GetString("hm_RP_SetEkspFK_proc", resourceCulture);
            }
        }
    }
}
