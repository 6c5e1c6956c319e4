/*
 * Defines the one dimension, the document item ID, by which the split parts of an item's amount
 * are classified.
 */
using System;

namespace Forte.Modules.Administration.TALSAZO
{
    public static partial class DocumentDimensioning
    {
        /// <summary>
        /// Contains dimensions unique IDs with symbols and names.
        /// </summary>
        public static class Dimensions
        {
            #region Definitions

            public static class DocumentItemId
            {
                /// <summary>
                /// Used both to check for and save the dimension in CreateDocClasification and as
                /// the dictionary key when DivideItemAmount classifies each part.
                /// </summary>
                public static readonly Guid Guid = new Guid("{D51C753F-44B9-47C0-8926-42A5A4A78DAE}");
                public static readonly string Symbol = "DocumentItemId";
                public static readonly string Name = "ID pozycji dokumentu";
            }

            #endregion
        }
    }
}
