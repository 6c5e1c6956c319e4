 /*
  * Holds the fixed identifiers, names and descriptions of the document-item classification, its
  * definition and its scalar group; CreateDocClasification registers them and DivideItemAmount
  * finds them again by these values.
  */
 namespace Forte.Modules.Administration.TALSAZO
{
    public static partial class DocumentDimensioning
    {
        public static class Classification
        {
            #region Definitions
            public static class DocumentItem
            {
                public static readonly System.Guid Guid = new System.Guid("{77062CD0-2F09-451C-A2EB-151D3D1ECEB4}");
                public static readonly string Name = "Pozycje dokumentów TALSAZO";
                public static readonly string Description = "Klasyfikacja pozycji dokumentów TALSAZO.";
                /// <summary>
                /// Passed as the last argument of the CClasification constructor in
                /// CreateDocClasification.
                /// </summary>
                public static readonly string TableName = "DocumentItemClassificationHM";

                public static class Definition
                {
                    /// <summary>
                    /// Used as the Id of the CClasificationDef, the definition that the
                    /// classification with DocumentItem.Guid is built on.
                    /// </summary>
                    public static readonly System.Guid Guid = new System.Guid("{5505FC07-E4DB-4ED1-B0F5-F9E16BA71855}");
                    public static readonly string Name = "Pozycje dokumentów TALSAZO";
                    public static readonly string Description = "Definicja klasyfikacji pozycji dokumentów TALSAZO.";
                }

                public static class Scalar
                {
                    /// <summary>
                    /// Scalar.Name is the lookup key: CreateDocClasification creates the scalar
                    /// group under this name, and DivideItemAmount finds the group by it, so
                    /// changing it after installation breaks the lookup.
                    /// </summary>
                    public static readonly System.Guid Guid = new System.Guid("{DDAB97D0-4726-44F0-A29C-E2A2DFD912A4}");
                    public static readonly string Name = "Rozbicia pozycji TALSAZO";
                    public static readonly string Description = "Rozbicia pozycji dokumentów TALSAZO.";
                }
            }
            #endregion
        }
    }
}
