/*
 * Records one scheduled invoice run: the source document id, the creation and sale dates, the id
 * of the newly created document and its state.
 */
using PrilaDex.Handel.BusinessLayer.Enums;
using System;

namespace PrilaDex.Handel.BusinessLayer.Entities.InvoiceTemplate
{
    public class SchedulerInvoiceTemplateEntity
    {
        public int Id { get; set; }
        public int IdDk { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime SaleDate { get; set; }
        public int NewIdDk { get; set; }
        public SchedulerInvoiceDocStateEnum StateDoc { get; set; }
    }
}
