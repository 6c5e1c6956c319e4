namespace Forte.Modules.Administration.FKF.Resources.UserHistoryTriggers {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class UserHistoryTriggers {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UserHistoryTriggers() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Forte.Modules.Administration.FKF.Resources.UserHistoryTriggers.UserHistoryTriggers", typeof(UserHistoryTriggers).Assembly);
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
        
        internal static string InsertUserHistoryTriggerDeleteEDXStmnt {
            get {
                return ResourceManager.GetString("InsertUserHistoryTriggerDeleteEDXStmnt", resourceCulture);
            }
        }
        
        internal static string InsertUserHistoryTriggerDeleteJPKStmnt {
            get {
                return ResourceManager.GetString("InsertUserHistoryTriggerDeleteJPKStmnt", resourceCulture);
            }
        }
        
        internal static string InsertUserHistoryTriggerInsertEDXStmnt {
            get {
                return ResourceManager.GetString("InsertUserHistoryTriggerInsertEDXStmnt", resourceCulture);
            }
        }
        
        internal static string InsertUserHistoryTriggerUpdateEDXStmnt {
            get {
                return ResourceManager.GetString("InsertUserHistoryTriggerUpdateEDXStmnt", resourceCulture);
            }
        }
        
        internal static string InsertUserHistoryTriggerUpdateJPKStmnt {
            get {
                return ResourceManager.GetString("InsertUserHistoryTriggerUpdateJPKStmnt", resourceCulture);
            }
        }
    }
}
