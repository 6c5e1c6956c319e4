namespace Forte.Modules.Administration.TALSAZO.Resources.StoredProcedures {
    /// <summary>
    ///   Klasa zasobu wpisów itp., dla których nazwy elementów zależą od kultury
    ///   wyszukiwania jawnego itd., korzystając z takich samych funkcji jak klasa StronglyTypedResourceBuilder w narzędziu Klasy zasobów typu Strongly Typed
    ///   za pośrednictwem programu takiego jak ResGen lub Visual Studio.
    ///   Aby dodać lub usunąć element składowy, edytuj plik zasobu, a następnie ponownie uruchom narzędzie ResGen
    ///   z opcją /str, lub przebuduj projekt VS.
    /// </summary>
    // Ta klasa została automatycznie wygenerowana za pośrednictwem klasy StronglyTypedResourceBuilder
    // za pomocą narzędzia na przykład ResGen lub Visual Studio.
    // Aby dodać lub usunąć element składowy, edytuj plik ResX, a następnie ponownie uruchom program ResGen
    // z przełącznikiem /str lub ponownie utwórz projekt programu VS.
    internal partial class StoredProcedures {
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_insert_xt_proc {
            get {
                return ResourceManager.GetString("stdhm_insert_xt_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_insert_zl_proc {
            get {
                return ResourceManager.GetString("stdhm_insert_zl_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_insert_zo_proc {
            get {
                return ResourceManager.GetString("stdhm_insert_zo_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_insert_zp_proc {
            get {
                return ResourceManager.GetString("stdhm_insert_zp_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_insert_zr_proc {
            get {
                return ResourceManager.GetString("stdhm_insert_zr_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_insert_zz_proc {
            get {
                return ResourceManager.GetString("stdhm_insert_zz_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_ad_proc {
            get {
                return ResourceManager.GetString("stdhm_update_ad_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_cn_proc {
            get {
                return ResourceManager.GetString("stdhm_update_cn_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_cp_proc {
            get {
                return ResourceManager.GetString("stdhm_update_cp_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_dk_proc {
            get {
                return ResourceManager.GetString("stdhm_update_dk_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_dp_proc {
            get {
                return ResourceManager.GetString("stdhm_update_dp_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_dw_proc {
            get {
                return ResourceManager.GetString("stdhm_update_dw_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_fp_proc {
            get {
                return ResourceManager.GetString("stdhm_update_fp_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_il_proc {
            get {
                return ResourceManager.GetString("stdhm_update_il_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_ip_proc {
            get {
                return ResourceManager.GetString("stdhm_update_ip_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_it_proc {
            get {
                return ResourceManager.GetString("stdhm_update_it_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_kh_proc {
            get {
                return ResourceManager.GetString("stdhm_update_kh_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_log_base_proc {
            get {
                return ResourceManager.GetString("stdhm_update_log_base_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_mg_proc {
            get {
                return ResourceManager.GetString("stdhm_update_mg_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_mz_proc {
            get {
                return ResourceManager.GetString("stdhm_update_mz_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_op_proc {
            get {
                return ResourceManager.GetString("stdhm_update_op_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_pn_proc {
            get {
                return ResourceManager.GetString("stdhm_update_pn_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_po_proc {
            get {
                return ResourceManager.GetString("stdhm_update_po_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_pw_proc {
            get {
                return ResourceManager.GetString("stdhm_update_pw_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_re_proc {
            get {
                return ResourceManager.GetString("stdhm_update_re_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_rlks_proc {
            get {
                return ResourceManager.GetString("stdhm_update_rlks_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_rn_proc {
            get {
                return ResourceManager.GetString("stdhm_update_rn_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_ro_proc {
            get {
                return ResourceManager.GetString("stdhm_update_ro_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_rv_proc {
            get {
                return ResourceManager.GetString("stdhm_update_rv_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_rz_proc {
            get {
                return ResourceManager.GetString("stdhm_update_rz_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_sd_proc {
            get {
                return ResourceManager.GetString("stdhm_update_sd_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_sm_proc {
            get {
                return ResourceManager.GetString("stdhm_update_sm_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_tc_proc {
            get {
                return ResourceManager.GetString("stdhm_update_tc_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_td_proc {
            get {
                return ResourceManager.GetString("stdhm_update_td_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_tr_proc {
            get {
                return ResourceManager.GetString("stdhm_update_tr_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_tw_proc {
            get {
                return ResourceManager.GetString("stdhm_update_tw_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_uz_proc {
            get {
                return ResourceManager.GetString("stdhm_update_uz_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_wd_proc {
            get {
                return ResourceManager.GetString("stdhm_update_wd_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_xt_proc {
            get {
                return ResourceManager.GetString("stdhm_update_xt_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_zl_btr_proc {
            get {
                return ResourceManager.GetString("stdhm_update_zl_btr_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_zl_proc {
            get {
                return ResourceManager.GetString("stdhm_update_zl_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_zo_proc {
            get {
                return ResourceManager.GetString("stdhm_update_zo_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_zp_proc {
            get {
                return ResourceManager.GetString("stdhm_update_zp_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_zr_proc {
            get {
                return ResourceManager.GetString("stdhm_update_zr_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string stdhm_update_zz_proc {
            get {
                return ResourceManager.GetString("stdhm_update_zz_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string UpadateSuppliesForDocument_proc {
            get {
                return ResourceManager.GetString("UpadateSuppliesForDocument_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string Update_Currency_proc {
            get {
                return ResourceManager.GetString("Update_Currency_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string UpdateContractorAndIssueDateForPermanentReservationsForDocument_proc {
            get {
                return ResourceManager.GetString("UpdateContractorAndIssueDateForPermanentReservationsForDocument_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string UpdateContractorForProductReservationsForDocument_proc {
            get {
                return ResourceManager.GetString("UpdateContractorForProductReservationsForDocument_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string UpdateForeignOrderDocumentHeader_proc {
            get {
                return ResourceManager.GetString("UpdateForeignOrderDocumentHeader_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string UpdateForeignOrderDocumentPositions_proc {
            get {
                return ResourceManager.GetString("UpdateForeignOrderDocumentPositions_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string UpdateInventoryReceiveDocumentHeader_proc {
            get {
                return ResourceManager.GetString("UpdateInventoryReceiveDocumentHeader_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string UpdateInventoryReceiveDocumentPositions_proc {
            get {
                return ResourceManager.GetString("UpdateInventoryReceiveDocumentPositions_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string UpdateInventoryReleaseDocumentHeader_proc {
            get {
                return ResourceManager.GetString("UpdateInventoryReleaseDocumentHeader_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string UpdateInventoryReleaseDocumentPositions_proc {
            get {
                return ResourceManager.GetString("UpdateInventoryReleaseDocumentPositions_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string UpdateIssueDateForProductReservationsForDocument_proc {
            get {
                return ResourceManager.GetString("UpdateIssueDateForProductReservationsForDocument_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string UpdateProductFromXML_proc {
            get {
                return ResourceManager.GetString("UpdateProductFromXML_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string UpdateProductReservationForDocumentPosition_proc {
            get {
                return ResourceManager.GetString("UpdateProductReservationForDocumentPosition_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string UpdateProductRIFromXML_proc {
            get {
                return ResourceManager.GetString("UpdateProductRIFromXML_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string UpdateSaleDocumentFromXML_proc {
            get {
                return ResourceManager.GetString("UpdateSaleDocumentFromXML_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string UpdateSaleDocumentHeader_proc {
            get {
                return ResourceManager.GetString("UpdateSaleDocumentHeader_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string UpdateSaleDocumentPositions_proc {
            get {
                return ResourceManager.GetString("UpdateSaleDocumentPositions_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string UpdateSubDirectories_proc {
            get {
                return ResourceManager.GetString("UpdateSubDirectories_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string util_IS_EQ_0_proc {
            get {
                return ResourceManager.GetString("util_IS_EQ_0_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string util_IS_GT_0_proc {
            get {
                return ResourceManager.GetString("util_IS_GT_0_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string util_IS_LT_0_proc {
            get {
                return ResourceManager.GetString("util_IS_LT_0_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string WaybillDocument_Delete_proc {
            get {
                return ResourceManager.GetString("WaybillDocument_Delete_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string x_hmLock_proc {
            get {
                return ResourceManager.GetString("x_hmLock_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string x_Lock_proc {
            get {
                return ResourceManager.GetString("x_Lock_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string x_UnLock_proc {
            get {
                return ResourceManager.GetString("x_UnLock_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string x_UnLockAll_proc {
            get {
                return ResourceManager.GetString("x_UnLockAll_proc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string XMLConverterForRI_proc {
            get {
                return ResourceManager.GetString("XMLConverterForRI_proc", resourceCulture);
            }
        }
    }
}
