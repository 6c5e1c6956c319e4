/*
 * Release states of a document, each a distinct single bit: 4, 8, 16 and 32. The values 1 and 2
 * are not used.
 */
using PrilaDex.HandelBusinessLayer.Entities.Documents;
using PrilaDex.HandelBusinessLayer.Entities.Registers;
using PrilaDex.HandelBusinessLayer.Enums;
using PrilaDex.HandelBusinessLayer.Entities.Settlements;
using PrilaDex.HandelBusinessLayer.Entities.Products;

namespace PrilaDex.HandelBusinessLayer.Entities
{
    public enum DocumentStatus
    {
        NotReleased = 0x4,
        PartlyReleased = 0x8,
        PrepareReleased = 0x10,
        Released = 0x20
    }
}
