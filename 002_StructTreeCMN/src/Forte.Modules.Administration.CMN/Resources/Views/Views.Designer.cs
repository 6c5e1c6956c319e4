namespace Forte.Modules.Administration.CMN.Resources.Views {
    using System;
    
    
    /// <summary>
    ///   Klasa zasobów o silnie określonym typie do wyszukiwania zlokalizowanych ciągów itp.
    ///   Jest to klasa wygenerowana automatycznie przez klasę StronglyTypedResourceBuilder
    ///   za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Views {
        
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Views() {}

        /// <summary>
        ///   Zwraca buforowane wystąpienie ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Forte.Modules.Administration.CMN.Resources.Views.Views", typeof(Views).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Przesłania właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków przeszukiwania zasobu za pomocą tej klasy zasobu wyszukiwania.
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
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string AddressesForCloud_view {
            get {
                return ResourceManager.GetString("AddressesForCloud_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string AnonymizationListView_view {
            get {
                return ResourceManager.GetString("AnonymizationListView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string ConnectionContext_view {
            get {
                return ResourceManager.GetString("ConnectionContext_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string ContractorsForCloud_view {
            get {
                return ResourceManager.GetString("ContractorsForCloud_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string ContractorShortView_view {
            get {
                return ResourceManager.GetString("ContractorShortView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string ContractorsPositions_view {
            get {
                return ResourceManager.GetString("ContractorsPositions_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string DictionaryElementsView_view {
            get {
                return ResourceManager.GetString("DictionaryElementsView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string EmployeeShortView_view {
            get {
                return ResourceManager.GetString("EmployeeShortView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string GukNames_view {
            get {
                return ResourceManager.GetString("GukNames_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string GukView_view {
            get {
                return ResourceManager.GetString("GukView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string NewContactPersonsCardIndexView_view {
            get {
                return ResourceManager.GetString("NewContactPersonsCardIndexView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string NewContactPersonsCardIndexViewWithoutGUK_view {
            get {
                return ResourceManager.GetString("NewContactPersonsCardIndexViewWithoutGUK_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string UserOperationsHistoryCardIndexView_view {
            get {
                return ResourceManager.GetString("UserOperationsHistoryCardIndexView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string VatPayerChecksCardIndexView_view {
            get {
                return ResourceManager.GetString("VatPayerChecksCardIndexView_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string WhiteListChecksCardIndexView_view {
            get {
                return ResourceManager.GetString("WhiteListChecksCardIndexView_view", resourceCulture);
            }
        }
    }
}
