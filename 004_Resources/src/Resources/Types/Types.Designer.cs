namespace Forte.Modules.Administration.FKF.Resources.Types {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Types {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Types() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Forte.Modules.Administration.FKF.Resources.Types.Types", typeof(Types).Assembly);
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
        
        internal static string AccountingRecordsViewParametersType_uddt {
            get {
                return ResourceManager.GetString("AccountingRecordsViewParametersType_uddt", resourceCulture);
            }
        }
        
        internal static string AccountingTurnoversViewParametersType_uddt {
            get {
                return ResourceManager.GetString("AccountingTurnoversViewParametersType_uddt", resourceCulture);
            }
        }
        
        internal static string AccountsMarkersViewParametersType_uddt {
            get {
                return ResourceManager.GetString("AccountsMarkersViewParametersType_uddt", resourceCulture);
            }
        }
        
        internal static string tABC_uddt {
            get {
                return ResourceManager.GetString("tABC_uddt", resourceCulture);
            }
        }
        
        internal static string tAccountsTable_uddt {
            get {
                return ResourceManager.GetString("tAccountsTable_uddt", resourceCulture);
            }
        }
        
        internal static string tAnalTyp_uddt {
            get {
                return ResourceManager.GetString("tAnalTyp_uddt", resourceCulture);
            }
        }
        
        internal static string tBazaTyp_uddt {
            get {
                return ResourceManager.GetString("tBazaTyp_uddt", resourceCulture);
            }
        }
        
        internal static string tBoolean_uddt {
            get {
                return ResourceManager.GetString("tBoolean_uddt", resourceCulture);
            }
        }
        
        internal static string tBStrona_uddt {
            get {
                return ResourceManager.GetString("tBStrona_uddt", resourceCulture);
            }
        }
        
        internal static string tCorrectingInvoiceHistoryTable_uddt {
            get {
                return ResourceManager.GetString("tCorrectingInvoiceHistoryTable_uddt", resourceCulture);
            }
        }
        
        internal static string tData_uddt {
            get {
                return ResourceManager.GetString("tData_uddt", resourceCulture);
            }
        }
        
        internal static string tDataCzas_uddt {
            get {
                return ResourceManager.GetString("tDataCzas_uddt", resourceCulture);
            }
        }
        
        internal static string tDokNumer_uddt {
            get {
                return ResourceManager.GetString("tDokNumer_uddt", resourceCulture);
            }
        }
        
        internal static string tDokSkrot_uddt {
            get {
                return ResourceManager.GetString("tDokSkrot_uddt", resourceCulture);
            }
        }
        
        internal static string tDokSymbol_uddt {
            get {
                return ResourceManager.GetString("tDokSymbol_uddt", resourceCulture);
            }
        }
        
        internal static string tGeneracja_uddt {
            get {
                return ResourceManager.GetString("tGeneracja_uddt", resourceCulture);
            }
        }
        
        internal static string tGUID_uddt {
            get {
                return ResourceManager.GetString("tGUID_uddt", resourceCulture);
            }
        }
        
        internal static string tHaslo_uddt {
            get {
                return ResourceManager.GetString("tHaslo_uddt", resourceCulture);
            }
        }
        
        internal static string tID_uddt {
            get {
                return ResourceManager.GetString("tID_uddt", resourceCulture);
            }
        }
        
        internal static string tIDStr_uddt {
            get {
                return ResourceManager.GetString("tIDStr_uddt", resourceCulture);
            }
        }
        
        internal static string tImie_uddt {
            get {
                return ResourceManager.GetString("tImie_uddt", resourceCulture);
            }
        }
        
        internal static string tImieNazwisko_uddt {
            get {
                return ResourceManager.GetString("tImieNazwisko_uddt", resourceCulture);
            }
        }
        
        internal static string tJpkV7AttributesTable_uddt {
            get {
                return ResourceManager.GetString("tJpkV7AttributesTable_uddt", resourceCulture);
            }
        }
        
        internal static string tKod_uddt {
            get {
                return ResourceManager.GetString("tKod_uddt", resourceCulture);
            }
        }
        
        internal static string tKodPocz_uddt {
            get {
                return ResourceManager.GetString("tKodPocz_uddt", resourceCulture);
            }
        }
        
        internal static string tKontoSpecTyp_uddt {
            get {
                return ResourceManager.GetString("tKontoSpecTyp_uddt", resourceCulture);
            }
        }
        
        internal static string tKontoTyp_uddt {
            get {
                return ResourceManager.GetString("tKontoTyp_uddt", resourceCulture);
            }
        }
        
        internal static string tKontraktNumer_uddt {
            get {
                return ResourceManager.GetString("tKontraktNumer_uddt", resourceCulture);
            }
        }
        
        internal static string tKraj_uddt {
            get {
                return ResourceManager.GetString("tKraj_uddt", resourceCulture);
            }
        }
        
        internal static string tKurs_uddt {
            get {
                return ResourceManager.GetString("tKurs_uddt", resourceCulture);
            }
        }
        
        internal static string tKwota_uddt {
            get {
                return ResourceManager.GetString("tKwota_uddt", resourceCulture);
            }
        }
        
        internal static string tMiejscowosc_uddt {
            get {
                return ResourceManager.GetString("tMiejscowosc_uddt", resourceCulture);
            }
        }
        
        internal static string tNazwa_uddt {
            get {
                return ResourceManager.GetString("tNazwa_uddt", resourceCulture);
            }
        }
        
        internal static string tNazwaFirmy_uddt {
            get {
                return ResourceManager.GetString("tNazwaFirmy_uddt", resourceCulture);
            }
        }
        
        internal static string tNazwaProfilu_uddt {
            get {
                return ResourceManager.GetString("tNazwaProfilu_uddt", resourceCulture);
            }
        }
        
        internal static string tNazwisko_uddt {
            get {
                return ResourceManager.GetString("tNazwisko_uddt", resourceCulture);
            }
        }
        
        internal static string tNIP_uddt {
            get {
                return ResourceManager.GetString("tNIP_uddt", resourceCulture);
            }
        }
        
        internal static string tNrDomu_uddt {
            get {
                return ResourceManager.GetString("tNrDomu_uddt", resourceCulture);
            }
        }
        
        internal static string tNrMieszk_uddt {
            get {
                return ResourceManager.GetString("tNrMieszk_uddt", resourceCulture);
            }
        }
        
        internal static string tNumerDokumentu_uddt {
            get {
                return ResourceManager.GetString("tNumerDokumentu_uddt", resourceCulture);
            }
        }
        
        internal static string tNumerKsef_uddt {
            get {
                return ResourceManager.GetString("tNumerKsef_uddt", resourceCulture);
            }
        }
        
        internal static string tOpisZapisu_uddt {
            get {
                return ResourceManager.GetString("tOpisZapisu_uddt", resourceCulture);
            }
        }
        
        internal static string tPESEL_uddt {
            get {
                return ResourceManager.GetString("tPESEL_uddt", resourceCulture);
            }
        }
        
        internal static string tPoziom_uddt {
            get {
                return ResourceManager.GetString("tPoziom_uddt", resourceCulture);
            }
        }
        
        internal static string tREGON_uddt {
            get {
                return ResourceManager.GetString("tREGON_uddt", resourceCulture);
            }
        }
        
        internal static string tRejestrOczek_uddt {
            get {
                return ResourceManager.GetString("tRejestrOczek_uddt", resourceCulture);
            }
        }
        
        internal static string tRejon_uddt {
            get {
                return ResourceManager.GetString("tRejon_uddt", resourceCulture);
            }
        }
        
        internal static string tRight_uddt {
            get {
                return ResourceManager.GetString("tRight_uddt", resourceCulture);
            }
        }
        
        internal static string tRodzajCechy_uddt {
            get {
                return ResourceManager.GetString("tRodzajCechy_uddt", resourceCulture);
            }
        }
        
        internal static string tRodzajRachunku_uddt {
            get {
                return ResourceManager.GetString("tRodzajRachunku_uddt", resourceCulture);
            }
        }
        
        internal static string tRodzajRozrachunku_uddt {
            get {
                return ResourceManager.GetString("tRodzajRozrachunku_uddt", resourceCulture);
            }
        }
        
        internal static string tRokID_NULL_uddt {
            get {
                return ResourceManager.GetString("tRokID_NULL_uddt", resourceCulture);
            }
        }
        
        internal static string tRokID_uddt {
            get {
                return ResourceManager.GetString("tRokID_uddt", resourceCulture);
            }
        }
        
        internal static string tRokStr_uddt {
            get {
                return ResourceManager.GetString("tRokStr_uddt", resourceCulture);
            }
        }
        
        internal static string tsID_uddt {
            get {
                return ResourceManager.GetString("tsID_uddt", resourceCulture);
            }
        }
        
        internal static string tSQL_uddt {
            get {
                return ResourceManager.GetString("tSQL_uddt", resourceCulture);
            }
        }
        
        internal static string tString_uddt {
            get {
                return ResourceManager.GetString("tString_uddt", resourceCulture);
            }
        }
        
        internal static string tStrona_uddt {
            get {
                return ResourceManager.GetString("tStrona_uddt", resourceCulture);
            }
        }
        
        internal static string tSygnatura_uddt {
            get {
                return ResourceManager.GetString("tSygnatura_uddt", resourceCulture);
            }
        }
        
        internal static string tSymbolRachunku_uddt {
            get {
                return ResourceManager.GetString("tSymbolRachunku_uddt", resourceCulture);
            }
        }
        
        internal static string tSyntetyka_uddt {
            get {
                return ResourceManager.GetString("tSyntetyka_uddt", resourceCulture);
            }
        }
        
        internal static string tTelefax_uddt {
            get {
                return ResourceManager.GetString("tTelefax_uddt", resourceCulture);
            }
        }
        
        internal static string tTelefon_uddt {
            get {
                return ResourceManager.GetString("tTelefon_uddt", resourceCulture);
            }
        }
        
        internal static string tTelex_uddt {
            get {
                return ResourceManager.GetString("tTelex_uddt", resourceCulture);
            }
        }
        
        internal static string tTrescDokumentu_uddt {
            get {
                return ResourceManager.GetString("tTrescDokumentu_uddt", resourceCulture);
            }
        }
        
        internal static string tTypDokumentu_uddt {
            get {
                return ResourceManager.GetString("tTypDokumentu_uddt", resourceCulture);
            }
        }
        
        internal static string tTypKurs_uddt {
            get {
                return ResourceManager.GetString("tTypKurs_uddt", resourceCulture);
            }
        }
        
        internal static string tTypRejestru_uddt {
            get {
                return ResourceManager.GetString("tTypRejestru_uddt", resourceCulture);
            }
        }
        
        internal static string tTypRejZakupu_uddt {
            get {
                return ResourceManager.GetString("tTypRejZakupu_uddt", resourceCulture);
            }
        }
        
        internal static string tTypStawki_uddt {
            get {
                return ResourceManager.GetString("tTypStawki_uddt", resourceCulture);
            }
        }
        
        internal static string tTypUkladu_uddt {
            get {
                return ResourceManager.GetString("tTypUkladu_uddt", resourceCulture);
            }
        }
        
        internal static string tTypWzorca_uddt {
            get {
                return ResourceManager.GetString("tTypWzorca_uddt", resourceCulture);
            }
        }
        
        internal static string tUDokNazwa_uddt {
            get {
                return ResourceManager.GetString("tUDokNazwa_uddt", resourceCulture);
            }
        }
        
        internal static string tUlica_uddt {
            get {
                return ResourceManager.GetString("tUlica_uddt", resourceCulture);
            }
        }
        
        internal static string tUniqueDokumentSet_uddt {
            get {
                return ResourceManager.GetString("tUniqueDokumentSet_uddt", resourceCulture);
            }
        }
        
        internal static string tUniqueIdSet_uddt {
            get {
                return ResourceManager.GetString("tUniqueIdSet_uddt", resourceCulture);
            }
        }
        
        internal static string tUzytkownik_uddt {
            get {
                return ResourceManager.GetString("tUzytkownik_uddt", resourceCulture);
            }
        }
        
        internal static string tWaluta_uddt {
            get {
                return ResourceManager.GetString("tWaluta_uddt", resourceCulture);
            }
        }
        
        internal static string tWStu_uddt {
            get {
                return ResourceManager.GetString("tWStu_uddt", resourceCulture);
            }
        }
        
        internal static string tWzorzecDokumentu_uddt {
            get {
                return ResourceManager.GetString("tWzorzecDokumentu_uddt", resourceCulture);
            }
        }
        
        internal static string tZapisRownolegly_uddt {
            get {
                return ResourceManager.GetString("tZapisRownolegly_uddt", resourceCulture);
            }
        }
        
        internal static string tZapisRozbicieKP_uddt {
            get {
                return ResourceManager.GetString("tZapisRozbicieKP_uddt", resourceCulture);
            }
        }
        
        internal static string tZrodlo_uddt {
            get {
                return ResourceManager.GetString("tZrodlo_uddt", resourceCulture);
            }
        }
        
        internal static string tZrodloStr_uddt {
            get {
                return ResourceManager.GetString("tZrodloStr_uddt", resourceCulture);
            }
        }
        
        internal static string UuidListType_uddt {
            get {
                return ResourceManager.GetString("UuidListType_uddt", resourceCulture);
            }
        }
    }
}
