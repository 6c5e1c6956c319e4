/*
 * Pairs a Delivery with an amount, with no logic of its own.
 */
using PrilaDex.HandelBusinessLayer.Entities.Inventories;

namespace PrilaDex.HandelBusinessLayer.Entities
{
    public class DeliveryPart
    {
        public Delivery Delivery { get; set; }

        public double Amount { get; set; }
    }
}
