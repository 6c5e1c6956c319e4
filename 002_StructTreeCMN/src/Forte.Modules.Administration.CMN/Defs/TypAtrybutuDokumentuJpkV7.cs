namespace Forte.Modules.Administration.CMN.Defs
{
    /// <summary>
    /// Typ atrybutu dokumentu JPK_V7: po której stronie ewidencji (sprzedaż, zakup) atrybut może wystąpić.
    /// Wartość zapisywana jako bajt w atrybucie "Typ atrybutu dokumentu JPK V7" elementów słownika.
    /// </summary>
    public enum TypAtrybutuDokumentuJpkV7 : byte
    {
        Sprzedaz = 1,
        Zakup = 2,
        SprzedazIZakup = 3
    }
}
