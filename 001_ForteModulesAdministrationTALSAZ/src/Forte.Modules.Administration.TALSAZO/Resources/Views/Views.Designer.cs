namespace Forte.Modules.Administration.TALSAZO.Resources.Views {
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
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Views {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Performance", "CA1811:Avoid uncalled private code", Justification="Klasa właściwości została odgadnięta na podstawie pliku zasobów; zmienianie nazwy członka w języku, którego używa program VisualStudio, unieważni tę klasę jawnych ciągów z uwagi na to, że jest to właściwość wygenerowana i skompilowana przez system")]
        internal Views() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Forte.Modules.Administration.TALSAZO.Resources.Views.Views", typeof(Views).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania bieżącą właściwość CurrentUICulture wątku bieżącego, dla wszystkich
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
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string AccountingScheme_view {
            get {
                return ResourceManager.GetString("AccountingScheme_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string AdditionalFields_view {
            get {
                return ResourceManager.GetString("AdditionalFields_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string AppUserDepartments_view {
            get {
                return ResourceManager.GetString("AppUserDepartments_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string AppUserWarehouses_view {
            get {
                return ResourceManager.GetString("AppUserWarehouses_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string BankAccounts_view {
            get {
                return ResourceManager.GetString("BankAccounts_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string BasePrices_view {
            get {
                return ResourceManager.GetString("BasePrices_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string CardIndexVisibility_view {
            get {
                return ResourceManager.GetString("CardIndexVisibility_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string City_view {
            get {
                return ResourceManager.GetString("City_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string ContractorCatalog_view {
            get {
                return ResourceManager.GetString("ContractorCatalog_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string ContractorDiscounts_view {
            get {
                return ResourceManager.GetString("ContractorDiscounts_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string ContractorLiabilitiesAndReceivables_view {
            get {
                return ResourceManager.GetString("ContractorLiabilitiesAndReceivables_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string ContractorPostOfficeAddresses_view {
            get {
                return ResourceManager.GetString("ContractorPostOfficeAddresses_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string ContractorsShortView_view {
            get {
                return ResourceManager.GetString("ContractorsShortView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string Currency_view {
            get {
                return ResourceManager.GetString("Currency_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string CurrencyPriceParameter_view {
            get {
                return ResourceManager.GetString("CurrencyPriceParameter_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string CurrencyRate_view {
            get {
                return ResourceManager.GetString("CurrencyRate_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string dbo_DocumentContractorAddressInfos_view {
            get {
                return ResourceManager.GetString("dbo_DocumentContractorAddressInfos_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string dbo_DocumentContractorInfos_view {
            get {
                return ResourceManager.GetString("dbo_DocumentContractorInfos_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string dbo_DocumentProductInfos_view {
            get {
                return ResourceManager.GetString("dbo_DocumentProductInfos_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string dbo_DocumentReservationSettlements_view {
            get {
                return ResourceManager.GetString("dbo_DocumentReservationSettlements_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string dbo_ForeignOrderPositions_view {
            get {
                return ResourceManager.GetString("dbo_ForeignOrderPositions_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string dbo_ForeignOrderPositionSettlementsView_view {
            get {
                return ResourceManager.GetString("dbo_ForeignOrderPositionSettlementsView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string dbo_ForeignOrders_view {
            get {
                return ResourceManager.GetString("dbo_ForeignOrders_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string dbo_InventoryDocuments_view {
            get {
                return ResourceManager.GetString("dbo_InventoryDocuments_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string dbo_InventoryPositions_view {
            get {
                return ResourceManager.GetString("dbo_InventoryPositions_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string dbo_SaleDocuments_view {
            get {
                return ResourceManager.GetString("dbo_SaleDocuments_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string dbo_SalePositions_view {
            get {
                return ResourceManager.GetString("dbo_SalePositions_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string dbo_SalePositionSettlementsView_view {
            get {
                return ResourceManager.GetString("dbo_SalePositionSettlementsView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string dbo_WarehouseDeliveries_view {
            get {
                return ResourceManager.GetString("dbo_WarehouseDeliveries_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string dbo_WarehouseSettlements_view {
            get {
                return ResourceManager.GetString("dbo_WarehouseSettlements_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string DepartmentInventoryView_view {
            get {
                return ResourceManager.GetString("DepartmentInventoryView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string DepartmentRegistryView_view {
            get {
                return ResourceManager.GetString("DepartmentRegistryView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string DepartmentView_view {
            get {
                return ResourceManager.GetString("DepartmentView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string DocumentsTypesDescriptionsView_view {
            get {
                return ResourceManager.GetString("DocumentsTypesDescriptionsView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string DocumentTypePermission_view {
            get {
                return ResourceManager.GetString("DocumentTypePermission_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string FkIntegrationSettingsView_view {
            get {
                return ResourceManager.GetString("FkIntegrationSettingsView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string ForeginOrderDocumentsKindsView_view {
            get {
                return ResourceManager.GetString("ForeginOrderDocumentsKindsView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string ForeignOrderCatalogs_view {
            get {
                return ResourceManager.GetString("ForeignOrderCatalogs_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string ForeignOrderKinds_view {
            get {
                return ResourceManager.GetString("ForeignOrderKinds_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string IncorrectlyMigratedDocumentsCardIndexView_view {
            get {
                return ResourceManager.GetString("IncorrectlyMigratedDocumentsCardIndexView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string IntrastatCardIndexView_view {
            get {
                return ResourceManager.GetString("IntrastatCardIndexView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string InventoryDocumentCatalogs_view {
            get {
                return ResourceManager.GetString("InventoryDocumentCatalogs_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string InventoryDocumentKinds_view {
            get {
                return ResourceManager.GetString("InventoryDocumentKinds_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string InventoryDocumentsKindsView_view {
            get {
                return ResourceManager.GetString("InventoryDocumentsKindsView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string InventoryState_view {
            get {
                return ResourceManager.GetString("InventoryState_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string InventoryStateElement_view {
            get {
                return ResourceManager.GetString("InventoryStateElement_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string InventoryView_view {
            get {
                return ResourceManager.GetString("InventoryView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string Notices_view {
            get {
                return ResourceManager.GetString("Notices_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string OrderDocuments_view {
            get {
                return ResourceManager.GetString("OrderDocuments_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string OrderDocumentsByKinds_view {
            get {
                return ResourceManager.GetString("OrderDocumentsByKinds_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string OrderPositionProducts_view {
            get {
                return ResourceManager.GetString("OrderPositionProducts_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string OrderPositions_view {
            get {
                return ResourceManager.GetString("OrderPositions_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string OrderPositionSetElements_view {
            get {
                return ResourceManager.GetString("OrderPositionSetElements_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string OrderStatus_view {
            get {
                return ResourceManager.GetString("OrderStatus_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string OwnDocumentOrderKinds_view {
            get {
                return ResourceManager.GetString("OwnDocumentOrderKinds_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string OwnOrderCatalogs_view {
            get {
                return ResourceManager.GetString("OwnOrderCatalogs_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string OwnOrderKinds_view {
            get {
                return ResourceManager.GetString("OwnOrderKinds_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string PaymentForm_view {
            get {
                return ResourceManager.GetString("PaymentForm_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string PeriodicSaleReportsCardIndexView_view {
            get {
                return ResourceManager.GetString("PeriodicSaleReportsCardIndexView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string Price_view {
            get {
                return ResourceManager.GetString("Price_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string PriceListContractorKinds_view {
            get {
                return ResourceManager.GetString("PriceListContractorKinds_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string PriceListContractors_view {
            get {
                return ResourceManager.GetString("PriceListContractors_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string PriceListProductKindPrices_view {
            get {
                return ResourceManager.GetString("PriceListProductKindPrices_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string PriceListProductKinds_view {
            get {
                return ResourceManager.GetString("PriceListProductKinds_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string PriceListProductPrices_view {
            get {
                return ResourceManager.GetString("PriceListProductPrices_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string PriceListProducts_view {
            get {
                return ResourceManager.GetString("PriceListProducts_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string PriceLists_view {
            get {
                return ResourceManager.GetString("PriceLists_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string PriceListUseInfos_view {
            get {
                return ResourceManager.GetString("PriceListUseInfos_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string ProductCatalog_view {
            get {
                return ResourceManager.GetString("ProductCatalog_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string ProductElements_view {
            get {
                return ResourceManager.GetString("ProductElements_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string ProductKind_view {
            get {
                return ResourceManager.GetString("ProductKind_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string ProductPricingInfos_view {
            get {
                return ResourceManager.GetString("ProductPricingInfos_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string Products_view {
            get {
                return ResourceManager.GetString("Products_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string ProductShortInfo_view {
            get {
                return ResourceManager.GetString("ProductShortInfo_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string ProductsShortView_view {
            get {
                return ResourceManager.GetString("ProductsShortView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string ProductTypeInfo_view {
            get {
                return ResourceManager.GetString("ProductTypeInfo_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string ProgramConfigurations_view {
            get {
                return ResourceManager.GetString("ProgramConfigurations_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string PurchaseDocumentCatalogs_view {
            get {
                return ResourceManager.GetString("PurchaseDocumentCatalogs_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string PurchaseDocumentKinds_view {
            get {
                return ResourceManager.GetString("PurchaseDocumentKinds_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string PWFConfig_view {
            get {
                return ResourceManager.GetString("PWFConfig_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string PWFTask_view {
            get {
                return ResourceManager.GetString("PWFTask_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string Registry_view {
            get {
                return ResourceManager.GetString("Registry_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string Reservation_view {
            get {
                return ResourceManager.GetString("Reservation_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string ReservationPosition_view {
            get {
                return ResourceManager.GetString("ReservationPosition_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string SaleDocumentCatalogs_view {
            get {
                return ResourceManager.GetString("SaleDocumentCatalogs_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string SaleDocumentKinds_view {
            get {
                return ResourceManager.GetString("SaleDocumentKinds_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string SaleDocuments_view {
            get {
                return ResourceManager.GetString("SaleDocuments_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string SaleDocumentsKindsView_view {
            get {
                return ResourceManager.GetString("SaleDocumentsKindsView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string SalePositions_view {
            get {
                return ResourceManager.GetString("SalePositions_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string SaleVatRegister_view {
            get {
                return ResourceManager.GetString("SaleVatRegister_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string SDFile_view {
            get {
                return ResourceManager.GetString("SDFile_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string SDFileContent_view {
            get {
                return ResourceManager.GetString("SDFileContent_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string SellingPrices_view {
            get {
                return ResourceManager.GetString("SellingPrices_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string SellingPriceTypes_view {
            get {
                return ResourceManager.GetString("SellingPriceTypes_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string UR_view {
            get {
                return ResourceManager.GetString("UR_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string UserDepartmentView_view {
            get {
                return ResourceManager.GetString("UserDepartmentView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string UserInventoryView_view {
            get {
                return ResourceManager.GetString("UserInventoryView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string UserLoginWithNames_view {
            get {
                return ResourceManager.GetString("UserLoginWithNames_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string UserRegistryView_view {
            get {
                return ResourceManager.GetString("UserRegistryView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string VatRate_view {
            get {
                return ResourceManager.GetString("VatRate_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string WaybillsCardIndexView_view {
            get {
                return ResourceManager.GetString("WaybillsCardIndexView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string WorkParameters_view {
            get {
                return ResourceManager.GetString("WorkParameters_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowane ciągi, wyszukując zlokalizowany ciąg podobny do (Name).
        /// </summary>
        internal static string WR_view {
            get {
                return ResourceManager.GetString("WR_view", resourceCulture);
            }
        }
    }
}
