/*
 * Plain record of an order's number, status text and date, identified by its id.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace PrilaDex.HandelBusinessLayer.Entities
{
    public class OrderStatus
    {
        /// <summary>
        /// Marks OrderId as the entity key.
        /// </summary>
        [Key]
        public int OrderId { get; set; }
        public string OrderNumber { get; set; }
        public string Status { get; set; }
        public DateTime OrderDate { get; set; }
    }
}
