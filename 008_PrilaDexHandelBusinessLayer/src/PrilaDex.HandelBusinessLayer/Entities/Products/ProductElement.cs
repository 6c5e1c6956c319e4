/*
 * Describes one component line of a product set: which set it belongs to, which product it
 * contains, the quantity and its unit. Set and element are each held both as an id and as an
 * object, alongside their shortcuts. Most setters raise PropertyChanged from EntityBase only when
 * the value actually changes.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace PrilaDex.HandelBusinessLayer.Entities.Products
{
    public class ProductElement : EntityBase
    {
        private int productSetId = 0;
        private PrilaDex.HandelBusinessLayer.Entities.Products.ProductSet productSet;
        private int elementId = 0;
        private string productSetShortcut;
        private string elmentShortcut;
        private PrilaDex.HandelBusinessLayer.Entities.Product element;

        public ProductElement()
        {
        }

        #region Properties
        public int Id { get; set; }

        /// <summary>
        /// The id setters and the object setters store their values independently. Assigning
        /// ProductSet or Element does not update ProductSetId or ElementId, nor the other way
        /// round.
        /// </summary>
        public int ProductSetId
        {
            get { return productSetId; }
            set
            {
                if (productSetId != value)
                {
                    productSetId = value;
                    OnPropertyChanged("ProductSetId");
                }
            }
        }
        public PrilaDex.HandelBusinessLayer.Entities.Products.ProductSet ProductSet
        {
            get { return productSet; }
            set
            {
                if (productSet != value)
                {
                    productSet = value;
                    OnPropertyChanged("ProductSet");
                }
            }
        }
        public int ElementId
        {
            get { return elementId; }
            set
            {
                if (elementId != value)
                {
                    elementId = value;
                    OnPropertyChanged("ElementId");
                }
            }
        }
        public string ProductSetShortcut
        {
            get { return productSetShortcut; }
            set
            {
                if (productSetShortcut != value)
                {
                    productSetShortcut = value;
                    OnPropertyChanged("ProductSetShortcut");
                }
            }
        }
        public string ElmentShortcut
        {
            get { return elmentShortcut; }
            set
            {
                if (elmentShortcut != value)
                {
                    elmentShortcut = value;
                    OnPropertyChanged("ElmentShortcut");
                }
            }
        }
        public PrilaDex.HandelBusinessLayer.Entities.Product Element
        {
            get { return element; }
            set
            {
                if (element != value)
                {
                    element = value;
                    OnPropertyChanged("Element");
                }
            }
        }
        /// <summary>
        /// Count, UnitOfMeasurment and Id are plain auto-properties, so changing them raises no
        /// PropertyChanged, unlike the other members.
        /// </summary>
        public Double Count { get; set; }
        public string UnitOfMeasurment { get; set; } 
        #endregion
    }
}
