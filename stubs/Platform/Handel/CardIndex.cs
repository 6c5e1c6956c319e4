// Stand-in for the Forte platform's card-index contracts (PrilaDex.Common.Interfaces): the kind of a card-index row,
// the card-index catalog base and the attributes that mark a DTO's kind / catalog-name property. Called members only.
namespace PrilaDex.Common.Interfaces
{
    /// <summary>
    /// Rodzaj (kategoria główna) kartoteki.
    /// </summary>
    public partial interface ICartIndexKind
    {
        int Id { get; set; }

        string CardName { get; }

        short DocumentBaseType { get; set; }

        string DocumentType { get; set; }

        string DocumentSeries { get; set; }
    }
}

namespace PrilaDex.Common.Interfaces.Entities
{
    /// <summary>
    /// Katalog kartoteki.
    /// </summary>
    public partial class CardIndexCatalog
    {
    }
}

namespace PrilaDex.Common.Interfaces.Attributes
{
    using System;

    /// <summary>
    /// Wskazuje właściwość z identyfikatorem rodzaju kartoteki.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public partial class CardIndexKindPropertyAttribute : Attribute
    {
    }

    /// <summary>
    /// Wskazuje właściwość z nazwą katalogu kartoteki.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public partial class CardIndexCatalogNamePropertyAttribute : Attribute
    {
    }
}

