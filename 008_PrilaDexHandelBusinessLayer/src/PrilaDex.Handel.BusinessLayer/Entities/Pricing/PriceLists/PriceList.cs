using System;
using System.Collections.Generic;
using PrilaDex.Common.Interfaces;

namespace PrilaDex.Handel.BusinessLayer.Entities.Pricing.PriceLists
{
   /// <summary>
   /// Observable price list entity. Each setter raises PropertyChanged through the inherited
   /// OnPropertyChanged only when the new value differs, so assigning an equal value causes no
   /// refresh. Listeners receive exactly the string passed.
   /// </summary>
   public class PriceList : EntityBase
    {

        #region Fields



        /// <summary>
        /// Only the property setters raise notifications; writing a backing field directly bypasses
        /// PropertyChanged.
        /// </summary>
        private int id;
        private short tag;
        private string name;

        /// <summary>
        /// Opis cennika.
        /// </summary>
        private string description;

        /// <summary>
        /// Status cennika, czy cennik aktywny, czy nieaktywny.
        /// </summary>
        private bool isActive;

        /// <summary>
        /// Data od kiedy cennik jest aktywny.
        /// </summary>
        private DateTime? dateFrom;

        /// <summary>
        /// Data do kiedy cennik jest aktywny.
        /// </summary>
        private DateTime? dateTo;

        /// <summary>
        /// Typ cennika.
        /// </summary>
        private PriceListType type;

        /// <summary>
        /// Określa, czy cennik można zastosować do wszystkich kontrahentów.
        /// </summary>
        private bool isForAllContractors;

        /// <summary>
        /// Określa priorytet cennika. Im niższa wartość tym priorytet cennika jest wyższy.
        /// </summary>
        private short priority;

        /// <summary>
        /// Określa typ połączenia cennika z innymi cennikami o tym samym priorytecie.
        /// </summary>
        private PriceListsConnectionType priceListsConnectionType;

        /// <summary>
        /// Określa minimalny priorytet cenniika, dla którego cennik można łączyć z innymi cennikami.
        /// </summary>
        private short minPriorityForCombinedPriceLists;


        /// <summary>
        /// Określa czy cennik jest ważny tylko w niektóre dni tygodnia.
        /// </summary>
        private bool isValidInSpecificWeekDays;

        /// <summary>
        /// Określa czy cennik jest ważny w poniedziałki.
        /// </summary>
        private bool isValidOnMonday;

        /// <summary>
        /// Określa czy cennik jest ważny we wtorki.
        /// </summary>
        private bool isValidOnTuesday;

        /// <summary>
        /// Określa czy cennik jest ważny w środy.
        /// </summary>
        private bool isValidOnWednesday;

        /// <summary>
        /// Określa czy cennik jest ważny w czwartki.
        /// </summary>
        private bool isValidOnThursday;

        /// <summary>
        /// Określa czy cennik jest ważny w piątki.
        /// </summary>
        private bool isValidOnFriday;

        /// <summary>
        /// Określa czy cennik jest ważny w soboty.
        /// </summary>
        private bool isValidOnSaturday;

        /// <summary>
        /// Określa czy cennik jest ważny w niedziele.
        /// </summary>
        private bool isValidOnSunday;

        /// <summary>
        /// Id magazynu w połączeniu z którym cennik działa.
        /// </summary>
        private int? departmentId;


        #endregion Fields


        #region Properties


        /// <summary>
        /// Pobiera lub ustawia
        /// </summary>
        public int Id
        {
            get { return id; }
            set
            {
                // Assigning the current Id again does nothing.
                if (this.id != value)
                {
                    this.id = value;
                    OnPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia
        /// </summary>
        public Int16 Tag
        {
            get { return tag; }
            set
            {
                if (this.tag != value)
                {
                    this.tag = value;
                    OnPropertyChanged("Tag");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia 
        /// </summary>
        public string Name
        {
            get { return name; }

            set
            {
                // String comparison is by value, so an equal but distinct string raises nothing;
                // null and empty count as different.
                if (this.name != value)
                {
                    this.name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia opis cennika.
        /// </summary>
        public string Description
        {
            get { return description; }

            set
            {
                if (this.description != value)
                {
                    this.description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia status cennika, czy cennik aktywny, czy nieaktywny.
        /// </summary>
        public bool IsActive
        {
            get { return isActive; }

            set
            {
                if (this.isActive != value)
                {
                    this.isActive = value;
                    OnPropertyChanged("IsActive");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia datę od kiedy cennik jest aktywny.
        /// </summary>
        public DateTime? DateFrom
        {
            get { return dateFrom; }
            set
            {
                // Lifted nullable comparison: null to null is unchanged, null to a date is a
                // change. No ordering against DateTo is enforced here.
                if (this.dateFrom != value)
                {
                    this.dateFrom = value;
                    OnPropertyChanged("DateFrom");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia datę do kiedy cennik jest aktywny.
        /// </summary>
        public DateTime? DateTo
        {
            get { return dateTo; }
            set
            {
                // DateTo may be set earlier than DateFrom; this setter does not check it.
                if (this.dateTo != value)
                {
                    this.dateTo = value;
                    OnPropertyChanged("DateTo");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia typ cennika.
        /// </summary>
        public PriceListType Type
        {
            get { return type; }

            set
            {
                if (this.type != value)
                {
                    this.type = value;
                    OnPropertyChanged("type");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia parametr określający, czy cennik można zastosować do wszystkich kontrahentów.
        /// </summary>
        public bool IsForAllContractors
        {
            get { return isForAllContractors; }

            set
            {
                if (this.isForAllContractors != value)
                {
                    this.isForAllContractors = value;
                    OnPropertyChanged("IsForAllContractors");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia wartość opisującą priorytet cennika. Im niższa wartość tym priorytet cennika jest wyższy.
        /// </summary>
        public short Priority
        {
            get { return priority; }

            set
            {
                // Any short is accepted, including negatives; no range is applied.
                if (this.priority != value)
                {
                    this.priority = value;
                    OnPropertyChanged("Priority");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia parametr określający typ połączenia cennika z innymi cennikami o tym samym priorytecie.
        /// </summary>
        public PriceListsConnectionType PriceListsConnectionType
        {
            get { return priceListsConnectionType; }

            set
            {
                if (this.priceListsConnectionType != value)
                {
                    this.priceListsConnectionType = value;
                    OnPropertyChanged("PriceListsConnectionType");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia wartość opisującą minimalny priorytet cenniika, dla którego cennik można łączyć z innymi cennikami.
        /// </summary>
        public short MinPriorityForCombinedPriceLists
        {
            get { return minPriorityForCombinedPriceLists; }

            set
            {
                // Stored independently of Priority; no relation between the two is checked here.
                if (this.minPriorityForCombinedPriceLists != value)
                {
                    this.minPriorityForCombinedPriceLists = value;
                    OnPropertyChanged("MinPriorityForCombinedPriceLists");
                }
            }
        }


        /// <summary>
        /// Pobiera lub ustawia wartość opisującą, czy cennik jest ważny tylko w niektóre dni tygodnia.
        /// </summary>
        public bool IsValidInSpecificWeekDays
        {
            get { return isValidInSpecificWeekDays; }

            set
            {
                // The seven day flags are stored separately from this switch; clearing it does not
                // reset them.
                if (this.isValidInSpecificWeekDays != value)
                {
                    this.isValidInSpecificWeekDays = value;
                    OnPropertyChanged("IsValidInSpecificWeekDays");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia wartość opisującą, czy cennik jest ważny w poniedziałki.
        /// </summary>
        public bool IsValidOnMonday
        {
            get { return isValidOnMonday; }

            set
            {
                if (this.isValidOnMonday != value)
                {
                    this.isValidOnMonday = value;
                    OnPropertyChanged("IsValidOnMonday");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia wartość opisującą, czy cennik jest ważny we wtorki.
        /// </summary>
        public bool IsValidOnTuesday
        {
            get { return isValidOnTuesday; }

            set
            {
                if (this.isValidOnTuesday != value)
                {
                    this.isValidOnTuesday = value;
                    OnPropertyChanged("IsValidOnTuesday");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia wartość opisującą, czy cennik jest ważny w środy.
        /// </summary>
        public bool IsValidOnWednesday
        {
            get { return isValidOnWednesday; }

            set
            {
                if (this.isValidOnWednesday != value)
                {
                    this.isValidOnWednesday = value;
                    OnPropertyChanged("IsValidOnWednesday");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia wartość opisującą, czy cennik jest ważny w czwartki.
        /// </summary>
        public bool IsValidOnThursday
        {
            get { return isValidOnThursday; }

            set
            {
                if (this.isValidOnThursday != value)
                {
                    this.isValidOnThursday = value;
                    OnPropertyChanged("IsValidOnThursday");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia wartość opisującą, czy cennik jest ważny w piątki.
        /// </summary>
        public bool IsValidOnFriday
        {
            get { return isValidOnFriday; }

            set
            {
                if (this.isValidOnFriday != value)
                {
                    this.isValidOnFriday = value;
                    OnPropertyChanged("IsValidOnFriday");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia wartość opisującą, czy cennik jest ważny w soboty.
        /// </summary>
        public bool IsValidOnSaturday
        {
            get { return isValidOnSaturday; }

            set
            {
                if (this.isValidOnSaturday != value)
                {
                    this.isValidOnSaturday = value;
                    OnPropertyChanged("IsValidOnSaturday");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia wartość opisującą, czy cennik jest ważny w niedziele.
        /// </summary>
        public bool IsValidOnSunday
        {
            get { return isValidOnSunday; }

            set
            {
                if (this.isValidOnSunday != value)
                {
                    this.isValidOnSunday = value;
                    OnPropertyChanged("IsValidOnSunday");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia identyfikator magazynu w połączeniu z którym cennik działa.
        /// </summary>
        public int? DepartmentId
        {
            get { return departmentId; }

            set
            {
                // Null is a distinct value, so moving from a department to none raises a
                // notification.
                if (this.departmentId != value)
                {
                    this.departmentId = value;
                    OnPropertyChanged("DepartmentId");
                }
            }
        }
        /// <summary>
        /// Starts as an empty list, so a new price list never returns null here unless null is
        /// assigned.
        /// </summary>
        private List<PriceListProductInfo> products = new List<PriceListProductInfo>();
        /// <summary>
        /// Pobiera lub ustawia Produkty 
        /// </summary>
        public virtual List<PriceListProductInfo> Products
        {
            get { return products; }

            set
            {
                // Reference comparison only: assigning the same list raises nothing, and adding or
                // removing items never raises PropertyChanged for Products.
                if (this.products != value)
                {
                    this.products = value;
                    OnPropertyChanged("Products");
                }
            }
        }

        /// <summary>
        /// Starts empty, like Products.
        /// </summary>
        private List<PriceListProductKindInfo> productKinds = new List<PriceListProductKindInfo>();

        /// <summary>
        /// Pobiera lub ustawia Kategorie
        /// </summary>
        public virtual List<PriceListProductKindInfo> ProductKinds
        {
            get { return productKinds; }

            set
            {
                // Same reference-only check as Products; edits inside the list are not reported.
                if (this.productKinds != value)
                {
                    this.productKinds = value;
                    OnPropertyChanged("ProductKinds");
                }
            }
        }


        /// <summary>
        /// Starts empty, like Products.
        /// </summary>
        private List<PriceListContractorInfo> contractors = new List<PriceListContractorInfo>();

        /// <summary>
        /// Pobiera lub ustawia Kontrahentów 
        /// </summary>
        public virtual List<PriceListContractorInfo> Contractors
        {
            get { return contractors; }

            set
            {
                // Same reference-only check as Products; edits inside the list are not reported.
                if (this.contractors != value)
                {
                    this.contractors = value;
                    OnPropertyChanged("Contractors");
                }
            }
        }

        /// <summary>
        /// Starts empty, like Products.
        /// </summary>
        private List<PriceListContractorKindInfo> contractorKinds = new List<PriceListContractorKindInfo>();

        /// <summary>
        /// Pobiera lub ustawia Grupy Kontrahentów 
        /// </summary>
        public virtual List<PriceListContractorKindInfo> ContractorKinds
        {
            get { return contractorKinds; }

            set
            {
                // Same reference-only check as Products; edits inside the list are not reported.
                if (this.contractorKinds != value)
                {
                    this.contractorKinds = value;
                    OnPropertyChanged("ContractorKinds");
                }
            }
        }

        #endregion Properties
    }
}
