using System;
using System.Collections.Generic;
using System.Linq;

namespace Contacts.BusinessLayer.Common
{
    /// <summary>
    /// Sprawdza, czy plik o danym rozszerzeniu może zostać dodany jako załącznik.
    /// </summary>
    public class FileFormatChecker
    {
        private static readonly string[] _forbiddenExtensions =
        {
            ".exe", ".com", ".bat", ".cmd", ".msi", ".msp", ".scr", ".pif", ".cpl", ".dll", ".vbs", ".vbe", ".js", ".jse", ".wsf", ".wsh", ".ps1", ".reg", ".lnk", ".hta", ".jar"
        };

        /// <summary>
        /// Zwraca false dla rozszerzenia niedozwolonego (errorMessage pusty: plik trafia na wspólną listę odrzuconych)
        /// albo dla pliku bez rozszerzenia (errorMessage z treścią błędu: dodawanie jest przerywane).
        /// </summary>
        public bool CheckIfFormatIsOk(string extension, out string errorMessage)
        {
            errorMessage = string.Empty;

            if (string.IsNullOrWhiteSpace(extension) || extension.Trim() == ".")
            {
                errorMessage = "Nie można dodać pliku bez rozszerzenia.";
                return false;
            }

            var normalized = extension.Trim().ToLowerInvariant();
            if (!normalized.StartsWith("."))
            {
                normalized = "." + normalized;
            }

            return !_forbiddenExtensions.Contains(normalized);
        }

        public string PrepareAndGetFormatedErrorMessage(List<string> filesNames)
        {
            return (filesNames.Count == 1 ? "Nie można dodać pliku w niedozwolonym formacie: " : "Nie można dodać plików w niedozwolonym formacie: ")
                + string.Join(", ", filesNames) + Environment.NewLine
                + "Niedozwolone formaty: " + string.Join(", ", _forbiddenExtensions);
        }
    }
}
