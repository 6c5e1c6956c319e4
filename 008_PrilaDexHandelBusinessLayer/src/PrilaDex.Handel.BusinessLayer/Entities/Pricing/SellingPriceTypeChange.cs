/*
 * Keeps a selling price type's margin and markup in step, with each setter deriving the other, and
 * ties both to a checked state. A non-null margin, markup or base-price link checks the row.
 * Unchecking clears all three, and a new VAT rate clears margin and markup. Nested setters raise
 * their notifications before the outer one does.
 */
using System;
using PrilaDex.Handel.BusinessLayer.ValidationRules;

namespace PrilaDex.Handel.BusinessLayer.Entities.Pricing
{
    public class SellingPriceTypeChange : EntityBase
    {

        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsGross { get; set; }
        public bool IsActive { get; set; }
        public bool checkedVal;
        /// <summary>
        /// The setter does nothing when the value is unchanged. Unchecking sets Margin, MarkUp and
        /// ConnectedWithBasePrice to null before storing false.
        /// </summary>
        public bool CheckedVal
        {
            get
            {
                return checkedVal;
            }
            set
            {
                if (checkedVal != value)
                {
                    if (value == false)
                    {
                        Margin = null;
                        MarkUp = null;
                        ConnectedWithBasePrice = null;
                    }
                    else
                    {
                        // Values are seeded only when there is neither a margin nor a base-price
                        // link. With a VAT rate both stay null; without one both become 0. That
                        // Margin cascade re-enters this setter with true before checkedVal is
                        // stored.
                        if (Margin == null && ConnectedWithBasePrice == null)
                        {
                            if (VatRateID != null)
                            {
                                Margin = null;
                                MarkUp = null;
                            }
                            else
                            {
                                Margin = 0;
                                MarkUp = 0;
                            }
                        }
                    }
                    checkedVal = value;
                    OnPropertyChanged("CheckedVal");
                }

            }
        }

        public decimal? markup_temp;

        public decimal? margin;
        public decimal? Margin
        {
            get { return margin; }
            set
            {
                int onehundred = 100;

                // Margins are compared after rounding to two places, with null counting as 0, so
                // the back-and-forth between Margin and MarkUp ends. For example, margin 30 gives
                // markup 42.857…, which recomputes a margin of about 30.000…; that rounds equal
                // and stops. A null or zero margin always lets the assignment through.
                if (!(Math.Round(Convert.ToDecimal(margin), 2, MidpointRounding.AwayFromZero) == Math.Round(Convert.ToDecimal(value), 2, MidpointRounding.AwayFromZero))
                    || margin == null || margin == 0)
                {           

                    margin = value;
                    if (value != null)
                    {
                        // Margin m gives markup 100·m/(100−m), so 20 gives 25. A margin of exactly
                        // 100 gives markup 0, and the MarkUp setter then recomputes the margin as
                        // 0.
                        if (onehundred - margin != 0)
                        {
                            MarkUp = ((onehundred * margin) / (onehundred - margin));
                        }
                        else
                        {
                            MarkUp = 0;
                        }
                        CheckedVal = true;
                    }
                    else
                    {
                        MarkUp = null;
                    }
                    OnPropertyChanged("Margin");
                }
            }
        }

        public decimal? markUp;
        public decimal? MarkUp
        {
            get { return markUp; }
            set
            {
                int onehundred = 100;
                // Unlike Margin, the markup is compared exactly. Markup u gives margin
                // 100·u/(u+100), so 25 gives 20, and −100 gives 0.
                if (markUp != value)
                {                

                    markUp = value;
                    if (value != null)
                    {

                        if (markUp + onehundred!=0)
                        {
                            Margin = ((onehundred * markUp) / (markUp + onehundred));
                        }
                        else
                        {
                            Margin = 0;
                        }
                        CheckedVal = true;
                    }
                    else
                    {
                        Margin = null;
                    }
                    OnPropertyChanged("MarkUp");
                }
            }
        }
        public System.Windows.Media.DrawingImage Icon { get; set; }
        public bool? connectedWithBasePrice;
        public bool? ConnectedWithBasePrice {
            get
            {
                return connectedWithBasePrice;
            }
            set
            {			
					// Any non-null value, true or false, checks the row. Setting null leaves
					// CheckedVal unchanged.
					if (connectedWithBasePrice != value)
					{
						connectedWithBasePrice = value;
                    if (value != null)
                    {
                        CheckedVal = true;
                    }
                    OnPropertyChanged("ConnectedWithBasePrice");
					}
				}
			}
        public int? vatRateID;
        public int? VatRateID
        {
            get
            {
                return vatRateID;
            }
            set
            {
                // A new VAT rate discards margin and markup. While a rate is set, checking the row
                // leaves them null instead of 0.
                if (vatRateID != value)
                {
                    vatRateID = value;

                    Margin = null;
                    MarkUp = null;
                }

                OnPropertyChanged("VatRateID");
            }
        }

        /// <summary>
        /// Applies a VAT rate id. Passing the current id clears nothing and only raises the
        /// VatRateID notification.
        /// </summary>
        public void Recalculate(int vatid)
        {          
            VatRateID = vatid;                
        }
    }






}
