/*
 * Sets up and fills a classification that splits one document item's amount into several parts.
 * CreateDocClasification registers the item-ID dimension, a scalar group of doubles, a
 * classification definition over that single dimension, and the classification tying the group's
 * table to the definition. DivideItemAmount must run after it: it finds the scalar group by name,
 * stores each part as a scalar, and classifies that scalar with the item ID. Most platform results
 * go through CResult.Verify.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Lorvomex.Common.Defs;
using Lorvomex.Common.StructTree.Struct;

namespace Forte.Modules.Administration.TALSAZO
{
    /// <summary>
    /// Provides managment for dimensions and classifications associated with documens in TALSAZO.
    /// </summary>
    public static partial class DocumentDimensioning
    {
        #region Internal methods

        internal static void CreateDocClasification()
        {
            bool gExists;
            // The dimension is created only when it is not found, so running this again does not
            // save a second one.
            CResult.Verify(FDimensions.DimensionExists(new CIdentifier(Dimensions.DocumentItemId.Guid), out gExists));
            if (!gExists)
            {
                // A long-typed, hidden, active dimension with no default, matching the int item
                // IDs that DivideItemAmount records under it.
                CClasificationDimension gDimension = new CClasificationDimension
                {
                    Id = new CIdentifier(Dimensions.DocumentItemId.Guid),
                    Symbol = Dimensions.DocumentItemId.Symbol,
                    Name = Dimensions.DocumentItemId.Name,
                    DimCLRType = typeof(long),
                    DefaultValue = null,
                    DimActive = true,
                    DimVisible = false
                };
                CResult.Verify(FDimensions.Save(gDimension));
            }
            IIdentifier gGroupId;
            // The group's ID is needed below to get the table that will hold the scalars.
            CResult.Verify(FScalars.AddScalarGroup(Classification.DocumentItem.Scalar.Name, typeof(double), Classification.DocumentItem.Scalar.Description, out gGroupId));
            CClasificationDef gDef = new CClasificationDef
            {   
                Id = new CIdentifier(Classification.DocumentItem.Definition.Guid),
                Name = Classification.DocumentItem.Definition.Name,
                Description = Classification.DocumentItem.Definition.Description,
                Application = Constants.CsAPPLICATION_NAME,
                Owner = Constants.CsAPPLICATION_NAME,
                BIDimsMaxCount = 10,
                DimensionsIds = new IIdentifier[]{new CIdentifier(Dimensions.DocumentItemId.Guid)}
            };
            CResult.Verify(FClasifications.SaveClasificationDef(gDef));
            DataTable gDataTable;
            // The group's table name becomes the classification's data table, so the classified
            // records are the scalars DivideItemAmount adds.
            CResult.Verify(FScalars.GetGroupTable(gGroupId, out gDataTable));
            FClasifications.AddClasification(
                new CClasification(
                    new CIdentifier(Classification.DocumentItem.Guid),
                    gDef,
                    Classification.DocumentItem.Name,
                    Classification.DocumentItem.Description,
                    "Pozycje",
                    gDataTable.TableName,
                    Constants.CsAPPLICATION_NAME,
                    true,
                    "Id",
                    Classification.DocumentItem.TableName),
                false);
        }

        /// <summary>
        /// Rejects the split unless the parts add up to the amount, then stores each part and links
        /// it to itemId.
        /// </summary>
        internal static void DivideItemAmount(int itemId, double amount, double[] amountParts)
        {
            // Sum muste equal
            decimal gSum = 0;
            // Summed in decimal so that, for example, parts 3.3, 3.3 and 3.4 give exactly 10.0 and
            // match an amount of 10.0. An empty array sums to 0 and passes only when amount is 0,
            // storing nothing.
            foreach (double gPart in amountParts)
            {
                gSum += (decimal)gPart;
            }
            if ((decimal)amount != gSum)
            {
                // The check runs before anything is stored, so a rejected split leaves no scalars
                // behind.
                throw new ArgumentException("Suma rozbić jest różna od bazowej kwoty.", "amountParts");
            }

            IIdentifier gGroupId;
            CResult.Verify(FScalars.GetGroupId(Classification.DocumentItem.Scalar.Name, out gGroupId));

            foreach (double gPart in amountParts)
            {
                IIdentifier gScalarId;
                // Each part is saved and classified one at a time with the current time, so an
                // error partway leaves the earlier parts saved.
                CResult.Verify(FScalars.AddScalar2Group(gGroupId, gPart, DateTime.Now, out gScalarId));
                CResult.Verify(FClasifications.ClasifyRecord(
                new CIdentifier(Classification.DocumentItem.Guid),
                gScalarId,
                new Dictionary<IIdentifier, object>
                {
                    {
                        new CIdentifier {GuidId = Dimensions.DocumentItemId.Guid},
                        itemId
                    }
                }));
            }
        }
        #endregion

    }
}
