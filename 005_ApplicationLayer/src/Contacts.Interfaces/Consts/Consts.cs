/*
 * Four fixed Guid identifiers for classifications of offer additional fields, covering header
 * fields, position fields and their definitions.
 */
using System;

namespace Contacts.Interfaces.Consts
{
    /// <summary>
    /// Klasyfikacje pól dodatkowych ofert (nagłówka i pozycji) i ich definicji.
    /// </summary>
    public static partial class Consts
    {
        /// <summary>
        /// A Guid cannot be a const, so these are static readonly values, each created once when
        /// the type is initialized.
        /// </summary>
        public static readonly Guid OfferAdditionalFieldsClasificationGuid = new Guid("6f0c2a51-3c1e-4b7a-9a51-0c8f4e1d2a01");
        public static readonly Guid OfferAdditionalPositionFieldsClasificationGuid = new Guid("6f0c2a51-3c1e-4b7a-9a51-0c8f4e1d2a02");
        public static readonly Guid OfferAdditionalFieldsDefinitionClasificationGuid = new Guid("6f0c2a51-3c1e-4b7a-9a51-0c8f4e1d2a03");
        public static readonly Guid OfferAdditionalPositionFieldsDefinitionClasificationGuid = new Guid("6f0c2a51-3c1e-4b7a-9a51-0c8f4e1d2a04");
    }
}
