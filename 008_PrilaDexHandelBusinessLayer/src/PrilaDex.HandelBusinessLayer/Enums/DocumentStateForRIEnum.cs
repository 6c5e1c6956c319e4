using System.ComponentModel;

namespace PrilaDex.HandelBusinessLayer.Enums
{
    /// <summary>
    /// Typ reakcji na dokument błędny - wyświetlania komunikatów.
    /// </summary>
    public enum DocumentStateForRIEnum
    {
        [Description("Wyświetl komunikat")]
        ShowMessage = 0,
        [Description("Wyświetl komunikat i zatrzymaj zapis")]
        ShowMessageAndStop = 1,
        [Description("Wyświetl komunikat i zapytaj czy kontynuować")]
        ShowMessageAndAsk = 2
    }
}
