/*
 * Builds a document number from a template in which '#' followed by a letter is replaced by the
 * serial number, a date part, the user name, department data, the contractor id or the currency.
 * GenerateDocumentNumber is static and works only on its arguments. The instance holds a fixed
 * list of macro codes with descriptions that GetAvaialbleMacros returns; expansion does not read
 * that list, so a new macro needs a case in the switch as well.
 */
namespace PrilaDex.Handel.BusinessLayer.Services
{
    using System;
    using System.Collections.Generic;
    using HandelBusinessLayer.Entities;
    using DTO;

    public class NumerationService
    {
        private readonly List<Macro> macros = new List<Macro>()
        {
            new Macro { Value = "#n", Description = "Numer kolejny" },
            new Macro { Value = "#d", Description = "Dzień miesiąca" },
            new Macro { Value = "#D", Description = "Dwucyfrowy dzień miesiąca" },
            new Macro { Value = "#m", Description = "Numer miesiąca" },
            new Macro { Value = "#M", Description = "Dwucyfrowy numer miesiąca" },
            new Macro { Value = "#r", Description = "Dwucyfrowy numer roku" },
            new Macro { Value = "#R", Description = "Czterocyfrowy numer roku" },
            new Macro { Value = "#u", Description = "Skrót użytkownika" },
            new Macro { Value = "#q", Description = "Dzień roku" },
            new Macro { Value = "#Q", Description = "Trzycyfrowy dzień roku" },
            new Macro { Value = "#w", Description = "ID działu" },
            new Macro { Value = "#W", Description = "Kod działu" },
            new Macro { Value = "#k", Description = "ID Fk kontrahenta" },
            new Macro { Value = "#c", Description = "Waluta" }
        };

        /// <summary>
        /// Example: template "FV/#n4/#u", serial 42, user "AB". The first '#' leaves "FV/" and
        /// "n4/#u"; 'n' with digit 4 pads 42 to "0042" and drops "n4"; the next '#' adds "/" and
        /// 'u' adds "AB", giving "FV/0042/AB".
        /// </summary>
        public static string GenerateDocumentNumber(string template, int serialNumber, string userName, DateTime date, bool byDepartment, string currency,
            string departmentIdName, string departmentCode, int contractorId)
        {
            var strNumber = string.Empty;

            // A blank currency falls back to PLN for the #c macro.
            if(string.IsNullOrWhiteSpace(currency))
                currency = "PLN";

            var isValidMacro = true;
            var index = -1;
            // Each pass copies the text before the next '#', cuts the template past it and expands
            // the following character; text after the last macro is appended once the loop ends.
            while ((index = template.IndexOf('#')) != -1)
            {
                strNumber += template.Substring(0, index);
                template = template.Substring(index + 1, template.Length - (index + 1));
                // A '#' at the very end, or followed only by whitespace, produces nothing for
                // itself.
                if (!string.IsNullOrWhiteSpace(template))
                {
                    isValidMacro = true;
                    switch (template[0])
                    {
                        // "##" yields one literal '#'.
                        case '#':
                            strNumber += "#";
                            break;
                        case 'N':
                        case 'n':

                            // Only one digit is read as the width, so padding reaches at most 9
                            // characters, and a serial longer than the width is written in full.
                            // The letter is dropped here and the digit by the cut after the
                            // switch.
                            if (template.Length > 1 && char.IsDigit(template[1]))
                            {
                                int count = int.Parse(template[1].ToString());
                                template = template.Substring(1, template.Length - 1);
                                if (count > serialNumber.ToString().Length)
                                {
                                    count -= serialNumber.ToString().Length;
                                    for (; count > 0; count--)
                                    {
                                        strNumber += "0";
                                    }
                                }
                            }
                            strNumber += serialNumber;
                            break;
                        // 'D' pads the day to two digits and 'd' does not: day 5 gives "05" and
                        // "5" respectively.
                        case 'D':
                            strNumber += date.ToString("dd");
                            break;
                        case 'd':
                            strNumber += date.Day;
                            break;
                        case 'M':
                            strNumber += date.ToString("MM");
                            break;
                        case 'm':
                            strNumber += date.Month;
                            break;
                        case 'R':
                            strNumber += date.Year;
                            break;
                        case 'r':
                            strNumber += date.ToString("yy");
                            break;
                        case 'U':
                        case 'u':
                            strNumber += userName;
                            break;
                        // 'Q' pads the day of year to three digits, so 45 becomes "045".
                        case 'Q':
                            strNumber += date.DayOfYear.ToString("000");
                            break;
                        case 'q':
                            strNumber += date.DayOfYear;
                            break;
                        // A contractor id of zero or less writes nothing.
                        case 'k':
                            if (contractorId > 0)
                                strNumber += contractorId;
                            break;
                        // Department code and id are written only when byDepartment is false;
                        // otherwise these macros expand to nothing.
                        case 'W':
                            if (!byDepartment)
                            {
                                strNumber += departmentCode;
                            }
                            break;

                        case 'w':
                            if (!byDepartment)
                            {
                                strNumber += departmentIdName;
                            }
                            break;
                        case 'c':
                            strNumber += currency;
                            break;
                        // An unknown letter is not consumed, so the '#' disappears but the letter
                        // stays as plain text: "#x1" gives "x1".
                        default:
                            isValidMacro = false;
                            break;

                    }
                    if (isValidMacro)
                        template = template.Substring(1, template.Length - 1);
                }
            }

            strNumber += template;

            return strNumber;
        }

        /// <summary>
        /// Returns the instance's own list, not a copy.
        /// </summary>
        public List<Macro> GetAvaialbleMacros()
        {
            return macros;
        }
    }
}
