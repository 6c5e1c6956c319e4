/*
 * Turns a numbering template into a document number by copying its literal text and replacing each
 * code after a '#' with the serial number, a date part, the user name, department data or the
 * currency. One static call scans the template left to right and keeps no state between calls.
 */
using System;
using PrilaDex.Handel.BusinessLayer.Entities;

namespace PrilaDex.HandelBusinessLayer.Services
{
    public class DocumentService
    {
        /// <summary>
        /// template must not be null. Example: serial 7 in month 3 turns 'FV/#N4/#M' into
        /// 'FV/0007/03'.
        /// </summary>
        public static string GenerateDocumentNumber(string template, int serialNumber, string userName, DateTime date, bool byDepartment, string currency, int departmentId, string departmentCode)
        {
            string resultValue = string.Empty;

            // A blank currency falls back to PLN, which only #c uses.
            if (string.IsNullOrWhiteSpace(currency))
                currency = "PLN";

            bool valid = true;
            int index = -1;

            // Each pass copies the text up to the next '#', then drops the '#' so that template
            // starts at the code character.
            while ((index = template.IndexOf('#')) != -1)
            {
                resultValue += template.Substring(0, index);
                template = template.Substring(index + 1, template.Length - index - 1);

                // A trailing '#' is dropped, so 'A# ' yields 'A '.
                if (!string.IsNullOrWhiteSpace(template))
                {
                    valid = true;

                    switch (template[0])
                    {
                        case '#': resultValue += "#"; break;

                        case 'N':
                        case 'n':
                            // One digit after N sets a minimum width of at most 9. The N is cut
                            // here, and the digit is cut by the trim below.
                            if (template.Length > 1 && char.IsDigit(template[1]))
                            {
                                int minimalLength = int.Parse(template[1].ToString());
                                template = template.Substring(1, template.Length - 1);

                                // Only short serials are padded: N2 with 1234 gives 1234.
                                if (minimalLength > serialNumber.ToString().Length)
                                {
                                    minimalLength -= serialNumber.ToString().Length;

                                    for (; minimalLength > 0; minimalLength--)
                                        resultValue += "0";
                                }
                            }

                            resultValue += serialNumber.ToString();
                            break;

                        // Upper-case codes pad to two digits, so day 5 gives 05 with D and 5 with
                        // d.
                        case 'D': resultValue += date.ToString("dd"); break;
                        case 'd': resultValue += date.Day.ToString(); break;
                        case 'M': resultValue += date.ToString("MM"); break;
                        case 'm': resultValue += date.Month.ToString(); break;
                        case 'R': resultValue += date.Year.ToString(); break;
                        case 'r': resultValue += date.ToString("yy"); break;

                        case 'U':
                        case 'u': resultValue += userName; break;

                        // Day 36 gives 036 with Q and 36 with q.
                        case 'Q': resultValue += date.DayOfYear.ToString("000"); break;
                        case 'q': resultValue += date.DayOfYear.ToString(); break;

                        // A department id of 0 writes nothing here, though #w writes 0.
                        case 'k':
                            if (departmentId != 0)
                                resultValue += departmentId.ToString();
                            break;

                        case 'W':
                            if (!byDepartment)
                                resultValue += departmentCode;
                            break;

                        case 'w':
                            if (!byDepartment)
                                resultValue += departmentId.ToString();
                            break;

                        case 'c': resultValue += currency; break;

                        // An unknown code is kept as plain text, so '#X' yields 'X'.
                        default: valid = false; break;
                    }

                    if (valid)
                        template = template.Substring(1, template.Length - 1);
                }
            }

            resultValue += template;
            return resultValue;
        }
    }
}
