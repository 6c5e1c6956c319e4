/*
 * Installs and removes predefined classification definitions and classifications for purchasing,
 * sales and warehouse documents, their positions, warehouse deliveries and offers, all through the
 * FClasifications API. Each Create method works in pairs: it saves a definition, then builds and
 * adds a classification bound to that same definition object. Both records carry fixed guids from
 * Constants. Each Remove method looks up the identifiers of existing records by those same guids
 * and deletes what it finds, with classifications and definitions removed by separate methods.
 * Create methods let exceptions propagate, while Remove methods catch them and record them in the
 * returned result.
 */
using System;
using System.Collections.Generic;
using Lorvomex.Common.Defs;
using Lorvomex.Common.StructTree.Struct;

namespace Forte.Modules.Administration.TALSAZO
{
    static internal partial class InstallTALSAZOPredefinedData
    {
        /// <summary>
        /// Creates five definition and classification pairs: purchasing invoice, purchasing order,
        /// sales invoice, sales order and warehouse document. Every call's outcome goes into one
        /// CResult through Add. There is no try/catch, so if any FClasifications call throws, the
        /// method exits and the pairs after that point are not created.
        /// </summary>
        static internal IResult CreateDefDocClassifications()
        {
            var result = new CResult("CreateDefDocClassifications");

            // The definition Id pairs -1 with a fixed definition guid. RemoveDefDocClassifications
            // passes that same guid to GetClasificationsDefsIdsByGuids, so both places must name
            // the same constant for removal to find this definition.
            var clasificationDef = new CClasificationDef
            {
                Application = Constants.CsAPPLICATION_NAME,
                Description = "Definicja klasyfikacji dokumentów zakupu - TALSAZO",
                Name = "Definicja klasyfikacji dokumentow zakupu - TALSAZO",
                Owner = Constants.CsAPPLICATION_NAME,
                Id = new CIdentifier(-1, Constants.m_GuidClassificationDefDocPurchasingInvoiceGuid)
            };
            // The definition is saved before its classification is built. The same object is then
            // passed into the CClasification constructor as the classification's definition.
            result.Add(FClasifications.SaveClasificationDef(clasificationDef));

            // The classification's own guid is separate from its definition's guid, and it is the
            // one RemoveDocClassifications looks up. new Guid(x.ToString()) parses the constant's
            // standard string form back into an equal Guid value. The table name constant and the
            // key column "id" come after the application name and the true flag.
            var classification = new CClasification(
                new CIdentifier(new Guid(Constants.m_GuidClassificationDocPurchasingInvoiceGuid.ToString())),
                clasificationDef,
                "Klasyfikacja dokumentów zakupu - TALSAZO",
                "Klasyfikacja dokumentów zakupu - TALSAZO",
                "dokumenty zakupu",
                "DK",
                Constants.CsAPPLICATION_NAME,
                true,
                "id",
                Constants.CsClassificationDocPurchasingInvoiceTableName,
                null);
            // Every classification in this method sets SaveDictValues before it is added. Every
            // AddClasification call in this file passes false as its second argument.
            classification.SaveDictValues = true;
            result.Add(FClasifications.AddClasification(classification, false));

            // The same variable is reassigned for each pair. Each classification must therefore be
            // constructed after its own definition is assigned and saved; if it were built after
            // the next reassignment, it would point at the wrong definition.
            clasificationDef = new CClasificationDef
            {
                Application = Constants.CsAPPLICATION_NAME,
                Description = "Definicja klasyfikacji zamówień własnych - TALSAZO",
                Name = "Definicja klasyfikacji zamówień własnych - TALSAZO",
                Owner = Constants.CsAPPLICATION_NAME,
                Id = new CIdentifier(-1, Constants.m_GuidClassificationDefDocPurchasingOrderGuid)
            };
            result.Add(FClasifications.SaveClasificationDef(clasificationDef));

            classification = new CClasification(
                new CIdentifier(new Guid(Constants.m_GuidClassificationDocPurchasingOrderGuid.ToString())),
                clasificationDef,
                "Klasyfikacja zamówień własnych - TALSAZO",
                "Klasyfikacja zamówień własnych - TALSAZO",
                "zamówienia własne",
                "ZO",
                Constants.CsAPPLICATION_NAME,
                true,
                "id",
                Constants.CsClassificationDocPurchasingOrderTableName,
                null);
            classification.SaveDictValues = true;
            result.Add(FClasifications.AddClasification(classification, false));

            clasificationDef = new CClasificationDef
            {
                Application = Constants.CsAPPLICATION_NAME,
                Description = "Definicja klasyfikacji dokumentów sprzedaży - TALSAZO",
                Name = "Definicja klasyfikacji dokumentów sprzedaży - TALSAZO",
                Owner = Constants.CsAPPLICATION_NAME,
                Id = new CIdentifier(-1, Constants.m_GuidClassificationDefDocSalesInvoiceGuid)
            };
            result.Add(FClasifications.SaveClasificationDef(clasificationDef));

            // The sales invoice classification passes "DK", the same sixth argument as the
            // purchasing invoice one. The sales order pair below likewise reuses "ZO" from the
            // purchasing order pair. Their guids and table name constants are what differ.
            classification = new CClasification(
                new CIdentifier(new Guid(Constants.m_GuidClassificationDocSalesInvoiceGuid.ToString())),
                clasificationDef,
                "Klasyfikacja dokumentów sprzedaży - TALSAZO",
                "Klasyfikacja dokumentów sprzedaży - TALSAZO",
                "dokumenty sprzedaży",
                "DK",
                Constants.CsAPPLICATION_NAME,
                true,
                "id",
                Constants.CsClassificationDocSalesInvoiceTableName,
                null);
            classification.SaveDictValues = true;
            result.Add(FClasifications.AddClasification(classification, false));

            clasificationDef = new CClasificationDef
            {
                Application = Constants.CsAPPLICATION_NAME,
                Description = "Definicja klasyfikacji zamówień obcych - TALSAZO",
                Name = "Definicja klasyfikacji zamówień obcych - TALSAZO",
                Owner = Constants.CsAPPLICATION_NAME,
                Id = new CIdentifier(-1, Constants.m_GuidClassificationDefDocSalesOrderGuid)
            };
            result.Add(FClasifications.SaveClasificationDef(clasificationDef));

            classification = new CClasification(
                new CIdentifier(new Guid(Constants.m_GuidClassificationDocSalesOrderGuid.ToString())),
                clasificationDef,
                "Klasyfikacja zamówień obcych - TALSAZO",
                "Klasyfikacja zamówień obcych - TALSAZO",
                "zamówienia obce",
                "ZO",
                Constants.CsAPPLICATION_NAME,
                true,
                "id",
                Constants.CsClassificationDocSalesOrderTableName,
                null);
            classification.SaveDictValues = true;
            result.Add(FClasifications.AddClasification(classification, false));

            // Warehouse documents are the fifth and last pair. The remove methods list their guids
            // in the reverse of this creation order.
            clasificationDef = new CClasificationDef
            {
                Application = Constants.CsAPPLICATION_NAME,
                Description = "Definicja klasyfikacji dokumentów magazynowych - TALSAZO",
                Name = "Definicja klasyfikacji dokumentów magazynowych - TALSAZO",
                Owner = Constants.CsAPPLICATION_NAME,
                Id = new CIdentifier(-1, Constants.m_GuidClassificationDefDocWarehouseDocumentGuid)
            };
            result.Add(FClasifications.SaveClasificationDef(clasificationDef));

            classification = new CClasification(
                new CIdentifier(new Guid(Constants.m_GuidClassificationDocWarehouseDocumentGuid.ToString())),
                clasificationDef,
                "Klasyfikacja dokumentów magazynowych - TALSAZO",
                "Klasyfikacja dokumentów magazynowych - TALSAZO",
                "dokumenty magazynowe",
                "MG",
                Constants.CsAPPLICATION_NAME,
                true,
                "id",
                Constants.CsClassificationDocWarehouseDocumentTableName,
                null);
            classification.SaveDictValues = true;
            result.Add(FClasifications.AddClasification(classification, false));

            // The result carries the outcomes of all ten save and add calls made above.
            return result;
        }

        /// <summary>
        /// Deletes the five document classifications, but not their definitions, by resolving the
        /// fixed classification guids used in CreateDefDocClassifications into identifiers.
        /// </summary>
        static internal IResult RemoveDocClassifications()
        {
            var result = new CResult("Usunięcie klasyfikacji dokumentów handlowych");

            try
            {
                // These are classification guids, not definition guids, listed in reverse order of
                // creation.
                var guids = new List<Guid>()
                {
                    Constants.m_GuidClassificationDocWarehouseDocumentGuid,
                    Constants.m_GuidClassificationDocSalesOrderGuid,
                    Constants.m_GuidClassificationDocSalesInvoiceGuid,
                    Constants.m_GuidClassificationDocPurchasingOrderGuid,
                    Constants.m_GuidClassificationDocPurchasingInvoiceGuid
                };

                IList<IIdentifier> ids;
                // ids receives whatever identifiers the lookup returns. The lookup's outcome is
                // recorded with AddAndVerify before those ids are used.
                result.AddAndVerify(FClasifications.GetClasificationsIdsByGuids(guids, out ids));

                // When ids is null or empty, the removal call is skipped and the result holds only
                // the lookup's outcome.
                if (ids != null && ids.Count > 0)
                {
                    result.AddAndVerify(FClasifications.RemoveClasifications(ids));
                }

            }
            catch (Exception ex)
            {
                // An exception from either the lookup or the removal is stored in the result
                // instead of propagating. The caller sees the failure only through the returned
                // IResult.
                result.Add(ex);
            }

            return result;
        }

        /// <summary>
        /// Removes the five document classification definitions by their definition guids, the
        /// counterpart of RemoveDocClassifications.
        /// </summary>
        static internal IResult RemoveDefDocClassifications()
        {
            var result = new CResult("Usunięcie definicji i klasyfikacji dokumentów handlowych");

            try
            {
                // Definition guids, matching the Id of each CClasificationDef saved in
                // CreateDefDocClassifications, in reverse order of creation.
                var guids = new List<Guid>()
                {
                    Constants.m_GuidClassificationDefDocWarehouseDocumentGuid,
                    Constants.m_GuidClassificationDefDocSalesOrderGuid,
                    Constants.m_GuidClassificationDefDocSalesInvoiceGuid,
                    Constants.m_GuidClassificationDefDocPurchasingOrderGuid,
                    Constants.m_GuidClassificationDefDocPurchasingInvoiceGuid
                };

                IList<IIdentifier> ids;
                // Definitions are resolved with GetClasificationsDefsIdsByGuids, a different
                // lookup from the one used for classifications.
                result.AddAndVerify(FClasifications.GetClasificationsDefsIdsByGuids(guids, out ids));

                if (ids != null && ids.Count > 0)
                {
                    // RemoveClasificationsDefinitions receives true as its second argument, and it
                    // runs only when the lookup returned at least one identifier.
                    result.AddAndVerify(FClasifications.RemoveClasificationsDefinitions(ids, true));
                }
            }
            catch (Exception ex)
            {
                // As in the other remove methods, a thrown exception becomes part of the result
                // rather than escaping.
                result.Add(ex);
            }

            return result;
        }

        /// <summary>
        /// Uses the same save-then-add pattern as CreateDefDocClassifications for six pairs. They
        /// cover the positions of purchasing invoices, purchasing orders, sales invoices, sales
        /// orders and warehouse documents, plus warehouse deliveries. Exceptions are not caught
        /// here either.
        /// </summary>
        static internal IResult CreateDefPosClassifications()
        {
            var result = new CResult("CreateDefPosClassifications - definicja klasyfikacji i klasyfikacja pozycji dokumentow HM");

            var clasificationDef = new CClasificationDef
            {
                Application = Constants.CsAPPLICATION_NAME,
                Description = "Definicja klasyfikacji pozycji dokumentów zakupu - TALSAZO",
                Name = "Definicja klasyfikacji pozycji dokumentow zakupu - TALSAZO",
                Owner = Constants.CsAPPLICATION_NAME,
                Id = new CIdentifier(-1, Constants.m_GuidClassificationDefPosPurchasingInvoiceGuid)
            };
            // Each position definition gets its own fixed guid. RemoveDefPosClassifications looks
            // the definitions up by these guids.
            result.Add(FClasifications.SaveClasificationDef(clasificationDef));

            var classification = new CClasification(
                new CIdentifier(new Guid(Constants.m_GuidClassificationPosPurchasingInvoiceGuid.ToString())),
                clasificationDef,
                "Klasyfikacja pozycji dokumentów zakupu - TALSAZO",
                "Klasyfikacja pozycji dokumentów zakupu - TALSAZO",
                "pozycje dokumentów zakupu",
                "DP",
                Constants.CsAPPLICATION_NAME,
                true,
                "id",
                Constants.CsClassificationPosPurchasingInvoiceTableName,
                null);
            // Unlike in CreateDefDocClassifications, the first five classifications here are added
            // without setting SaveDictValues.
            result.Add(FClasifications.AddClasification(classification, false));

            clasificationDef = new CClasificationDef
            {
                Application = Constants.CsAPPLICATION_NAME,
                Description = "Definicja klasyfikacji pozycji zamówień własnych - TALSAZO",
                Name = "Definicja klasyfikacji pozycji zamówień własnych - TALSAZO",
                Owner = Constants.CsAPPLICATION_NAME,
                Id = new CIdentifier(-1, Constants.m_GuidClassificationDefPosPurchasingOrderGuid)
            };
            result.Add(FClasifications.SaveClasificationDef(clasificationDef));

            classification = new CClasification(
                new CIdentifier(new Guid(Constants.m_GuidClassificationPosPurchasingOrderGuid.ToString())),
                clasificationDef,
                "Klasyfikacja pozycji zamówień własnych - TALSAZO",
                "Klasyfikacja pozycji zamówień własnych - TALSAZO",
                "pozycje zamówień własnych",
                "ZP",
                Constants.CsAPPLICATION_NAME,
                true,
                "id",
                Constants.CsClassificationPosPurchasingOrderTableName,
                null);
            result.Add(FClasifications.AddClasification(classification, false));

            clasificationDef = new CClasificationDef
            {
                Application = Constants.CsAPPLICATION_NAME,
                Description = "Definicja klasyfikacji pozycji dokumentów sprzedaży - TALSAZO",
                Name = "Definicja klasyfikacji pozycji dokumentów sprzedaży - TALSAZO",
                Owner = Constants.CsAPPLICATION_NAME,
                Id = new CIdentifier(-1, Constants.m_GuidClassificationDefPosSalesInvoiceGuid)
            };
            result.Add(FClasifications.SaveClasificationDef(clasificationDef));

            // The sales invoice positions reuse "DP" and the sales order positions below reuse
            // "ZP", matching their purchasing counterparts. Guids and table name constants tell
            // them apart.
            classification = new CClasification(
                new CIdentifier(new Guid(Constants.m_GuidClassificationPosSalesInvoiceGuid.ToString())),
                clasificationDef,
                "Klasyfikacja pozycji dokumentów sprzedaży - TALSAZO",
                "Klasyfikacja pozycji dokumentów sprzedaży - TALSAZO",
                "pozycje dokumentów sprzedaży",
                "DP",
                Constants.CsAPPLICATION_NAME,
                true,
                "id",
                Constants.CsClassificationPosSalesInvoiceTableName,
                null);
            result.Add(FClasifications.AddClasification(classification, false));

            clasificationDef = new CClasificationDef
            {
                Application = Constants.CsAPPLICATION_NAME,
                Description = "Definicja klasyfikacji pozycji zamówień obcych - TALSAZO",
                Name = "Definicja klasyfikacji pozycji zamówień obcych - TALSAZO",
                Owner = Constants.CsAPPLICATION_NAME,
                Id = new CIdentifier(-1, Constants.m_GuidClassificationDefPosSalesOrderGuid)
            };
            result.Add(FClasifications.SaveClasificationDef(clasificationDef));

            classification = new CClasification(
                new CIdentifier(new Guid(Constants.m_GuidClassificationPosSalesOrderGuid.ToString())),
                clasificationDef,
                "Klasyfikacja pozycji zamówień obcych - TALSAZO",
                "Klasyfikacja pozycji zamówień obcych - TALSAZO",
                "pozycje zamówień obcych",
                "ZP",
                Constants.CsAPPLICATION_NAME,
                true,
                "id",
                Constants.CsClassificationPosSalesOrderTableName,
                null);
            result.Add(FClasifications.AddClasification(classification, false));

            clasificationDef = new CClasificationDef
            {
                Application = Constants.CsAPPLICATION_NAME,
                Description = "Definicja klasyfikacji pozycji dokumentów magazynowych - TALSAZO",
                Name = "Definicja klasyfikacji pozycji dokumentów magazynowych - TALSAZO",
                Owner = Constants.CsAPPLICATION_NAME,
                Id = new CIdentifier(-1, Constants.m_GuidClassificationDefPosWarehouseDocumentGuid)
            };
            result.Add(FClasifications.SaveClasificationDef(clasificationDef));

            // The warehouse position classification passes "MZ" as its sixth argument, where the
            // warehouse document classification passes "MG".
            classification = new CClasification(
                new CIdentifier(new Guid(Constants.m_GuidClassificationPosWarehouseDocumentGuid.ToString())),
                clasificationDef,
                "Klasyfikacja pozycji dokumentów magazynowych - TALSAZO",
                "Klasyfikacja pozycji dokumentów magazynowych - TALSAZO",
                "pozycje dokumentów magazynowych",
                "MZ",
                Constants.CsAPPLICATION_NAME,
                true,
                "id",
                Constants.CsClassificationPosWarehouseDocumentTableName,
                null);
            result.Add(FClasifications.AddClasification(classification, false));

            // The warehouse delivery pair is created here, not in CreateDefDocClassifications. Its
            // guids appear in RemovePosClassifications and RemoveDefPosClassifications, so the
            // position removal methods also delete it.
            clasificationDef = new CClasificationDef
            {
                Application = Constants.CsAPPLICATION_NAME,
                Description = "Definicja klasyfikacji dostaw magazynowych - TALSAZO",
                Name = "Definicja klasyfikacji dostaw magazynowych - TALSAZO",
                Owner = Constants.CsAPPLICATION_NAME,
                Id = new CIdentifier(-1, Constants.m_GuidClassificationDefWarehouseDeliveryGuid)
            };
            result.Add(FClasifications.SaveClasificationDef(clasificationDef));

            classification = new CClasification(
                new CIdentifier(new Guid(Constants.m_GuidClassificationWarehouseDeliveryGuid.ToString())),
                clasificationDef,
                "Klasyfikacja dostaw magazynowych - TALSAZO",
                "Klasyfikacja dostaw magazynowych - TALSAZO",
                "dostawy magazynowe",
                "DW",
                Constants.CsAPPLICATION_NAME,
                true,
                "id",
                Constants.CsClassificationWarehouseDeliveryTableName,
                null);
            // Of the six classifications in this method, only this one sets SaveDictValues before
            // being added.
            classification.SaveDictValues = true;
            result.Add(FClasifications.AddClasification(classification, false));

            return result;
        }

        /// <summary>
        /// Removes six classifications, the five position classifications and the warehouse
        /// delivery one, by their classification guids. The lookup, null or empty check and
        /// exception capture work as in RemoveDocClassifications.
        /// </summary>
        static internal IResult RemovePosClassifications()
        {
            var result = new CResult("RemovePosClassifications - usuniecie klasyfikacji pozycji dokumentów HM");

            try
            {
                // The warehouse delivery guid is last, while the others are in reverse order of
                // creation.
                var guids = new List<Guid>()
                {
                    Constants.m_GuidClassificationPosWarehouseDocumentGuid,
                    Constants.m_GuidClassificationPosSalesOrderGuid,
                    Constants.m_GuidClassificationPosSalesInvoiceGuid,
                    Constants.m_GuidClassificationPosPurchasingOrderGuid,
                    Constants.m_GuidClassificationPosPurchasingInvoiceGuid,
                    Constants.m_GuidClassificationWarehouseDeliveryGuid
                };

                IList<IIdentifier> ids;
                result.AddAndVerify(FClasifications.GetClasificationsIdsByGuids(guids, out ids));

                if (ids != null && ids.Count > 0)
                {
                    result.AddAndVerify(FClasifications.RemoveClasifications(ids));
                }

            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }

        /// <summary>
        /// Removes the six definitions that CreateDefPosClassifications saved, passing true to
        /// RemoveClasificationsDefinitions as the other definition removals do.
        /// </summary>
        static internal IResult RemoveDefPosClassifications()
        {
            var result = new CResult("RemoveDefPosClassifications - usuniecie definicji klasyfikacji pozycji dokumentów HM");

            try
            {
                // Definition guids for the same six entries, including the warehouse delivery
                // definition.
                var guids = new List<Guid>()
                {
                    Constants.m_GuidClassificationDefPosWarehouseDocumentGuid,
                    Constants.m_GuidClassificationDefPosSalesOrderGuid,
                    Constants.m_GuidClassificationDefPosSalesInvoiceGuid,
                    Constants.m_GuidClassificationDefPosPurchasingOrderGuid,
                    Constants.m_GuidClassificationDefPosPurchasingInvoiceGuid,
                    Constants.m_GuidClassificationDefWarehouseDeliveryGuid
                };

                IList<IIdentifier> ids;
                result.AddAndVerify(FClasifications.GetClasificationsDefsIdsByGuids(guids, out ids));

                if (ids != null && ids.Count > 0)
                {
                    result.AddAndVerify(FClasifications.RemoveClasificationsDefinitions(ids, true));
                }
            }
            catch (Exception ex)
            {
                // An exception is kept in the result, so a failed removal does not stop the caller
                // from continuing.
                result.Add(ex);
            }

            return result;
        }

        /// <summary>
        /// Creates two pairs, for offers and offer positions. Application and Owner are set to
        /// Cs_CMF_APPLICATION instead of CsAPPLICATION_NAME. Both classifications set
        /// SaveDictValues and pass "Id" as the key column, where the other classifications in this
        /// file pass "id".
        /// </summary>
        static internal IResult CreateOfferClassifications()
        {
            var result = new CResult("CreateOfferClassifications");

            var clasificationDef = new CClasificationDef
            {
                Application = Constants.Cs_CMF_APPLICATION,
                Description = "Definicja klasyfikacji ofert - CMF",
                Name = "Definicja klasyfikacji ofert - CMF",
                Owner = Constants.Cs_CMF_APPLICATION,
                Id = new CIdentifier(-1, Constants.m_GuidClassificationDefOfferGuid)
            };
            result.Add(FClasifications.SaveClasificationDef(clasificationDef));

            // The sixth argument is "Offers" here and "OfferArticles" for positions, rather than
            // the two-letter values used above.
            var classification = new CClasification(
                new CIdentifier(new Guid(Constants.m_GuidClassificationOfferGuid.ToString())),
                clasificationDef,
                "Klasyfikacja ofert - CMF",
                "Klasyfikacja ofert - CMF",
                "oferty",
                "Offers",
                Constants.Cs_CMF_APPLICATION,
                true,
                "Id",
                Constants.CsClassificationOfferTableName,
                null);
            classification.SaveDictValues = true;
            result.Add(FClasifications.AddClasification(classification, false));

            clasificationDef = new CClasificationDef
            {
                Application = Constants.Cs_CMF_APPLICATION,
                Description = "Definicja klasyfikacji pozycji ofert - CMF",
                Name = "Definicja klasyfikacji pozycji ofert - CMF",
                Owner = Constants.Cs_CMF_APPLICATION,
                Id = new CIdentifier(-1, Constants.m_GuidClassificationDefOfferPosGuid)
            };
            result.Add(FClasifications.SaveClasificationDef(clasificationDef));

            classification = new CClasification(
                new CIdentifier(new Guid(Constants.m_GuidClassificationOfferPosGuid.ToString())),
                clasificationDef,
                "Klasyfikacja pozycji ofert - CMF",
                "Klasyfikacja pozycji ofert - CMF",
                "pozycje ofert",
                "OfferArticles",
                Constants.Cs_CMF_APPLICATION,
                true,
                "Id",
                Constants.CsClassificationOfferPosTableName,
                null);
            classification.SaveDictValues = true;
            result.Add(FClasifications.AddClasification(classification, false));

            return result;
        }

        /// <summary>
        /// Removes the offer and offer position classifications by their classification guids. A
        /// null or empty lookup result is skipped, and exceptions are captured in the result.
        /// </summary>
        static internal IResult RemoveOfferClassifications()
        {
            var result = new CResult("RemoveOfferClassifications");

            try
            {
                var guids = new List<Guid>()
                {
                    Constants.m_GuidClassificationOfferGuid,
                    Constants.m_GuidClassificationOfferPosGuid
                };

                IList<IIdentifier> ids;
                result.AddAndVerify(FClasifications.GetClasificationsIdsByGuids(guids, out ids));

                if (ids != null && ids.Count > 0)
                {
                    result.AddAndVerify(FClasifications.RemoveClasifications(ids));
                }
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }

        /// <summary>
        /// Removes the two offer definitions by their definition guids, passing true to
        /// RemoveClasificationsDefinitions, with the same empty-lookup and exception handling.
        /// </summary>
        static internal IResult RemoveDefOfferClassifications()
        {
            var result = new CResult("RemoveDefOfferClassifications");

            try
            {
                var guids = new List<Guid>()
                {
                    Constants.m_GuidClassificationDefOfferGuid,
                    Constants.m_GuidClassificationDefOfferPosGuid
                };

                IList<IIdentifier> ids;
                result.AddAndVerify(FClasifications.GetClasificationsDefsIdsByGuids(guids, out ids));

                if (ids != null && ids.Count > 0)
                {
                    result.AddAndVerify(FClasifications.RemoveClasificationsDefinitions(ids, true));
                }
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }
    }
}
