/*
 * Checks how NumerationService.GenerateDocumentNumber expands # macros in a numbering template.
 * The values come from the counter, user, date, currency, contractor, department and a further
 * number. It also checks that every macro the service lists gets expanded.
 */
using System;
using PrilaDex.Handel.BusinessLayer.Services;
using Xunit;

namespace PrilaDex.Handel.BusinessLayer.Tests
{
    public class NumerationServiceTests
    {
        private static readonly DateTime Date = new DateTime(2026, 3, 5);

        [Fact]
        public void GenerateDocumentNumber_BuildsNumberFromTemplate()
        {
            // #N4 pads counter 7 to 0007, #M gives the two-digit month 03, #R gives the four-digit
            // year and #u gives the user ADM.
            var number = NumerationService.GenerateDocumentNumber("OF #N4/#M/#R/#u", 7, "ADM", Date, false, null, "", "", 0);

            Assert.Equal("OF 0007/03/2026/ADM", number);
        }

        /// <summary>
        /// Lower-case letters give unpadded values and upper-case letters padded ones; #N with a
        /// digit pads the counter to that width. #q is the day of the year, 31 + 28 + 5 = 64,
        /// padded to 064. ## yields a literal #, and an unknown macro such as #x loses its #.
        /// </summary>
        [Theory]
        [InlineData("#n", "7")]
        [InlineData("#N1", "7")]
        [InlineData("#N3-#n", "007-7")]
        [InlineData("#d.#D", "5.05")]
        [InlineData("#m.#M", "3.03")]
        [InlineData("#r.#R", "26.2026")]
        [InlineData("#q.#Q", "64.064")]
        [InlineData("##", "#")]
        [InlineData("#c", "PLN")]
        [InlineData("A#xB", "AxB")]
        public void GenerateDocumentNumber_ExpandsMacrosAndPadding(string template, string expected)
        {
            Assert.Equal(expected, NumerationService.GenerateDocumentNumber(template, 7, "ADM", Date, false, "", "", "", 0));
        }

        [Fact]
        public void GenerateDocumentNumber_DepartmentAndContractorMacrosDependOnArguments()
        {
            // Argument order matters: #k takes the last number 12, #W the department DZ1, #w the
            // contractor value 3 and #c the currency.
            Assert.Equal("12/DZ1/EUR", NumerationService.GenerateDocumentNumber("#k/#W/#c", 1, "", Date, false, "EUR", "3", "DZ1", 12));
            Assert.Equal("3", NumerationService.GenerateDocumentNumber("#w", 1, "", Date, false, "", "3", "DZ1", 12));
            // With the flag set and the number 0, both macros come out empty.
            Assert.Equal("/", NumerationService.GenerateDocumentNumber("#k/#W", 1, "", Date, true, "", "3", "DZ1", 0));
        }

        [Fact]
        public void GetAvaialbleMacros_EveryListedMacroIsExpanded()
        {
            var macros = new NumerationService().GetAvaialbleMacros();

            // Each of the 14 listed macros must change its template and leave no # behind.
            Assert.Equal(14, macros.Count);
            foreach (var macro in macros)
            {
                var number = NumerationService.GenerateDocumentNumber(macro.Value, 7, "ADM", Date, false, "EUR", "3", "DZ1", 12);
                Assert.NotEqual(macro.Value, number);
                Assert.DoesNotContain("#", number);
            }
        }
    }
}
