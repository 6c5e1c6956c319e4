namespace Forte.Modules.Administration.CMN.Resources.Upgrade {
    using System;
    
    
    /// <summary>
    ///   Klasa zasobów o silnie określonym typie do wyszukiwania zlokalizowanych ciągów itp.
    ///   Jest to klasa wygenerowana automatycznie przez klasę StronglyTypedResourceBuilder
    ///   za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Upgrade {
        
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Upgrade() {}

        /// <summary>
        ///   Zwraca buforowane wystąpienie ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Forte.Modules.Administration.CMN.Resources.Upgrade.Upgrade", typeof(Upgrade).Assembly);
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
        internal static string Upgrade_2017_2018 {
            get {
                return ResourceManager.GetString("Upgrade_2017_2018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_2018_2018A {
            get {
                return ResourceManager.GetString("Upgrade_2018_2018A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_20181A_2019 {
            get {
                return ResourceManager.GetString("Upgrade_20181A_2019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_2018A_20181 {
            get {
                return ResourceManager.GetString("Upgrade_2018A_20181", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_2019_2019A {
            get {
                return ResourceManager.GetString("Upgrade_2019_2019A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_20191_20191D {
            get {
                return ResourceManager.GetString("Upgrade_20191_20191D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_20191D_20192 {
            get {
                return ResourceManager.GetString("Upgrade_20191D_20192", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_20192_2020 {
            get {
                return ResourceManager.GetString("Upgrade_20192_2020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_2019A_20191 {
            get {
                return ResourceManager.GetString("Upgrade_2019A_20191", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_2020_20201 {
            get {
                return ResourceManager.GetString("Upgrade_2020_20201", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_20201_20202 {
            get {
                return ResourceManager.GetString("Upgrade_20201_20202", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_20202_20204 {
            get {
                return ResourceManager.GetString("Upgrade_20202_20204", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_20204_20205 {
            get {
                return ResourceManager.GetString("Upgrade_20204_20205", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_20205_2021 {
            get {
                return ResourceManager.GetString("Upgrade_20205_2021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_2021_2021A {
            get {
                return ResourceManager.GetString("Upgrade_2021_2021A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_20211_20212 {
            get {
                return ResourceManager.GetString("Upgrade_20211_20212", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_20212_20213 {
            get {
                return ResourceManager.GetString("Upgrade_20212_20213", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_20213_2022 {
            get {
                return ResourceManager.GetString("Upgrade_20213_2022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_2021A_20211 {
            get {
                return ResourceManager.GetString("Upgrade_2021A_20211", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_2022_20221 {
            get {
                return ResourceManager.GetString("Upgrade_2022_20221", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_20221_20222 {
            get {
                return ResourceManager.GetString("Upgrade_20221_20222", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_20222_2023 {
            get {
                return ResourceManager.GetString("Upgrade_20222_2023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_2023_20231 {
            get {
                return ResourceManager.GetString("Upgrade_2023_20231", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_20231_20232 {
            get {
                return ResourceManager.GetString("Upgrade_20231_20232", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_20232_2024 {
            get {
                return ResourceManager.GetString("Upgrade_20232_2024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_2024_20241 {
            get {
                return ResourceManager.GetString("Upgrade_2024_20241", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_20241_20242 {
            get {
                return ResourceManager.GetString("Upgrade_20241_20242", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_20242_2025 {
            get {
                return ResourceManager.GetString("Upgrade_20242_2025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_2025_20251 {
            get {
                return ResourceManager.GetString("Upgrade_2025_20251", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_20251_20252 {
            get {
                return ResourceManager.GetString("Upgrade_20251_20252", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_20252_2026 {
            get {
                return ResourceManager.GetString("Upgrade_20252_2026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.String.
        /// </summary>
        internal static string Upgrade_2026_20261 {
            get {
                return ResourceManager.GetString("Upgrade_2026_20261", resourceCulture);
            }
        }
    }
}
