namespace PrilaDex.HandelBusinessLayer.Enums
{
    /// <summary>
    /// Typy dokumentów wchodzących w skład modułu Sfera.
    /// </summary>
    public enum DocumentTypeEnum : short
    {
        /// <summary>
        /// Brak typu
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// OFFS_KS
        /// </summary>
        OFFS_KS = 30,
        /// <summary>
        /// Faktura VAT sprzedaży.
        /// </summary>
        FVS = 40,
        /// <summary>
        /// Faktura koszt sprzedaży
        /// </summary>
        FKS = 41,
        /// <summary>
        /// Rachunek uproszczony sprzedaży
        /// </summary>
        RUS = 42,
        /// <summary>
        /// Rachunek - koszty sprzedaży
        /// </summary>
        RKS = 43,
        /// <summary>
        /// Faktura proforma
        /// </summary>
        PRO = 44,
        /// <summary>
        /// Dokument wewnetrzny - koszty sprzedaży
        /// </summary>
        DXK = 45,
        /// <summary>
        /// Dokument wewnetrzny uproszczony - sprzedaży
        /// </summary>
        DEX = 46,
        /// <summary>
        /// Wydanie zewnętrzne
        /// </summary>
        WZ = 49,
        /// <summary>
        /// Paragon
        /// </summary>
        PAR = 50,
        /// <summary>
        /// Paragon koszt sprzedaży
        /// </summary>
        PRK = 51,
        /// <summary>
        /// Nota księgowa
        /// </summary>
        NL = 58,
        /// <summary>
        /// Zamówienie odbiorcy
        /// </summary>
        ZOB = 59,
        /// <summary>
        /// Kompensata przychodowa
        /// </summary>
        KP = 60,
        /// <summary>
        /// Kompensata rozchodowa
        /// </summary>
        KW = 61,
        /// <summary>
        /// Przekazanie przychodowe
        /// </summary>
        BP = 62,
        /// <summary>
        /// Przekazanie rozchodowe
        /// </summary>
        BW = 63,
        /// <summary>
        /// Odwołanie zamówienia - Przychód
        /// </summary>
        CP = 64,
        /// <summary>
        /// Odwołanie zamówienia - rozchód
        /// </summary>
        CW = 65,
        /// <summary>
        /// Dokument plus
        /// </summary>
        WPL = 66,
        /// <summary>
        /// Dokument minus
        /// </summary>
        WYP = 67,
        /// <summary>
        /// Faktura VAT zakupu
        /// </summary>
        FVZ = 68,
        /// <summary>
        /// Faktura koszt zakupu
        /// </summary>
        FKZ = 69,
        /// <summary>
        /// Rachunek uproszczony zakupu
        /// </summary>
        RUZ = 70,
        /// <summary>
        /// Rachunek koszt zakupu
        /// </summary>
        RKZ = 71,
        /// <summary>
        /// Przyjęcie wewnętrzne
        /// </summary>
        DIM = 72,
        /// <summary>
        /// Przyjęcie wewnętrzne rozliczenie kosztu
        /// </summary>
        DKM = 73,
        /// <summary>
        /// Przyjęcie z zakupu
        /// </summary>
        PW = 74,
        /// <summary>
        /// Przyjęcie z zakupu - koszt
        /// </summary>
        PWK = 75,
        /// <summary>
        /// Przyjęcie - różnice
        /// </summary>
        RW = 76,
        /// <summary>
        /// Przyjęcie - różnice koszt
        /// </summary>
        RWK = 77,
        /// <summary>
        /// Wydanie Magazyn
        /// </summary>
        WZM = 78,
        /// <summary>
        /// Faktura zaliczkowa sprzedaży
        /// </summary>
        FAS = 79,
        /// <summary>
        /// Faktura koszt zaliczkowa sprzedaży
        /// </summary>
        FAK = 80,
        /// <summary>
        /// Przyjęcie zleceniobiorcy - koszt
        /// </summary>
        PZK = 81,
        /// <summary>
        /// Przyjęcie partnera - magazyn
        /// </summary>
        MMP = 82,
        /// <summary>
        /// Przyjęcie partnera - magazyn koszt
        /// </summary>
        MKP = 83,
        /// <summary>
        /// Wydanie partnera - magazyn
        /// </summary>
        MMM = 84,
        /// <summary>
        /// Wydanie partnera - magazyn koszt
        /// </summary>
        MKM = 85,
        /// <summary>
        /// Przyjęcie Zamówienie Zewnętrzne
        /// </summary>
        ZMO = 86,
        /// <summary>
        /// Wydanie Zamówienie Zewnętrzne
        /// </summary>
        ZMW = 87,
        /// <summary>
        /// Wydanie zleceniobiorcy - koszt
        /// </summary>
        WZK = 88,
        /// <summary>
        /// Przyjęcie zleceniobiorcy - magazyn
        /// </summary>
        PZM = 89,
        /// <summary>
        /// Wydanie zamawiającego - magazyn
        /// </summary>
        KWM = 90,
        /// <summary>
        /// Przyjęcie zamawiającego - magazyn
        /// </summary>
        PWM = 91,
        /// <summary>
        /// Przyjęcie Reklamacji
        /// </summary>
        ZRZ = 97,
        /// <summary>
        /// Przyjęcie Reklamacji - koszt
        /// </summary>
        ZRK = 98,
        /// <summary>
        /// Faktura VAT do paragonu.
        /// </summary>
        FVR = 99,
        /// <summary>
        /// Faktura VAT do paragonu - koszt.
        /// </summary>
        FKR = 100,
        /// <summary>
        /// Faktura VAT do zamówienia zewnętrznego.
        /// </summary>
        FVW = 101,
        /// <summary>
        /// Faktura VAT koszt do zamówienia zewnętrznego.
        /// </summary>
        FKW = 102,
        /// <summary>
        /// Zamówienie Zewnętrzne Obce Walutowe.
        /// </summary>
        ZWO = 103,
        /// <summary>
        /// Zamówienie Zewnętrzne Nasze Walutowe.
        /// </summary>
        ZWW = 104,
        /// <summary>
        /// Faktura VAT korekta do dokumentu magazynowego.
        /// </summary>
        FVM = 106,
        /// <summary>
        /// Koszt określony dokumentem FVM.
        /// </summary>
        FKM = 107,
        /// <summary>
        /// Faktura WK sprzedaży
        /// </summary>
        FZS = 108,
        /// <summary>
        /// Faktura WK sprzedaży - koszt
        /// </summary>
        KZS = 109,
        /// <summary>
        /// Rozliczenie pracowników nieetatowych 
        /// </summary>
        RPN = 110,
        /// <summary>
        /// Faktura WK zakupu - koszt.
        /// </summary>
        KZZ = 111,
        /// <summary>
        /// Faktura korekta WK sprzedaży
        /// </summary>
        ZKS = 112,
        /// <summary>
        /// Faktura korekta WK zakupu - koszt
        /// </summary>
        ZKZ = 113,
        /// <summary>
        /// Wewnątrzwspólnotowa dostawa towarów
        /// </summary>
        WDT = 114,
        /// <summary>
        /// Wewnątrzwspólnotowe nabycie towarów
        /// </summary>
        WNT = 115,
        /// <summary>
        /// Faktura WK sprzedaży WDT
        /// </summary>
        FWS = 116,
        /// <summary>
        /// Faktura WK zakupu WNT – koszt
        /// </summary>
        FWZ = 117,
        /// <summary>
        /// Faktura korekta WK sprzedaży WDT
        /// </summary>
        WKS = 118,
        /// <summary>
        /// Faktura korekta WK zakupu WNT - koszt
        /// </summary>
        WKZ = 119,
        /// <summary>
        /// Faktura korekta WK sprzedaży przysługującej WDT - koszt sprzedaży
        /// </summary>
        WDK = 120,
        /// <summary>
        /// Faktura korekta WK zakupu WNT – koszt
        /// </summary>
        WNK = 121,
        /// <summary>
        /// Faktura korekta sprzedaży
        /// </summary>
        ZSK = 122,
        /// <summary>
        /// Faktura korekta WK sprzedaży - koszt
        /// </summary>
        ZZK = 123,
        /// <summary>
        /// Faktura proforma WK sprzedaży
        /// </summary>
        FVT = 124,
        /// <summary>
        /// Faktura WK koszt sprzedaży
        /// </summary>
        FTK = 125,
        /// <summary>
        /// Paragon uproszczony sprzedaży
        /// </summary>
        REX = 126,
        /// <summary>
        /// Paragon koszt sprzedaży
        /// </summary>
        RXK = 127,
        /// <summary>
        /// Faktura zaliczkowa z paragonem
        /// </summary>
        FZZ = 128,
        /// <summary>
        /// Dostawa bezpośrednia WK zakup z powiązaniem
        /// </summary>
        WDP = 129,
        /// <summary>
        /// Dostawa bezpośrednia WK zakup - koszt z powiązaniem
        /// </summary>
        WPK = 130,
        /// <summary>
        /// Przyjęcie zleceniobiorcy WK zakup z powiązaniem
        /// </summary>
        PZP = 131,
        /// <summary>
        /// Przyjęcie zleceniobiorcy WK zakup - koszt z powiązaniem
        /// </summary>
        PPK = 132,
        /// <summary>
        /// Przyjęcie RMA WK zakup z powiązaniem
        /// </summary>
        ZLP = 133,
        /// <summary>
        /// Przyjęcie WK zakup - magazynowe
        /// </summary>
        SKO = 134,
        /// <summary>
        /// Przyjęcie WK zakup - magazynowe koszt
        /// </summary>
        SKK = 135,
        /// <summary>
        /// Wydaje WK sprzedaż - magazynowe
        /// </summary>
        SZA = 136,
        /// <summary>
        /// Wydanie WK sprzedaż - magazynowe koszt
        /// </summary>
        SZK = 137,
        /// <summary>
        /// Dostawa bezpośrednia WK sprzedaż z powiązaniem
        /// </summary>
        ZVW = 138,
        /// <summary>
        /// Dostawa bezpośrednia WK sprzedaż - koszt z powiązaniem
        /// </summary>
        ZWK = 139,
        /// <summary>
        /// Przyjęcie WK zakup - magazynowe z powiązaniem
        /// </summary>
        SKW = 150,
        /// <summary>
        ///     Przyjęcie WK zakup - magazynowe koszt z powiązaniem
        /// </summary>
        SKWK = 151,
        /// <summary>
        /// Wydaje WK sprzedaż - magazynowe z powiązaniem
        /// </summary>
        SZW = 152,
        /// <summary>
        /// Wydanie WK sprzedaż - magazynowe koszt z powiązaniem
        /// </summary>
        SZWK = 153,
        /// <summary>
        /// Rejestracja odwrócenia VAT WE/WY
        /// </summary>
        RO = 154,
        /// <summary>
        /// Rejestracja odwrócenia VAT WE/WY koszt
        /// </summary>
        RKO = 155,
        /// <summary>
        /// Rejestr zakupów websklep koszt
        /// </summary>
        WB = 156,
        /// <summary>
        /// SRK has the value 80, the same as FAK, so at runtime the two names are one value. A
        /// switch cannot list both, ToString or GetName for 80 may return either name, and a stored
        /// 80 cannot be told apart. It is also the only member out of ascending order. The enum is
        /// backed by short, so every value, up to the current 1138, must stay within 32767. Members
        /// prefixed TYPE_EX add 1000 to the number in their name, e.g. TYPE_EX97_SALE_RW = 1097.
        /// These codes use a different numbering from DocumentsTypesDescriptionsEnum below: ZMO is
        /// 86 here but 5418 there, so a value of one enum is not a valid value of the other.
        /// </summary>
        SRK = 80,
        /// <summary>
        /// Zamówienia websklepów WK sprzedaż
        /// </summary>
        NZW = 157,
        /// <summary>
        /// Zamówienie websklepów WK sprzedaż - koszt
        /// </summary>
        NZWK = 158,
        /// <summary>
        /// Zamówienie od dostawcy WK zakupu.
        /// </summary>
        NZZ = 159,
        /// <summary>
        /// Zamówienie od dostawcy WK zakupu - koszt.
        /// </summary>
        NZZK = 160,
        /// <summary>
        /// Faktura zakupu (typ 368).
        /// </summary>
        TYPE_368_PURCHASE_INV = 368,
        /// <summary>
        /// Rachunek zakupu (typ 370).
        /// </summary>
        TYPE_370_PURCHASE_PR = 370,
        /// <summary>
        /// Faktura sprzedaży (typ 372).
        /// </summary>
        TYPE_372_SALE_INV = 372,
        /// <summary>
        /// RW (typ rozszerzony 97).
        /// </summary>
        TYPE_EX97_SALE_RW = 1097,
        /// <summary>
        /// OT (typ rozszerzony 99).
        /// </summary>
        TYPE_EX99_PURCHASE_OT = 1099,
        /// <summary>
        /// PZ (typ rozszerzony 106).
        /// </summary>
        TYPE_EX106_PURCHASE_RG = 1106,
        /// <summary>
        /// OS (typ rozszerzony 115).
        /// </summary>
        TYPE_EX115_SALE_TO = 1115,
        /// <summary>
        /// Zamówienie handlowe (typ rozszerzony 138).
        /// </summary>
        TYPE_EX138_SALE_TZ = 1138

    }

    /// <summary>
    /// Typy dokumentów z działu 3.0 FKB wystepujące w tablicy DT_DocumetsTypesDescriptions.
    /// </summary>
    public enum DocumentsTypesDescriptionsEnum : short
    {
        /// <summary>
        /// Zamówienie od odbiorcy
        /// </summary>
        ZMO = 5418,
        /// <summary>
        /// Faktura sprzedaży
        /// </summary>
        FVS = 5400,
        /// <summary>
        /// Faktura kosztowa sprzedaży
        /// </summary>
        FKS = 5401,
        /// <summary>
        /// Wydanie zewnętrzne
        /// </summary>
        WZM = 5404,
        /// <summary>
        /// Przyjęcie od zleceniobiorcy - magazyn
        /// </summary>
        PZM = 5406
    }
}
