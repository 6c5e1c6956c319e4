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
        
        /// <summary>
        ///   Looks up a localized string similar to Wybierz dział oferty..
        /// </summary>
        public static string WrongOfferDepartmentMessage {
            get {
                return ResourceManager.GetString("WrongOfferDepartmentMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pozycja jest realizowana przez zamówienie. Czy na pewno usunąć pozycję z oferty?.
        /// </summary>
        public static string DeleteArticleQuestion {
            get {
                return ResourceManager.GetString("DeleteArticleQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pozycje są realizowane przez zamówienia. Czy na pewno usunąć pozycje z oferty?.
        /// </summary>
        public static string DeleteArticlesQuestion {
            get {
                return ResourceManager.GetString("DeleteArticlesQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wybierz walutę, aby pobrać jej kurs..
        /// </summary>
        public static string CurrencyMustBeSpecifiedMessage {
            get {
                return ResourceManager.GetString("CurrencyMustBeSpecifiedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waluta.
        /// </summary>
        public static string Currency {
            get {
                return ResourceManager.GetString("Currency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data ważności oferty jest pusta albo wcześniejsza niż data oferty..
        /// </summary>
        public static string WrongOfferDateMessage {
            get {
                return ResourceManager.GetString("WrongOfferDateMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wybierz rejestr i formę płatności oferty..
        /// </summary>
        public static string WrongOfferPaymentMessage {
            get {
                return ResourceManager.GetString("WrongOfferPaymentMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Podaj kurs waluty oferty..
        /// </summary>
        public static string WrongOfferCurrencyRateMessage {
            get {
                return ResourceManager.GetString("WrongOfferCurrencyRateMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wybierz walutę oferty..
        /// </summary>
        public static string WrongOfferCurrencyMessage {
            get {
                return ResourceManager.GetString("WrongOfferCurrencyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pozycja oferty nie ma nazwy artykułu..
        /// </summary>
        public static string WrongOfferArticleName {
            get {
                return ResourceManager.GetString("WrongOfferArticleName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pozycja oferty ma cenę zerową..
        /// </summary>
        public static string WrongOfferArticlePrice {
            get {
                return ResourceManager.GetString("WrongOfferArticlePrice", resourceCulture);
            }
        }
    }
}
