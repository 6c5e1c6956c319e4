namespace Forte.Modules.Administration.FKF.Resources.Upgrade {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Upgrade {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Upgrade() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Forte.Modules.Administration.FKF.Resources.Upgrade.Upgrade", typeof(Upgrade).Assembly);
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
        
        internal static string Upgrade_2011E_2012 {
            get {
                return ResourceManager.GetString("Upgrade_2011E_2012", resourceCulture);
            }
        }
        
        internal static string Upgrade_2012_2012A {
            get {
                return ResourceManager.GetString("Upgrade_2012_2012A", resourceCulture);
            }
        }
        
        internal static string Upgrade_2012A_2013 {
            get {
                return ResourceManager.GetString("Upgrade_2012A_2013", resourceCulture);
            }
        }
        
        internal static string Upgrade_2013_20131 {
            get {
                return ResourceManager.GetString("Upgrade_2013_20131", resourceCulture);
            }
        }
        
        internal static string Upgrade_20131_2014 {
            get {
                return ResourceManager.GetString("Upgrade_20131_2014", resourceCulture);
            }
        }
        
        internal static string Upgrade_2014_2014A {
            get {
                return ResourceManager.GetString("Upgrade_2014_2014A", resourceCulture);
            }
        }
        
        internal static string Upgrade_20141_2015 {
            get {
                return ResourceManager.GetString("Upgrade_20141_2015", resourceCulture);
            }
        }
        
        internal static string Upgrade_2014A_2014B {
            get {
                return ResourceManager.GetString("Upgrade_2014A_2014B", resourceCulture);
            }
        }
        
        internal static string Upgrade_2014B_20141 {
            get {
                return ResourceManager.GetString("Upgrade_2014B_20141", resourceCulture);
            }
        }
        
        internal static string Upgrade_2015_2015B {
            get {
                return ResourceManager.GetString("Upgrade_2015_2015B", resourceCulture);
            }
        }
        
        internal static string Upgrade_2015B_2015C {
            get {
                return ResourceManager.GetString("Upgrade_2015B_2015C", resourceCulture);
            }
        }
        
        internal static string Upgrade_2015C_2016 {
            get {
                return ResourceManager.GetString("Upgrade_2015C_2016", resourceCulture);
            }
        }
        
        internal static string Upgrade_2016_2016c {
            get {
                return ResourceManager.GetString("Upgrade_2016_2016c", resourceCulture);
            }
        }
        
        internal static string Upgrade_20161_20161A {
            get {
                return ResourceManager.GetString("Upgrade_20161_20161A", resourceCulture);
            }
        }
        
        internal static string Upgrade_20161A_2017 {
            get {
                return ResourceManager.GetString("Upgrade_20161A_2017", resourceCulture);
            }
        }
        
        internal static string Upgrade_2016C_20161 {
            get {
                return ResourceManager.GetString("Upgrade_2016C_20161", resourceCulture);
            }
        }
        
        internal static string Upgrade_2017_2017B {
            get {
                return ResourceManager.GetString("Upgrade_2017_2017B", resourceCulture);
            }
        }
        
        internal static string Upgrade_2017B_2017D {
            get {
                return ResourceManager.GetString("Upgrade_2017B_2017D", resourceCulture);
            }
        }
        
        internal static string Upgrade_2017D_2018 {
            get {
                return ResourceManager.GetString("Upgrade_2017D_2018", resourceCulture);
            }
        }
        
        internal static string Upgrade_2018_20181 {
            get {
                return ResourceManager.GetString("Upgrade_2018_20181", resourceCulture);
            }
        }
        
        internal static string Upgrade_20181_20181A {
            get {
                return ResourceManager.GetString("Upgrade_20181_20181A", resourceCulture);
            }
        }
        
        internal static string Upgrade_20181A_20182 {
            get {
                return ResourceManager.GetString("Upgrade_20181A_20182", resourceCulture);
            }
        }
        
        internal static string Upgrade_20182_20182A {
            get {
                return ResourceManager.GetString("Upgrade_20182_20182A", resourceCulture);
            }
        }
        
        internal static string Upgrade_20182A_2019 {
            get {
                return ResourceManager.GetString("Upgrade_20182A_2019", resourceCulture);
            }
        }
        
        internal static string Upgrade_2019_2019A {
            get {
                return ResourceManager.GetString("Upgrade_2019_2019A", resourceCulture);
            }
        }
        
        internal static string Upgrade_20191_20191C {
            get {
                return ResourceManager.GetString("Upgrade_20191_20191C", resourceCulture);
            }
        }
        
        internal static string Upgrade_20191C_20191D {
            get {
                return ResourceManager.GetString("Upgrade_20191C_20191D", resourceCulture);
            }
        }
        
        internal static string Upgrade_20191D_20192 {
            get {
                return ResourceManager.GetString("Upgrade_20191D_20192", resourceCulture);
            }
        }
        
        internal static string Upgrade_20192_2020 {
            get {
                return ResourceManager.GetString("Upgrade_20192_2020", resourceCulture);
            }
        }
        
        internal static string Upgrade_2019A_2019B {
            get {
                return ResourceManager.GetString("Upgrade_2019A_2019B", resourceCulture);
            }
        }
        
        internal static string Upgrade_2019B_20191 {
            get {
                return ResourceManager.GetString("Upgrade_2019B_20191", resourceCulture);
            }
        }
        
        internal static string Upgrade_2020_20201 {
            get {
                return ResourceManager.GetString("Upgrade_2020_20201", resourceCulture);
            }
        }
        
        internal static string Upgrade_20201_20202 {
            get {
                return ResourceManager.GetString("Upgrade_20201_20202", resourceCulture);
            }
        }
        
        internal static string Upgrade_20202_20204 {
            get {
                return ResourceManager.GetString("Upgrade_20202_20204", resourceCulture);
            }
        }
        
        internal static string Upgrade_20204_20205 {
            get {
                return ResourceManager.GetString("Upgrade_20204_20205", resourceCulture);
            }
        }
        
        internal static string Upgrade_20205_2021 {
            get {
                return ResourceManager.GetString("Upgrade_20205_2021", resourceCulture);
            }
        }
        
        internal static string Upgrade_2021_2021A {
            get {
                return ResourceManager.GetString("Upgrade_2021_2021A", resourceCulture);
            }
        }
        
        internal static string Upgrade_20211_20211A {
            get {
                return ResourceManager.GetString("Upgrade_20211_20211A", resourceCulture);
            }
        }
        
        internal static string Upgrade_20211A_20212 {
            get {
                return ResourceManager.GetString("Upgrade_20211A_20212", resourceCulture);
            }
        }
        
        internal static string Upgrade_20212_20213 {
            get {
                return ResourceManager.GetString("Upgrade_20212_20213", resourceCulture);
            }
        }
        
        internal static string Upgrade_20213_2022 {
            get {
                return ResourceManager.GetString("Upgrade_20213_2022", resourceCulture);
            }
        }
        
        internal static string Upgrade_2021A_20211 {
            get {
                return ResourceManager.GetString("Upgrade_2021A_20211", resourceCulture);
            }
        }
        
        internal static string Upgrade_2022_20221 {
            get {
                return ResourceManager.GetString("Upgrade_2022_20221", resourceCulture);
            }
        }
        
        internal static string Upgrade_20221_20222 {
            get {
                return ResourceManager.GetString("Upgrade_20221_20222", resourceCulture);
            }
        }
        
        internal static string Upgrade_20222_20222A {
            get {
                return ResourceManager.GetString("Upgrade_20222_20222A", resourceCulture);
            }
        }
        
        internal static string Upgrade_20222A_2023 {
            get {
                return ResourceManager.GetString("Upgrade_20222A_2023", resourceCulture);
            }
        }
        
        internal static string Upgrade_2023_20231 {
            get {
                return ResourceManager.GetString("Upgrade_2023_20231", resourceCulture);
            }
        }
        
        internal static string Upgrade_20231_20232 {
            get {
                return ResourceManager.GetString("Upgrade_20231_20232", resourceCulture);
            }
        }
        
        internal static string Upgrade_20232_2024 {
            get {
                return ResourceManager.GetString("Upgrade_20232_2024", resourceCulture);
            }
        }
        
        internal static string Upgrade_2024_2024B {
            get {
                return ResourceManager.GetString("Upgrade_2024_2024B", resourceCulture);
            }
        }
        
        internal static string Upgrade_20241_20242 {
            get {
                return ResourceManager.GetString("Upgrade_20241_20242", resourceCulture);
            }
        }
        
        internal static string Upgrade_20242_2025 {
            get {
                return ResourceManager.GetString("Upgrade_20242_2025", resourceCulture);
            }
        }
        
        internal static string Upgrade_2024B_20241 {
            get {
                return ResourceManager.GetString("Upgrade_2024B_20241", resourceCulture);
            }
        }
        
        internal static string Upgrade_2025_20251 {
            get {
                return ResourceManager.GetString("Upgrade_2025_20251", resourceCulture);
            }
        }
        
        internal static string Upgrade_20251_20252 {
            get {
                return ResourceManager.GetString("Upgrade_20251_20252", resourceCulture);
            }
        }
        
        internal static string Upgrade_20252_2026 {
            get {
                return ResourceManager.GetString("Upgrade_20252_2026", resourceCulture);
            }
        }
        
        internal static string Upgrade_2026_20261 {
            get {
                return ResourceManager.GetString("Upgrade_2026_20261", resourceCulture);
            }
        }
    }
}
