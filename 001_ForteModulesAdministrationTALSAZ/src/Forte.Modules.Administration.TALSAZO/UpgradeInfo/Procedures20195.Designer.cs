namespace Forte.Modules.Administration.TALSAZO.UpgradeInfo {
    /// <summary>
    ///   Klasa zasobu wielojęzycznego sterowanego nazwami kluczy itp.
    /// </summary>
    // Wygenerowano automatycznie za pomocą narzędzia StronglyTypedResourceBuilder
    // klasa za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć składową, edytuj plik ResX, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str lub przebuduj swój projekt VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Procedures20195 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Procedures20195() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie klasy ResourceManager, używanej przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Forte.Modules.Administration.TALSAZO.UpgradeInfo.Procedures20195", typeof(Procedures20195).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania bieżącą właściwość CurrentUICulture wątku bieżącego dla wszystkich
        ///   przypadków przeszukiwania zasobów za pomocą tej silnie typizowanej klasy zasobów.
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
        
        internal static string CheckSaleDocumentConditions_proc {
            get {
                return ResourceManager.GetString("CheckSaleDocumentConditions_proc", resourceCulture);
            }
        }
        
        internal static string DeleteProductReservationForDocumentPosition_proc {
            get {
                return ResourceManager.GetString("DeleteProductReservationForDocumentPosition_proc", resourceCulture);
            }
        }
        
        internal static string DeleteTemporaryProductReservationsForDocument_proc {
            get {
                return ResourceManager.GetString("DeleteTemporaryProductReservationsForDocument_proc", resourceCulture);
            }
        }
        
        internal static string GenerateDocumentNumber_proc {
            get {
                return ResourceManager.GetString("GenerateDocumentNumber_proc", resourceCulture);
            }
        }
        
        internal static string GenerateReservationsToBuffer_proc {
            get {
                return ResourceManager.GetString("GenerateReservationsToBuffer_proc", resourceCulture);
            }
        }
        
        internal static string GetBasePrice_function {
            get {
                return ResourceManager.GetString("GetBasePrice_function", resourceCulture);
            }
        }
        
        internal static string GetDefaultPaymentForm_proc {
            get {
                return ResourceManager.GetString("GetDefaultPaymentForm_proc", resourceCulture);
            }
        }
        
        internal static string GetDefaultPaymentRegistry_proc {
            get {
                return ResourceManager.GetString("GetDefaultPaymentRegistry_proc", resourceCulture);
            }
        }
        
        internal static string hm_GenerujNumer_proc {
            get {
                return ResourceManager.GetString("hm_GenerujNumer_proc", resourceCulture);
            }
        }
        
        internal static string hm_GetNextNumberSupplyFIFO_function {
            get {
                return ResourceManager.GetString("hm_GetNextNumberSupplyFIFO_function", resourceCulture);
            }
        }
        
        internal static string hm_GetPrevNumberSupplyLIFO_function {
            get {
                return ResourceManager.GetString("hm_GetPrevNumberSupplyLIFO_function", resourceCulture);
            }
        }
        
        internal static string hm_GetSeriaNr_proc {
            get {
                return ResourceManager.GetString("hm_GetSeriaNr_proc", resourceCulture);
            }
        }
        
        internal static string hm_GetSeriaNrBuf_proc {
            get {
                return ResourceManager.GetString("hm_GetSeriaNrBuf_proc", resourceCulture);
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
        
        internal static string hm_IsZero_function {
            get {
                return ResourceManager.GetString("hm_IsZero_function", resourceCulture);
            }
        }
        
        internal static string PriceListContractor_uddt {
            get {
                return ResourceManager.GetString("PriceListContractor_uddt", resourceCulture);
            }
        }
        
        internal static string PriceListContractorKind_uddt {
            get {
                return ResourceManager.GetString("PriceListContractorKind_uddt", resourceCulture);
            }
        }
        
        internal static string PriceListInsert_proc {
            get {
                return ResourceManager.GetString("PriceListInsert_proc", resourceCulture);
            }
        }
        
        internal static string PriceListProduct_uddt {
            get {
                return ResourceManager.GetString("PriceListProduct_uddt", resourceCulture);
            }
        }
        
        internal static string PriceListProductPrice_uddt {
            get {
                return ResourceManager.GetString("PriceListProductPrice_uddt", resourceCulture);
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
        
        internal static string RecalculateUpdatedInventoryReceiveDocument_proc {
            get {
                return ResourceManager.GetString("RecalculateUpdatedInventoryReceiveDocument_proc", resourceCulture);
            }
        }
        
        internal static string RecalculateUpdatedInventoryReleaseDocument_proc {
            get {
                return ResourceManager.GetString("RecalculateUpdatedInventoryReleaseDocument_proc", resourceCulture);
            }
        }
        
        internal static string RecalculateUpdatedSaleDocument_proc {
            get {
                return ResourceManager.GetString("RecalculateUpdatedSaleDocument_proc", resourceCulture);
            }
        }
        
        internal static string ReservationListSupplies_uddt {
            get {
                return ResourceManager.GetString("ReservationListSupplies_uddt", resourceCulture);
            }
        }
        
        internal static string SaveForeignOrderDocumentHeader_proc {
            get {
                return ResourceManager.GetString("SaveForeignOrderDocumentHeader_proc", resourceCulture);
            }
        }
        
        internal static string SaveForeignOrderDocumentPositions_proc {
            get {
                return ResourceManager.GetString("SaveForeignOrderDocumentPositions_proc", resourceCulture);
            }
        }
        
        internal static string SaveForeignOrderXMLToTempTables_proc {
            get {
                return ResourceManager.GetString("SaveForeignOrderXMLToTempTables_proc", resourceCulture);
            }
        }
        
        internal static string SaveInventoryDocumentXMLToTempTables_proc {
            get {
                return ResourceManager.GetString("SaveInventoryDocumentXMLToTempTables_proc", resourceCulture);
            }
        }
        
        internal static string SaveInventoryReceiveDocumentHeader_proc {
            get {
                return ResourceManager.GetString("SaveInventoryReceiveDocumentHeader_proc", resourceCulture);
            }
        }
        
        internal static string SaveInventoryReceiveDocumentPositions_proc {
            get {
                return ResourceManager.GetString("SaveInventoryReceiveDocumentPositions_proc", resourceCulture);
            }
        }
        
        internal static string SaveSaleDocumentHeader_proc {
            get {
                return ResourceManager.GetString("SaveSaleDocumentHeader_proc", resourceCulture);
            }
        }
        
        internal static string SaveSaleDocumentPositions_proc {
            get {
                return ResourceManager.GetString("SaveSaleDocumentPositions_proc", resourceCulture);
            }
        }
        
        internal static string SerializedForeignOrderDocumentAdditionalFieldsSave_proc {
            get {
                return ResourceManager.GetString("SerializedForeignOrderDocumentAdditionalFieldsSave_proc", resourceCulture);
            }
        }
        
        internal static string SerializedForeignOrderDocumentSalePositionAdditionalFieldsSave_proc {
            get {
                return ResourceManager.GetString("SerializedForeignOrderDocumentSalePositionAdditionalFieldsSave_proc", resourceCulture);
            }
        }
        
        internal static string SerializedInventoryDocumentAdditionalFieldsSave_proc {
            get {
                return ResourceManager.GetString("SerializedInventoryDocumentAdditionalFieldsSave_proc", resourceCulture);
            }
        }
        
        internal static string SerializedInventoryDocumentPositionAdditionalFieldsSave_proc {
            get {
                return ResourceManager.GetString("SerializedInventoryDocumentPositionAdditionalFieldsSave_proc", resourceCulture);
            }
        }
        
        internal static string SerializedSaleDocumentAdditionalFieldsSave_proc {
            get {
                return ResourceManager.GetString("SerializedSaleDocumentAdditionalFieldsSave_proc", resourceCulture);
            }
        }
        
        internal static string SerializedSaleDocumentSalePositionAdditionalFieldsSave_proc {
            get {
                return ResourceManager.GetString("SerializedSaleDocumentSalePositionAdditionalFieldsSave_proc", resourceCulture);
            }
        }
        
        internal static string SetFlag_function {
            get {
                return ResourceManager.GetString("SetFlag_function", resourceCulture);
            }
        }
        
        internal static string UpdateContractorAndIssueDateForPermanentReservationsForDocument_proc {
            get {
                return ResourceManager.GetString("UpdateContractorAndIssueDateForPermanentReservationsForDocument_proc", resourceCulture);
            }
        }
        
        internal static string UpdateContractorForProductReservationsForDocument_proc {
            get {
                return ResourceManager.GetString("UpdateContractorForProductReservationsForDocument_proc", resourceCulture);
            }
        }
        
        internal static string UpdateForeignOrderDocumentHeader_proc {
            get {
                return ResourceManager.GetString("UpdateForeignOrderDocumentHeader_proc", resourceCulture);
            }
        }
        
        internal static string UpdateForeignOrderDocumentPositions_proc {
            get {
                return ResourceManager.GetString("UpdateForeignOrderDocumentPositions_proc", resourceCulture);
            }
        }
        
        internal static string UpdateInventoryReceiveDocumentHeader_proc {
            get {
                return ResourceManager.GetString("UpdateInventoryReceiveDocumentHeader_proc", resourceCulture);
            }
        }
        
        internal static string UpdateInventoryReceiveDocumentPositions_proc {
            get {
                return ResourceManager.GetString("UpdateInventoryReceiveDocumentPositions_proc", resourceCulture);
            }
        }
        
        internal static string UpdateInventoryReleaseDocumentHeader_proc {
            get {
                return ResourceManager.GetString("UpdateInventoryReleaseDocumentHeader_proc", resourceCulture);
            }
        }
        
        internal static string UpdateIssueDateForProductReservationsForDocument_proc {
            get {
                return ResourceManager.GetString("UpdateIssueDateForProductReservationsForDocument_proc", resourceCulture);
            }
        }
        
        internal static string UpdateSaleDocumentHeader_proc {
            get {
                return ResourceManager.GetString("UpdateSaleDocumentHeader_proc", resourceCulture);
            }
        }
        
        internal static string UpdateSaleDocumentPositions_proc {
            get {
                return ResourceManager.GetString("UpdateSaleDocumentPositions_proc", resourceCulture);
            }
        }
    }
}
