namespace Forte.Modules.Administration.FKF.Resources.Upgrade {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PostUpgrade {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PostUpgrade() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Forte.Modules.Administration.FKF.Resources.Upgrade.PostUpgrade", typeof(PostUpgrade).Assembly);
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
        
        internal static string PostUpgrade_2011E_2012 {
            get {
                return ResourceManager.GetString("PostUpgrade_2011E_2012", resourceCulture);
            }
        }
        
        internal static string PostUpgrade_2012_2012A {
            get {
                return ResourceManager.GetString("PostUpgrade_2012_2012A", resourceCulture);
            }
        }
        
        internal static string PostUpgrade_2012A_2013 {
            get {
                return ResourceManager.GetString("PostUpgrade_2012A_2013", resourceCulture);
            }
        }
        
        internal static string PostUpgrade_2013_20131 {
            get {
                return ResourceManager.GetString("PostUpgrade_2013_20131", resourceCulture);
            }
        }
        
        internal static string PostUpgrade_20131_2014 {
            get {
                return ResourceManager.GetString("PostUpgrade_20131_2014", resourceCulture);
            }
        }
        
        internal static string PostUpgrade_2014_2014A {
            get {
                return ResourceManager.GetString("PostUpgrade_2014_2014A", resourceCulture);
            }
        }
        
        internal static string PostUpgrade_20141_2015 {
            get {
                return ResourceManager.GetString("PostUpgrade_20141_2015", resourceCulture);
            }
        }
        
        internal static string PostUpgrade_2014B_20141 {
            get {
                return ResourceManager.GetString("PostUpgrade_2014B_20141", resourceCulture);
            }
        }
        
        internal static string PostUpgrade_20231_20232 {
            get {
                return ResourceManager.GetString("PostUpgrade_20231_20232", resourceCulture);
            }
        }
        
        internal static string PostUpgrade_2023_20231 {
            get {
                return ResourceManager.GetString("PostUpgrade_2023_20231", resourceCulture);
            }
        }
        
        internal static string PostUpgrade_20222A_2023 {
            get {
                return ResourceManager.GetString("PostUpgrade_20222A_2023", resourceCulture);
            }
        }
        
        internal static string PostUpgrade_2025_20251 {
            get {
                return ResourceManager.GetString("PostUpgrade_2025_20251", resourceCulture);
            }
        }
        
        internal static string Upgrade_2015_2015B {
            get {
                return ResourceManager.GetString("Upgrade_2015_2015B", resourceCulture);
            }
        }
    }
}
