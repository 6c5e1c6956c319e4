namespace Forte.Modules.Administration.CMN {
    using System.Globalization;
    using System.Resources;

    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode()]
    internal class Resource {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resource() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("Forte.Modules.Administration.CMN.Resource", typeof(Resource).Assembly);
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

        internal static string ModuleDesc {
            get {
                return ResourceManager.GetString("ModuleDesc", resourceCulture);
            }
        }

        internal static string ModuleGUID {
            get {
                return ResourceManager.GetString("ModuleGUID", resourceCulture);
            }
        }

        internal static string ModuleName {
            get {
                return ResourceManager.GetString("ModuleName", resourceCulture);
            }
        }
    }
}
