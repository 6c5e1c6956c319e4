/*
 * Holds a document numbering scheme: document type, shortcut, template, period kind and whether it
 * is kept per department. Every member is virtual, so a subclass may override it.
 */
using PrilaDex.HandelBusinessLayer.Enums;

namespace PrilaDex.HandelBusinessLayer.Entities
{
    public class DocumentNumeration
    {
        public virtual int Id { get; set; }

        public virtual bool Active { get; set; }

        public virtual int DocumentTypeId { get; set; }

        public virtual string Shortcut { get; set; }

        public virtual bool IsDepartmentNumeration { get; set; }

        public virtual string Template { get; set; }

        public virtual NumerationPeriodType NumerationPeriod { get; set; }
    }
}
