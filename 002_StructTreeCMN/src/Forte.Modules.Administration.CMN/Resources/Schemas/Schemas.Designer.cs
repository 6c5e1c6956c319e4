namespace Forte.Modules.Administration.CMN.Resources.Schemas {
    using System.Globalization;
    using System.Resources;

    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode()]
    internal class Schemas {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Schemas() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("Forte.Modules.Administration.CMN.Resources.Schemas.Schemas", typeof(Schemas).Assembly);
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
    }
}
