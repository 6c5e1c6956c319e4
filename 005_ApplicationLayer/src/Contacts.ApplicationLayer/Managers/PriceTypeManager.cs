/*
 * Defines the four fixed price types A to D as one static list shared by every caller. Only D
 * marks its prices as gross; the other three are net. Because the field is public and the list
 * mutable, any change to it is seen everywhere.
 */
using System.Collections.Generic;
using Contacts.BusinessLayer.DTOs;

namespace Contacts.ApplicationLayer.Managers
{
    public class PriceTypeManager
    {
        public static List<PriceTypeDTO> PriceTypes = new List<PriceTypeDTO>
                                                          {
                                                              new PriceTypeDTO {Symbol = 'A', Name = "A", IsGrossPrice = false},
                                                              new PriceTypeDTO {Symbol = 'B', Name = "B", IsGrossPrice = false},
                                                              new PriceTypeDTO {Symbol = 'C', Name = "C", IsGrossPrice = false},
                                                              new PriceTypeDTO {Symbol = 'D', Name = "D", IsGrossPrice = true}
                                                          };
    }
}
