namespace Forte.Modules.Administration.TALSAZO.Resources.StoredProcedures {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class StoredProcedures {

        internal static string talsazo_diag_MZ_Intrastat_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_MZ_Intrastat_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_MZ_KompensataBrak_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_MZ_KompensataBrak_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_MZ_Komplet_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_MZ_Komplet_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_MZ_KWM_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_MZ_KWM_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_MZ_LiczbaKorekt_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_MZ_LiczbaKorekt_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_MZ_PozycjeMM_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_MZ_PozycjeMM_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_MZ_PrzychRozch_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_MZ_PrzychRozch_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_MZ_RezCalk_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_MZ_RezCalk_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_MZ_RezFlagi_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_MZ_RezFlagi_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_MZ_RezWyst_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_MZ_RezWyst_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_MZ_Superkoryg_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_MZ_Superkoryg_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_MZ_Towar_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_MZ_Towar_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_MZ_TowarNull_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_MZ_TowarNull_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_MZ_WartoscKorekty_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_MZ_WartoscKorekty_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_MZ_WartoscPW_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_MZ_WartoscPW_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_PW_DataMZ_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_PW_DataMZ_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_PW_DataRZ_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_PW_DataRZ_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_PW_DoklWartosc_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_PW_DoklWartosc_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_PW_DokumentIdDkMg_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_PW_DokumentIdDkMg_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_PW_DokumentSubtyp_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_PW_DokumentSubtyp_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_PW_DokumentSubtypDkMg_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_PW_DokumentSubtypDkMg_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_PW_FlagiIlosciowo_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_PW_FlagiIlosciowo_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_PW_FlagiPrzyjecie_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_PW_FlagiPrzyjecie_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_PW_FlagiRezerwacjaMZ_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_PW_FlagiRezerwacjaMZ_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_PW_FlagiZatw_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_PW_FlagiZatw_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_PW_Koryg_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_PW_Koryg_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_PW_MagazynyMZ_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_PW_MagazynyMZ_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_PW_MagazynyRZ_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_PW_MagazynyRZ_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_PW_PowiazaniaMZ_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_PW_PowiazaniaMZ_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_PW_PowiazaniaRZ_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_PW_PowiazaniaRZ_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_PW_TowaryMZ_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_PW_TowaryMZ_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_PW_TowaryRZ_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_PW_TowaryRZ_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_RZ_CommonKh_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_RZ_CommonKh_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_RZ_Ilosc_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_RZ_Ilosc_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_RZ_PowiazaniaDok_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_RZ_PowiazaniaDok_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_RZ_PowiazaniaPoz_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_RZ_PowiazaniaPoz_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_RZ_PowiazaniaPW_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_RZ_PowiazaniaPW_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_RZ_PowiazaniaWyst_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_RZ_PowiazaniaWyst_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_RZ_Wartosc_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_RZ_Wartosc_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_RZ_ZgodnyData_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_RZ_ZgodnyData_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_RZ_ZgodnyKh_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_RZ_ZgodnyKh_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_RZ_ZgodnyMagazyn_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_RZ_ZgodnyMagazyn_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_RZ_ZgodnyTowar_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_RZ_ZgodnyTowar_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_diag_RZ_ZgodnyTyprz_proc {
            get {
                return ResourceManager.GetString("talsazo_diag_RZ_ZgodnyTyprz_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_mag_delete_NiepowiazaneRezerwacje_proc {
            get {
                return ResourceManager.GetString("talsazo_mag_delete_NiepowiazaneRezerwacje_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_mag_delete_PrzyszleDostawyDokumentu_proc {
            get {
                return ResourceManager.GetString("talsazo_mag_delete_PrzyszleDostawyDokumentu_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_mag_read_DostawyBezSprawdzaniaHistorii_proc {
            get {
                return ResourceManager.GetString("talsazo_mag_read_DostawyBezSprawdzaniaHistorii_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_mag_read_WyczerpaneNiezeroweDostawy_proc {
            get {
                return ResourceManager.GetString("talsazo_mag_read_WyczerpaneNiezeroweDostawy_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_mag_read_ZarezerwowaneNiezeroweDostawy_proc {
            get {
                return ResourceManager.GetString("talsazo_mag_read_ZarezerwowaneNiezeroweDostawy_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_mag_save_ZerujWartoscHandlowaZarezerwowanychDostaw_proc {
            get {
                return ResourceManager.GetString("talsazo_mag_save_ZerujWartoscHandlowaZarezerwowanychDostaw_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_mag_save_ZerujWartoscWyczerpanychDostaw_proc {
            get {
                return ResourceManager.GetString("talsazo_mag_save_ZerujWartoscWyczerpanychDostaw_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_mag_save_ZmianaWartosciWydaniaZWyczerpanychDostaw_proc {
            get {
                return ResourceManager.GetString("talsazo_mag_save_ZmianaWartosciWydaniaZWyczerpanychDostaw_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_mag_update_WartoscHandlowaZarezerwowanychDostaw_proc {
            get {
                return ResourceManager.GetString("talsazo_mag_update_WartoscHandlowaZarezerwowanychDostaw_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_mag_update_WartoscWyczerpanychDostaw_proc {
            get {
                return ResourceManager.GetString("talsazo_mag_update_WartoscWyczerpanychDostaw_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_mag_update_WyczyscPowiazaniaKorekty_proc {
            get {
                return ResourceManager.GetString("talsazo_mag_update_WyczyscPowiazaniaKorekty_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_MZ_DokumentData_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_MZ_DokumentData_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_MZ_DokumentKh_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_MZ_DokumentKh_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_MZ_DokumentMg_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_MZ_DokumentMg_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_MZ_DokumentStan_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_MZ_DokumentStan_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_MZ_DokumentTyp_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_MZ_DokumentTyp_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_MZ_Intrastat_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_MZ_Intrastat_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_MZ_KompensataBrak_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_MZ_KompensataBrak_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_MZ_Komplet_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_MZ_Komplet_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_MZ_KWM_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_MZ_KWM_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_MZ_LiczbaKorekt_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_MZ_LiczbaKorekt_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_MZ_PozycjeMM_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_MZ_PozycjeMM_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_MZ_PrzychRozch_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_MZ_PrzychRozch_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_MZ_RezCalk_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_MZ_RezCalk_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_MZ_RezFlagi_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_MZ_RezFlagi_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_MZ_RezWyst_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_MZ_RezWyst_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_MZ_Superkoryg_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_MZ_Superkoryg_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_MZ_Towar_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_MZ_Towar_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_MZ_TowarNull_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_MZ_TowarNull_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_MZ_WartoscKorekty_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_MZ_WartoscKorekty_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_PW_DataMZ_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_PW_DataMZ_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_PW_DataRZ_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_PW_DataRZ_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_PW_DoklWartosc_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_PW_DoklWartosc_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_PW_DokumentIdDkMg_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_PW_DokumentIdDkMg_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_PW_DokumentSubtypDkMg_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_PW_DokumentSubtypDkMg_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_PW_FlagiIlosciowo_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_PW_FlagiIlosciowo_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_PW_FlagiPrzyjecie_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_PW_FlagiPrzyjecie_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_PW_FlagiRezerwacjaMZ_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_PW_FlagiRezerwacjaMZ_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_PW_FlagiZatw_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_PW_FlagiZatw_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_PW_Koryg_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_PW_Koryg_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_PW_MagazynyMZ_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_PW_MagazynyMZ_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_PW_MagazynyRZ_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_PW_MagazynyRZ_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_PW_PowiazaniaMZ_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_PW_PowiazaniaMZ_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_PW_PowiazaniaRZ_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_PW_PowiazaniaRZ_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_PW_TowaryMZ_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_PW_TowaryMZ_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_PW_TowaryRZ_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_PW_TowaryRZ_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_RZ_CommonKh_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_RZ_CommonKh_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_RZ_Ilosc_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_RZ_Ilosc_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_RZ_PowiazaniaDok_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_RZ_PowiazaniaDok_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_RZ_PowiazaniaPoz_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_RZ_PowiazaniaPoz_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_RZ_PowiazaniaPW_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_RZ_PowiazaniaPW_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_RZ_PowiazaniaWyst_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_RZ_PowiazaniaWyst_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_RZ_Wartosc_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_RZ_Wartosc_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_RZ_ZgodnyData_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_RZ_ZgodnyData_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_RZ_ZgodnyKh_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_RZ_ZgodnyKh_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_RZ_ZgodnyMagazyn_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_RZ_ZgodnyMagazyn_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_RZ_ZgodnyTowar_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_RZ_ZgodnyTowar_proc", resourceCulture);
            }
        }
        
        internal static string talsazo_repair_RZ_ZgodnyTyprz_proc {
            get {
                return ResourceManager.GetString("talsazo_repair_RZ_ZgodnyTyprz_proc", resourceCulture);
            }
        }
        
        internal static string Insert_Currency_proc {
            get {
                return ResourceManager.GetString("Insert_Currency_proc", resourceCulture);
            }
        }
        
        internal static string InsertDocumentDescriptionTypes_proc {
            get {
                return ResourceManager.GetString("InsertDocumentDescriptionTypes_proc", resourceCulture);
            }
        }
        
        internal static string InventoryDocumentCatalog_Delete_proc {
            get {
                return ResourceManager.GetString("InventoryDocumentCatalog_Delete_proc", resourceCulture);
            }
        }
        
        internal static string InventoryDocumentCatalog_Insert_proc {
            get {
                return ResourceManager.GetString("InventoryDocumentCatalog_Insert_proc", resourceCulture);
            }
        }
        
        internal static string InventoryDocumentCatalog_Update_proc {
            get {
                return ResourceManager.GetString("InventoryDocumentCatalog_Update_proc", resourceCulture);
            }
        }
        
        internal static string InventoryDocumentKind_Delete_proc {
            get {
                return ResourceManager.GetString("InventoryDocumentKind_Delete_proc", resourceCulture);
            }
        }
        
        internal static string InventoryJsonConverterPluginForRI_proc {
            get {
                return ResourceManager.GetString("InventoryJsonConverterPluginForRI_proc", resourceCulture);
            }
        }
        
        internal static string IsDocumentAsPeriodicSaleReport_proc {
            get {
                return ResourceManager.GetString("IsDocumentAsPeriodicSaleReport_proc", resourceCulture);
            }
        }
        
        internal static string JsonForeignOrderConverterPluginForRI_proc {
            get {
                return ResourceManager.GetString("JsonForeignOrderConverterPluginForRI_proc", resourceCulture);
            }
        }
        
        internal static string JsonInventoryConverterPluginForRI_proc {
            get {
                return ResourceManager.GetString("JsonInventoryConverterPluginForRI_proc", resourceCulture);
            }
        }
        
        internal static string JsonSaleConverterPluginForRI_proc {
            get {
                return ResourceManager.GetString("JsonSaleConverterPluginForRI_proc", resourceCulture);
            }
        }
        
        internal static string MarginService_Delete_proc {
            get {
                return ResourceManager.GetString("MarginService_Delete_proc", resourceCulture);
            }
        }
        
        internal static string MarginService_Insert_proc {
            get {
                return ResourceManager.GetString("MarginService_Insert_proc", resourceCulture);
            }
        }
        
        internal static string MarginService_Update_proc {
            get {
                return ResourceManager.GetString("MarginService_Update_proc", resourceCulture);
            }
        }
        
        internal static string MergeProductReservationsForDocument_proc {
            get {
                return ResourceManager.GetString("MergeProductReservationsForDocument_proc", resourceCulture);
            }
        }
        
        internal static string NewProductAsXML_proc {
            get {
                return ResourceManager.GetString("NewProductAsXML_proc", resourceCulture);
            }
        }
        
        internal static string NewSaleDocumentAsXML_proc {
            get {
                return ResourceManager.GetString("NewSaleDocumentAsXML_proc", resourceCulture);
            }
        }
        
        internal static string OrderDocument_Delete_proc {
            get {
                return ResourceManager.GetString("OrderDocument_Delete_proc", resourceCulture);
            }
        }
        
        internal static string OrderDocument_Insert_proc {
            get {
                return ResourceManager.GetString("OrderDocument_Insert_proc", resourceCulture);
            }
        }
        
        internal static string OrderDocument_Update_proc {
            get {
                return ResourceManager.GetString("OrderDocument_Update_proc", resourceCulture);
            }
        }
        
        internal static string OrderPosition_Delete_proc {
            get {
                return ResourceManager.GetString("OrderPosition_Delete_proc", resourceCulture);
            }
        }
        
        internal static string OrderPosition_Insert_proc {
            get {
                return ResourceManager.GetString("OrderPosition_Insert_proc", resourceCulture);
            }
        }
        
        internal static string OrderPosition_Update_proc {
            get {
                return ResourceManager.GetString("OrderPosition_Update_proc", resourceCulture);
            }
        }
        
        internal static string OrderPositionSetElement_Delete_proc {
            get {
                return ResourceManager.GetString("OrderPositionSetElement_Delete_proc", resourceCulture);
            }
        }
        
        internal static string OrderPositionSetElement_Insert_proc {
            get {
                return ResourceManager.GetString("OrderPositionSetElement_Insert_proc", resourceCulture);
            }
        }
        
        internal static string OrderPositionSetElement_Update_proc {
            get {
                return ResourceManager.GetString("OrderPositionSetElement_Update_proc", resourceCulture);
            }
        }
        
        internal static string OwnDocumentOrderKinds_Delete_proc {
            get {
                return ResourceManager.GetString("OwnDocumentOrderKinds_Delete_proc", resourceCulture);
            }
        }
        
        internal static string OwnOrderCatalog_Delete_proc {
            get {
                return ResourceManager.GetString("OwnOrderCatalog_Delete_proc", resourceCulture);
            }
        }
        
        internal static string OwnOrderCatalog_Insert_proc {
            get {
                return ResourceManager.GetString("OwnOrderCatalog_Insert_proc", resourceCulture);
            }
        }
        
        internal static string OwnOrderCatalog_Update_proc {
            get {
                return ResourceManager.GetString("OwnOrderCatalog_Update_proc", resourceCulture);
            }
        }
        
        internal static string PozycjaKosztWartoscKorekty_proc {
            get {
                return ResourceManager.GetString("PozycjaKosztWartoscKorekty_proc", resourceCulture);
            }
        }
        
        internal static string PriceListInsert_proc {
            get {
                return ResourceManager.GetString("PriceListInsert_proc", resourceCulture);
            }
        }
        
        internal static string ProductCatalog_Delete_proc {
            get {
                return ResourceManager.GetString("ProductCatalog_Delete_proc", resourceCulture);
            }
        }
        
        internal static string ProductCatalog_Insert_proc {
            get {
                return ResourceManager.GetString("ProductCatalog_Insert_proc", resourceCulture);
            }
        }
        
        internal static string ProductCatalog_Update_proc {
            get {
                return ResourceManager.GetString("ProductCatalog_Update_proc", resourceCulture);
            }
        }
        
        internal static string ProductElement_Delete_proc {
            get {
                return ResourceManager.GetString("ProductElement_Delete_proc", resourceCulture);
            }
        }
        
        internal static string ProductElement_Insert_proc {
            get {
                return ResourceManager.GetString("ProductElement_Insert_proc", resourceCulture);
            }
        }
        
        internal static string ProductElement_Update_proc {
            get {
                return ResourceManager.GetString("ProductElement_Update_proc", resourceCulture);
            }
        }
        
        internal static string ProductKind_Delete_proc {
            get {
                return ResourceManager.GetString("ProductKind_Delete_proc", resourceCulture);
            }
        }
        
        internal static string ProductSetWithoutPrice_Delete_proc {
            get {
                return ResourceManager.GetString("ProductSetWithoutPrice_Delete_proc", resourceCulture);
            }
        }
        
        internal static string ProductSetWithoutPrice_Insert_proc {
            get {
                return ResourceManager.GetString("ProductSetWithoutPrice_Insert_proc", resourceCulture);
            }
        }
        
        internal static string ProductSetWithoutPrice_Update_proc {
            get {
                return ResourceManager.GetString("ProductSetWithoutPrice_Update_proc", resourceCulture);
            }
        }
        
        internal static string ProductSetWithPrice_Delete_proc {
            get {
                return ResourceManager.GetString("ProductSetWithPrice_Delete_proc", resourceCulture);
            }
        }
        
        internal static string ProductSetWithPrice_Insert_proc {
            get {
                return ResourceManager.GetString("ProductSetWithPrice_Insert_proc", resourceCulture);
            }
        }
        
        internal static string ProductSetWithPrice_Update_proc {
            get {
                return ResourceManager.GetString("ProductSetWithPrice_Update_proc", resourceCulture);
            }
        }
        
        internal static string PurchaseCurrencyPrice_Delete_proc {
            get {
                return ResourceManager.GetString("PurchaseCurrencyPrice_Delete_proc", resourceCulture);
            }
        }
        
        internal static string PurchaseCurrencyPrice_Insert_proc {
            get {
                return ResourceManager.GetString("PurchaseCurrencyPrice_Insert_proc", resourceCulture);
            }
        }
        
        internal static string PurchaseCurrencyPrice_Update_proc {
            get {
                return ResourceManager.GetString("PurchaseCurrencyPrice_Update_proc", resourceCulture);
            }
        }
        
        internal static string PurchaseDocumentCatalog_Delete_proc {
            get {
                return ResourceManager.GetString("PurchaseDocumentCatalog_Delete_proc", resourceCulture);
            }
        }
        
        internal static string PurchaseDocumentCatalog_Insert_proc {
            get {
                return ResourceManager.GetString("PurchaseDocumentCatalog_Insert_proc", resourceCulture);
            }
        }
        
        internal static string PurchaseDocumentCatalog_Update_proc {
            get {
                return ResourceManager.GetString("PurchaseDocumentCatalog_Update_proc", resourceCulture);
            }
        }
        
        internal static string PurchaseDocumentKind_Delete_proc {
            get {
                return ResourceManager.GetString("PurchaseDocumentKind_Delete_proc", resourceCulture);
            }
        }
        
        internal static string PurchasePLNPrice_Delete_proc {
            get {
                return ResourceManager.GetString("PurchasePLNPrice_Delete_proc", resourceCulture);
            }
        }
        
        internal static string PurchasePLNPrice_Insert_proc {
            get {
                return ResourceManager.GetString("PurchasePLNPrice_Insert_proc", resourceCulture);
            }
        }
        
        internal static string PurchasePLNPrice_Update_proc {
            get {
                return ResourceManager.GetString("PurchasePLNPrice_Update_proc", resourceCulture);
            }
        }
        
        internal static string ReadProductAsXML_proc {
            get {
                return ResourceManager.GetString("ReadProductAsXML_proc", resourceCulture);
            }
        }
        
        internal static string ReadProductPreviewAsXML_proc {
            get {
                return ResourceManager.GetString("ReadProductPreviewAsXML_proc", resourceCulture);
            }
        }
        
        internal static string ReadProductRIAsXML_proc {
            get {
                return ResourceManager.GetString("ReadProductRIAsXML_proc", resourceCulture);
            }
        }
        
        internal static string ReadSaleDocumentAsXML_proc {
            get {
                return ResourceManager.GetString("ReadSaleDocumentAsXML_proc", resourceCulture);
            }
        }
        
        internal static string RecalculateForeignOrderDocument_proc {
            get {
                return ResourceManager.GetString("RecalculateForeignOrderDocument_proc", resourceCulture);
            }
        }
        
        internal static string RecalculateInventoryDocument_proc {
            get {
                return ResourceManager.GetString("RecalculateInventoryDocument_proc", resourceCulture);
            }
        }
        
        internal static string RecalculateInventoryReceiveDocument_proc {
            get {
                return ResourceManager.GetString("RecalculateInventoryReceiveDocument_proc", resourceCulture);
            }
        }
        
        internal static string RecalculatePeriodicSaleReport_proc {
            get {
                return ResourceManager.GetString("RecalculatePeriodicSaleReport_proc", resourceCulture);
            }
        }
        
        internal static string RecalculateSaleDocument_proc {
            get {
                return ResourceManager.GetString("RecalculateSaleDocument_proc", resourceCulture);
            }
        }
        
        internal static string RecalculateUpdatedForeignOrderDocument_proc {
            get {
                return ResourceManager.GetString("RecalculateUpdatedForeignOrderDocument_proc", resourceCulture);
            }
        }
    }
}
