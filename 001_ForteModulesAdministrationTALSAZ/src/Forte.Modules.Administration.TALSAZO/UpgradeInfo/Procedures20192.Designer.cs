namespace Forte.Modules.Administration.TALSAZO.UpgradeInfo {
    /// <summary>
    ///   Klasa zasobu wielojęzycznego sterowanego nazwami kluczy itp.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Procedures20192 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Procedures20192() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie klasy ResourceManager, używanej przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Forte.Modules.Administration.TALSAZO.UpgradeInfo.Procedures20192", typeof(Procedures20192).Assembly);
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
        
        internal static string Catalog_Delete_proc {
            get {
                return ResourceManager.GetString("Catalog_Delete_proc", resourceCulture);
            }
        }
        
        internal static string Catalog_Insert_proc {
            get {
                return ResourceManager.GetString("Catalog_Insert_proc", resourceCulture);
            }
        }
        
        internal static string Catalog_Update_proc {
            get {
                return ResourceManager.GetString("Catalog_Update_proc", resourceCulture);
            }
        }
        
        internal static string DirectoriesDelete_proc {
            get {
                return ResourceManager.GetString("DirectoriesDelete_proc", resourceCulture);
            }
        }
        
        internal static string DirectoriesInsert_proc {
            get {
                return ResourceManager.GetString("DirectoriesInsert_proc", resourceCulture);
            }
        }
        
        internal static string ForeignOrderCatalog_Delete_proc {
            get {
                return ResourceManager.GetString("ForeignOrderCatalog_Delete_proc", resourceCulture);
            }
        }
        
        internal static string ForeignOrderCatalog_Insert_proc {
            get {
                return ResourceManager.GetString("ForeignOrderCatalog_Insert_proc", resourceCulture);
            }
        }
        
        internal static string ForeignOrderCatalog_Update_proc {
            get {
                return ResourceManager.GetString("ForeignOrderCatalog_Update_proc", resourceCulture);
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
        
        internal static string SaleDocumentCatalog_Delete_proc {
            get {
                return ResourceManager.GetString("SaleDocumentCatalog_Delete_proc", resourceCulture);
            }
        }
        
        internal static string SaleDocumentCatalog_Insert_proc {
            get {
                return ResourceManager.GetString("SaleDocumentCatalog_Insert_proc", resourceCulture);
            }
        }
        
        internal static string SaleDocumentCatalog_Update_proc {
            get {
                return ResourceManager.GetString("SaleDocumentCatalog_Update_proc", resourceCulture);
            }
        }
    }
}
