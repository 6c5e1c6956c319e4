namespace Forte.Modules.Administration.ERP.CMN.Last {


	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resource {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resource() {
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Forte.Modules.Administration.ERP.CMN.Last.Resource", typeof(Resource).Assembly);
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
		
		internal static string InstallRoles {
			get {
				return ResourceManager.GetString("InstallRoles", resourceCulture);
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

		internal static string UninstallModule {
			get {
				return ResourceManager.GetString("UninstallModule", resourceCulture);
			}
		}
		
		internal static string UninstallRoles {
			get {
				return ResourceManager.GetString("UninstallRoles", resourceCulture);
			}
		}
	}
}
