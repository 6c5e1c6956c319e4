using System.Collections.Generic;

namespace Contacts.Interfaces.Events
{
    /// <summary>
    /// Z oferty wygenerowano zamówienia (identyfikatory zamówień).
    /// </summary>
    public partial class OrderGneneretedForOfferEvent
    {
        public List<int> Ids { get; set; } = new List<int>();
    }
}
