/*
 * Checks that XmlToBIORecTranslator.TranslateSaleInvoice turns sale-document XML into script text
 * that defines FillIORec and fills xBIORec through one SetField call per value. Invoice builds the
 * input from a chosen price kind and contractor fragment. The tests assert exact script lines,
 * whose tab depth differs between header fields, contractor and position fields, and VAT-rate
 * fields.
 */
using PrilaDex.Handel.BusinessLayer.IORec;
using Xunit;

namespace PrilaDex.Handel.BusinessLayer.Tests
{
    public class XmlToBIORecTranslatorTests
    {
        /// <summary>
        /// Builds a single-position invoice with the contractor XML spliced in verbatim; the
        /// position has both a net and a gross price, so the price kind decides which one becomes
        /// cena.
        /// </summary>
        private static string Invoice(string priceKind, string contractor)
        {
            return "<SaleDocument>" +
                   "<RegisterMethod>1</RegisterMethod><InRegisterDate>2026-03-05T00:00:00</InRegisterDate>" +
                   "<DepartmentId>2</DepartmentId><IssueDate>2026-03-05T10:11:12</IssueDate>" +
                   "<DocumentTypeShortcut>FVS</DocumentTypeShortcut><DocumentNumerationShortcut>FV</DocumentNumerationShortcut>" +
                   "<OperationDate>2026-03-04T00:00:00</OperationDate>" + contractor +
                   "<PriceKind>" + priceKind + "</PriceKind><PriceTypeId>1</PriceTypeId>" +
                   "<DocumentPositions><SalePosition><IsSet>False</IsSet><ProductShortcut>KLAWIATURA</ProductShortcut>" +
                   "<Quantity>2</Quantity><Price>100.00</Price><PriceGross>123.00</PriceGross><VatRateId>5</VatRateId><OO>True</OO>" +
                   "</SalePosition></DocumentPositions>" +
                   "<PaymentDeadline>2026-03-19T00:00:00</PaymentDeadline>" +
                   "</SaleDocument>";
        }

        [Fact]
        public void TranslateSaleInvoice_WritesFillIORecScript()
        {
            // With price kind 0 and a contractor id, dates lose their time part and the contractor
            // code is looked up by id 41. The net 100.00 is used as cena, and OO True becomes
            // odwrotneObc 1.
            var script = XmlToBIORecTranslator.TranslateSaleInvoice(Invoice("0", "<ContractorId>41</ContractorId>"));

            Assert.Contains("Dispatch Sub FillIORec()", script);
            Assert.Contains("\txBIORec.SetField(\"metodaVAT\",\"0\")", script);
            Assert.Contains("\txBIORec.SetField(\"dataWystawienia\",\"2026-03-05\")", script);
            Assert.Contains("\txBIORec.SetField(\"seria\",\"FV\")", script);
            Assert.Contains("\t\txBIORec.SetField(\"khkod\",GetObjectKodById(\"BKontrahent\", \"41\"))", script);
            Assert.Contains("\t\txBIORec.SetField(\"kod\",\"KLAWIATURA\")", script);
            Assert.Contains("\t\txBIORec.SetField(\"cena\",\"100.00\")", script);
            Assert.Contains("\t\t\txBIORec.SetField(\"wartosc\",GetValueVATRateById(5))", script);
            Assert.Contains("\t\txBIORec.SetField(\"odwrotneObc\",\"1\")", script);
            Assert.Contains("\txBIORec.SetField(\"terminPlatnosci\",\"2026-03-19\")", script);
            Assert.EndsWith("\tFillIORec = xBIORec\r\nEndSub\r\n\r\n", script);
        }

        [Fact]
        public void TranslateSaleInvoice_GrossPricesContractorWithoutIdQuotedNameAndNoPaymentDeadline()
        {
            // Price kind 1 selects the gross 123.00. A contractor given only by its data is
            // written by name, with quotes and the newline escaped, and is never looked up by id.
            // A missing payment deadline yields an empty field.
            var script = XmlToBIORecTranslator.TranslateSaleInvoice(Invoice("1",
                "<ContractorData><Name>PHU \"Nowak\"\nHandel</Name><NIP>5250001009</NIP><Address><Country>PL</Country></Address></ContractorData>")
                .Replace("<PaymentDeadline>2026-03-19T00:00:00</PaymentDeadline>", ""));

            Assert.Contains("\t\txBIORec.SetField(\"cena\",\"123.00\")", script);
            Assert.Contains("\t\txBIORec.SetField(\"khnazwa\",\"PHU \\\"Nowak\\\"\\nHandel\")", script);
            Assert.Contains("\t\t\txBIORec.SetField(\"symbol\",\"PL\")", script);
            Assert.DoesNotContain("GetObjectKodById(\"BKontrahent\"", script);
            Assert.Contains("\txBIORec.SetField(\"terminPlatnosci\",\"\")", script);
        }
    }
}
