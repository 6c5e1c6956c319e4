namespace Contacts.Interfaces.Consts {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resourses {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resourses() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Contacts.Interfaces.Consts.Resourses", typeof(Resourses).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plik {0} jest większy niż {1} MB. Zapis kontaktu może potrwać dłużej..
        /// </summary>
        public static string BigFileWarningMessage {
            get {
                return ResourceManager.GetString("BigFileWarningMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nie można otworzyć pliku {0}. Plik nie zostanie dodany do kontaktu..
        /// </summary>
        public static string CantOpenFileMessage {
            get {
                return ResourceManager.GetString("CantOpenFileMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wybierz nowego opiekuna kontaktu..
        /// </summary>
        public static string ChangeContactOwnerHint {
            get {
                return ResourceManager.GetString("ChangeContactOwnerHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wybierz nowego opiekuna zaznaczonych kontaktów..
        /// </summary>
        public static string ChangeManyContactsOwnerHint {
            get {
                return ResourceManager.GetString("ChangeManyContactsOwnerHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Czy na pewno usunąć zaznaczony załącznik?.
        /// </summary>
        public static string DeleteAttachmentQuestion {
            get {
                return ResourceManager.GetString("DeleteAttachmentQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Czy na pewno usunąć zaznaczone załączniki?.
        /// </summary>
        public static string DeleteAttachmentsQuestion {
            get {
                return ResourceManager.GetString("DeleteAttachmentsQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nie można usunąć kontaktu, ponieważ jest użyty w ofercie..
        /// </summary>
        public static string DeleteContactFailMessage {
            get {
                return ResourceManager.GetString("DeleteContactFailMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Usuwanie kontaktów.
        /// </summary>
        public static string DeleteContactHeader {
            get {
                return ResourceManager.GetString("DeleteContactHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nie można usunąć części kontaktów, ponieważ są użyte w ofertach..
        /// </summary>
        public static string DeleteContactsFailMessage {
            get {
                return ResourceManager.GetString("DeleteContactsFailMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plik {0} jest za duży. Maksymalny rozmiar załącznika to {1} MB..
        /// </summary>
        public static string TooBigFileNameMessage {
            get {
                return ResourceManager.GetString("TooBigFileNameMessage", resourceCulture);
            }
        }
    }
}
