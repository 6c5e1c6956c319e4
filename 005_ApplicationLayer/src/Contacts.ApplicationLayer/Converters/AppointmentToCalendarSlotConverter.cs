/*
 * Turns the contacts bound to an appointment into one display line for a calendar slot. For each
 * contact it writes the first and last name; if both are empty it writes the content of the
 * contact's default email connection, and if there is none, the contractor name. Entries are
 * separated by a comma and a space. Long results are cut with an ellipsis, and the converter works
 * in one direction only.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Data;
using Contacts.BusinessLayer.Model;

namespace Contacts.ApplicationLayer.Converters
{
    [ExcludeFromCodeCoverage]
    public class AppointmentToCalendarSlotConverter : IValueConverter
    {
        /// <summary>
        /// Length limit for the joined text: longer text keeps its first fifty characters and gets
        /// "..." appended.
        /// </summary>
        private static int maxLenght = 50;
        private static string separator = ", ";

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return string.Empty;
            }

            // The bound value must be a List<object> whose first item is the List<Contact> to
            // show.
            var contacts = (List<Contact>)((value as List<object>)[0]);
            if (!contacts.Any())
            {
                return string.Empty;
            }

            string finalString = string.Empty;

            foreach (var contact in contacts)
            {
                if (!string.IsNullOrEmpty(contact.FirstName) || !string.IsNullOrEmpty(contact.LastName))
                {
                    finalString += contact.FirstName;
                    if (!string.IsNullOrEmpty(contact.LastName))
                    {
                        finalString += " " + contact.LastName;
                    }
                }
                else
                {
                    if (contact.Connections != null)
                    {
                        // The email branch adds its own separator and skips to the next contact,
                        // so the separator at the end of the loop is not added a second time.
                        if (contact.Connections.FirstOrDefault(x => x.IsDefault && x.ConnectionType == ConnectionType.Email) != null)
                        {
                            finalString += contact.Connections.FirstOrDefault(x => x.IsDefault && x.ConnectionType == ConnectionType.Email).Content;
                            finalString += separator;
                            continue;
                        }
                    }
                    if (!string.IsNullOrEmpty(contact.Contractor))
                    {
                        finalString += contact.Contractor;
                    }
                }

                finalString += separator;
            }

            // Short text loses its trailing separator, so 30 accumulated characters become 28.
            // Text over fifty characters, say 60, keeps only its first fifty plus "...", so a
            // separator can remain inside the cut.
            return finalString.Length <= maxLenght ? finalString.Substring(0, finalString.Length - separator.Length) : finalString.Substring(0, maxLenght) + "...";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
