namespace Forte.Modules.Administration.CMN.Resources.Data {
    using System.Globalization;
    using System.Resources;

    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode()]
    internal class ExtendedData {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal ExtendedData() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("Forte.Modules.Administration.CMN.Resources.Data.ExtendedData", typeof(ExtendedData).Assembly);
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string PolishAdministrativeDivision1 {
            get {
                return ResourceManager.GetString("PolishAdministrativeDivision1", resourceCulture);
            }
        }

        internal static string PolishAdministrativeDivision2 {
            get {
                return ResourceManager.GetString("PolishAdministrativeDivision2", resourceCulture);
            }
        }

        internal static string PolishAdministrativeDivision3 {
            get {
                return ResourceManager.GetString("PolishAdministrativeDivision3", resourceCulture);
            }
        }
    }
}
