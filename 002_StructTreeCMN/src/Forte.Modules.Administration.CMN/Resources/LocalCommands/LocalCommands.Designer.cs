namespace Forte.Modules.Administration.CMN.Resources.LocalCommands {
    using System.Globalization;
    using System.Resources;

    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode()]
    internal class LocalCommands {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal LocalCommands() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("Forte.Modules.Administration.CMN.Resources.LocalCommands.LocalCommands", typeof(LocalCommands).Assembly);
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
