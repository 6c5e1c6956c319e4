/*
 * Builds the fixed entries of four dictionaries as in-memory lists. Constants holds four
 * dictionary Guids, and four static methods each return a new List of ElementDataContainer. Every
 * entry passes the same six constructor arguments in the same order: a fixed GUID string, a short
 * symbol, a label, a longer text, the flag true and an IExAttribute array. Only
 * _Zbierz_JpkV7AtrybutyDokumentu puts an attribute into that array. None of the methods reads the
 * Constants Guids or any shared state, so the methods can be called in any order and as often as
 * needed.
 */
using Forte.Modules.Administration.CMN.Defs;
using PrilaDex;
using PrilaDex.Modules.DocumentsRepository;
using Lorvomex.Common.StructTree.Struct;
using System;
using System.Collections.Generic;

namespace Forte.Modules.Administration.CMN
{
	/// <summary>
	/// Definicje danych predefiniowanych.
	/// </summary>
	class CMNPredefinedData
	{
        /// <summary>
        /// Definicje słowników CMN.
        /// </summary>
        internal static class Constants
        {
            /// <summary>
            /// Unikalny identyfikator słownika.
            /// </summary>
            public static readonly Guid dictJM = new Guid("C4C56D52-BF50-4344-8B23-E7A41160DC06");
            /// <summary>
            /// Unikalny identyfikator słownika.
            /// </summary>
            public static readonly Guid dictJpkV7GrupyTowarowe = new Guid("14196CC6-2477-40F2-9178-ED1B33232538");
            /// <summary>
            /// Unikalny identyfikator słownika.
            /// </summary>
            public static readonly Guid dictJpkV7AtrybutyDokumentu = new Guid("75552639-4E43-4002-AD56-43C4FD584445");
            /// <summary>
            /// Unikalny identyfikator słownika.
            /// </summary>
            public static readonly Guid dictZnacznikKontakty = new Guid("500CD078-3558-465A-9E23-8E728D9880F9");
        }

        /// <summary>
        /// Zbiera dane elementów 'JM'.
        /// </summary>
        internal static List<ElementDataContainer> _Zbierz_JM()
		{
			// Returns four unit entries in a collection initializer, in the order kg, l, m, szt.
			// Each call creates a new list and new containers, so a caller may change the result
			// without affecting later calls. The symbol and label are the same string in each
			// entry, and the fourth argument carries the full name, for example "kg", "kg",
			// "Kilogram". Each entry gets its own empty attribute array rather than a shared one.
			return new List<ElementDataContainer> {
				new ElementDataContainer("e5b4807f-0df0-4576-82bc-32d7cee493ad", "kg", "kg", "Kilogram", true, new IExAttribute[0]),
				new ElementDataContainer("51c9e001-6721-4eb1-a650-54f3b135eaaf", "l", "l", "Litr", true, new IExAttribute[0]),
				new ElementDataContainer("d4ff3258-68b9-48dc-956d-43a0c954856c", "m", "m", "Metr", true, new IExAttribute[0]),
				new ElementDataContainer("965687f4-dd7b-4b7f-b21b-bb67f319312c", "szt", "szt", "Sztuka", true, new IExAttribute[0])
			};
		}

        /// <summary>
        /// Zbiera dane elementów 'JpkV7GrupyTowarowe'.
        /// </summary>
        internal static List<ElementDataContainer> _Zbierz_JpkV7GrupyTowarowe()
        {
            // Returns thirteen entries whose symbols run from GTU_01 to GTU_13 in ascending order.
            // Each label repeats the two-digit number from its symbol followed by " - ", so GTU_07
            // gets the label "07 - Dostawa pojazdów oraz części samochodowych". The fourth
            // argument holds the full text, which can be far longer than the label, as in GTU_12.
            // No entry carries attributes. If an entry is added, its symbol, label prefix and GUID
            // all have to be written out by hand, because nothing here derives one from another.
            return new List<ElementDataContainer> {
                new ElementDataContainer("8B878B7E-9794-4834-96FF-5F5C1AF90BEA", "GTU_01", "01 - Dostawa napojów alkoholowych", "Dostawa napojów alkoholowych o zawartości alkoholu powyżej 1,2%, piwa oraz napojów alkoholowych będących mieszaniną piwa i napojów bezalkoholowych, w których zawartość alkoholu przekracza 0,5% (CN 2203-2208)", true, new IExAttribute[0]),
                new ElementDataContainer("391E66B1-9EF4-4B23-864A-4DA1C13F43D7", "GTU_02", "02 - Dostawa towarów, o których mowa w art. 103 ust. 5aa ustawy", "Dostawa towarów, o których mowa w art. 103 ust. 5aa ustawy", true, new IExAttribute[0]),
                new ElementDataContainer("B349204F-C86E-4616-AEC3-7D0C9543CAB0", "GTU_03", "03 - Dostawa oleju opałowego, olejów smarowych, pozostałych olejów, smarów plastycznych, olejów smarowych, preparatów smarowych", "Dostawa olejów opałowych nieujętych w lit. b, olejów smarowych i pozostałych olejów (CN od 2710 19 71 do 2710 19 83 i CN od 2710 19 87 do 2710 19 99, z wyłączeniem smarów plastycznych zaliczonych do kodu CN 2710 19 99), olejów smarowych (CN 2710 20 90) oraz preparatów smarowych (CN 3403, z wyłączeniem smarów plastycznych objętych tą pozycją)", true, new IExAttribute[0]),
                new ElementDataContainer("72E29770-0097-4B21-BD62-79789A72D316", "GTU_04", "04 - Dostawa wyrobów tytoniowych, suszu tytoniowego, płynu do papierosów elektronicznych i wyrobów nowatorskich", "Dostawa wyrobów tytoniowych, suszu tytoniowego, płynu do papierosów elektronicznych i wyrobów nowatorskich, w rozumieniu przepisów o podatku akcyzowym", true, new IExAttribute[0]),
                new ElementDataContainer("56F229DF-7DF7-4DCB-8CBF-F9C9415A3F31", "GTU_05", "05 - Dostawa odpadów", "Dostawa odpadów - wyłącznie określonych w poz. 79-91 załącznika nr 15 do ustawy", true, new IExAttribute[0]),
                new ElementDataContainer("8F876827-08C2-40A0-8B86-390A7869086C", "GTU_06", "06 - Dostawa urządzeń elektronicznych oraz części i materiałów do nich", "Dostawa urządzeń elektronicznych oraz części i materiałów do nich, wyłącznie określonych w poz. 7, 8, 59–63, 65, 66, 69 i 94–96 załącznika nr 15 do ustawy, a także folii typu stretch określonej w poz. 9 tego załącznika", true, new IExAttribute[0]),
                new ElementDataContainer("FCB0456D-7A1B-457B-B502-107A8FA43917", "GTU_07", "07 - Dostawa pojazdów oraz części samochodowych", "Dostawa pojazdów oraz części (CN od 8701 do 8708)", true, new IExAttribute[0]),
                new ElementDataContainer("9FBEC6DC-21CF-4029-91F2-0D12B5FFAA4B", "GTU_08", "08 - Dostawa metali szlachetnych oraz nieszlachetnych", "Dostawa metali szlachetnych oraz nieszlachetnych – wyłącznie określonych w poz. 1 załącznika nr 12 do ustawy oraz w poz. 12–25, 33–40, 45, 46, 56 i 78 załącznika nr 15 do ustawy", true, new IExAttribute[0]),
                new ElementDataContainer("256FC599-F76B-403F-8FC0-1E22D8242023", "GTU_09", "09 - Dostawa leków oraz wyrobów medycznych", "Dostawa produktów leczniczych, środków spożywczych specjalnego przeznaczenia żywieniowego oraz wyrobów medycznych – wyłącznie objętych obowiązkiem zgłoszenia, o którym mowa w art. 37av ust. 1 ustawy z dnia 6 września 2001 r. – Prawo farmaceutyczne (Dz. U. z 2021 r. poz. 974 i 981)", true, new IExAttribute[0]),
                new ElementDataContainer("196D8E36-F21A-4856-8909-A100AF862DB9", "GTU_10", "10 - Dostawa budynków, budowli i gruntów", "Dostawa budynków, budowli i gruntów oraz ich części i udziałów w prawie własności, w tym również zbycia praw, o których mowa w art. 7 ust. 1 ustawy", true, new IExAttribute[0]),
                new ElementDataContainer("AA93B193-FB22-4CCE-9BAE-265DD0783043", "GTU_11", "11 - Świadczenie usług w zakresie przenoszenia uprawnień do emisji gazów cieplarnianych", "Świadczenie usług w zakresie przenoszenia uprawnień do emisji gazów cieplarnianych, o których mowa w ustawie z dnia 12 czerwca 2015 r. o systemie handlu uprawnieniami do emisji gazów cieplarnianych (Dz. U. z 2021 r. poz. 332 i 1047)", true, new IExAttribute[0]),
                new ElementDataContainer("71A49B9C-6BCD-4EA4-950C-35198C51311D", "GTU_12", "12 - Świadczenie usług o charakterze niematerialnym", "Świadczenie usług o charakterze niematerialnym – wyłącznie: doradczych, w tym doradztwa prawnego i podatkowego oraz doradztwa związanego z zarządzaniem (PKWiU 62.02.1, 62.02.2, 66.19.91, 69.20.3, 70.22.11, 70.22.12, 70.22.13, 70.22.14, 70.22.15, 70.22.16, 70.22.3, 71.11.24, 71.11.42, 71.12.11, 71.12.31, 74.90.13, 74.90.15, 74.90.19), w zakresie rachunkowości i audytu finansowego (PKWiU 69.20.1, 69.20.2), prawnych (PKWiU 69.1), zarządczych (PKWiU 62.03, 63.11.12, 66.11.19, 66.30, 68.32, 69.20.4, 70.22.17, 70.22.2, 90.02.19.1), firm centralnych (PKWiU 70.1), marketingowych lub reklamowych (PKWiU 73.1), badania rynku i opinii publicznej (PKWiU 73.2), w zakresie badań naukowych i prac rozwojowych (PKWiU 72) oraz w zakresie pozaszkolnych form edukacji (PKWiU 85.5)", true, new IExAttribute[0]),
                new ElementDataContainer("22403389-E543-43B1-8C4C-0192DF4CCD19", "GTU_13", "13 - Świadczenie usług transportowych i gospodarki magazynowej", "Świadczenie usług transportowych i gospodarki magazynowej (PKWiU 49.4, 52.1)", true, new IExAttribute[0])
            };
        }

        /// <summary>
        /// Zbiera dane elementów 'JpkV7AtrybutyDokumentu'.
        /// </summary>
        internal static List<ElementDataContainer> _Zbierz_JpkV7AtrybutyDokumentu()
        {
            // Unlike the other builders, this one fills a local list with Add calls, one entry per
            // statement, and returns it at the end. The result is the same kind of fresh list,
            // with entries in insertion order. Every entry here carries an array with exactly one
            // CExAttribute. That attribute's two text arguments are always the same string, and
            // only its third argument, a TypAtrybutuDokumentuJpkV7 value cast to byte, differs
            // between entries.
            var _list = new List<ElementDataContainer>();
            // RO is the first of the entries tagged TypAtrybutuDokumentuJpkV7.Sprzedaz. The enum
            // value is stored as a byte through an explicit cast rather than as the enum itself. A
            // new entry should follow the same pattern: one CExAttribute with the repeated name
            // text and the cast kind.
            _list.Add(new ElementDataContainer("2A6803D8-2B94-4A06-B88B-E5FD18939958", "RO", "Dokument zbiorczy z kas fiskalnych", "Dokument zbiorczy wewnętrzny zawierający sprzedaż z kas rejestrujących", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.Sprzedaz)) }));
            // WEW is tagged SprzedazIZakup. This is one of three kinds used in the list, next to
            // Sprzedaz and Zakup. The label and the fourth argument are the same text here.
            _list.Add(new ElementDataContainer("4C8CB35A-5ADB-4EDE-B9AC-218026A79320", "WEW", "Dokument wewnętrzny", "Dokument wewnętrzny", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.SprzedazIZakup)) }));
            _list.Add(new ElementDataContainer("C27D9B44-1BE2-4784-A56C-F21AEC103E77", "FP", "Faktura do paragonu", "Faktura, o której mowa w art. 106h ust. 1 ustawy", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.Sprzedaz)) }));
            // MK is the first entry tagged Zakup. Only three entries in the list carry this kind:
            // MK, VAT_RR and IMP.
            _list.Add(new ElementDataContainer("AB551AC5-B3FA-4B9C-85C9-EE103571D2CA", "MK", "Faktura zakupu - metoda kasowa", "Faktura wystawiona przez podatnika będącego dostawcą lub usługodawcą, który wybrał metodę kasową rozliczeń określoną w art. 21 ustawy", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.Zakup)) }));
            // VAT_RR uses an underscore in its symbol. Its label and fourth argument differ only
            // by the article reference that ends the longer text.
            _list.Add(new ElementDataContainer("6B109CF0-834F-470F-876F-36D986A408F7", "VAT_RR", "Faktura VAT RR", "Faktura VAT RR, o której mowa w art. 116 ustawy", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.Zakup)) }));
            // The label and the longer text of SW both begin with the same parenthesized note. The
            // note is part of the strings themselves, and nothing here checks or acts on it. The
            // entry is still built with the flag true, like every other entry.
            _list.Add(new ElementDataContainer("6E5B0CA0-BD4B-4404-93F4-ACD1EA32CE72", "SW", "(Obow. do 06.2021) Dostawa w ramach sprzedaży wysyłkowej", "(Obow. do 06.2021) Dostawa w ramach sprzedaży wysyłkowej z terytorium kraju, o której mowa w art. 23 ustawy", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.Sprzedaz)) }));
            // EE carries the same kind of parenthesized prefix as SW. Its longer text cites the
            // same article, 28k, as the WSTO_EE entry further down, and both are tagged Sprzedaz.
            _list.Add(new ElementDataContainer("C209C321-0B6A-4F00-870B-E70D45E60E8E", "EE", "(Obow. do 12.2021) Usługi telekomunikacyjne lub nadawcze", "(Obow. do 12.2021) Świadczenie usług telekomunikacyjnych, nadawczych i elektronicznych, o których mowa w art. 28k ustawy", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.Sprzedaz)) }));
            _list.Add(new ElementDataContainer("128309A7-28C4-44B8-B418-633544B26224", "TP", "Jednostki/podmioty powiązane", "Istniejące powiązania między nabywcą a dokonującym dostawy towarów lub usługodawcą, o których mowa w art. 32 ust. 2 pkt 1 ustawy", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.Sprzedaz)) }));
            // TT_WNT and TT_D on the next line form a pair. Their labels share the suffix
            // "transakcja trójstronna uproszczona", both are tagged Sprzedaz, and each keeps its
            // own GUID.
            _list.Add(new ElementDataContainer("D73698B4-6620-4296-9ABF-6A7334FD4F63", "TT_WNT", "WNT - transakcja trójstronna uproszczona", "Wewnątrzwspólnotowe nabycie towarów dokonane przez drugiego w kolejności podatnika VAT w ramach transakcji trójstronnej w procedurze uproszczonej, o której mowa w dziale XII rozdziale 8 ustawy", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.Sprzedaz)) }));
            _list.Add(new ElementDataContainer("002268D2-4B5F-4A31-9F22-439B9C9519FD", "TT_D", "WDT - transakcja trójstronna uproszczona", "Dostawa towarów poza terytorium kraju dokonana przez drugiego w kolejności podatnika VAT w ramach transakcji trójstronnej w procedurze uproszczonej, o której mowa w dziale XII rozdziale 8 ustawy", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.Sprzedaz)) }));
            // MR_T and MR_UZ on the next line are the two margin entries. Their labels both start
            // with "Marża - ", and their longer texts cite articles 119 and 120 respectively.
            _list.Add(new ElementDataContainer("98998701-BF9A-4C72-B784-701938F36F59", "MR_T", "Marża - świadczenie usług turystycznych", "Świadczenie usług turystyki opodatkowane na zasadach marży zgodnie z art. 119 ustawy", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.Sprzedaz)) }));
            _list.Add(new ElementDataContainer("0C891AD8-BAE5-4A24-8A06-F61E0550CF26", "MR_UZ", "Marża - towary używane, dzieła sztuki, przedmioty kolekcjonerskie, antyki", "Dostawa towarów używanych, dzieł sztuki, przedmiotów kolekcjonerskich i antyków, opodatkowana na zasadach marży zgodnie z art. 120 ustawy", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.Sprzedaz)) }));
            // I_42 and I_63 on the next line differ only in the procedure number. That number
            // appears in the symbol, the label and the longer text, so a change to one of these
            // entries has to keep all three in step.
            _list.Add(new ElementDataContainer("2AC3C98F-DAD8-422A-A11E-839F31F4F578", "I_42", "WDT procedura celna 42", "Wewnątrzwspólnotowa dostawa towarów następująca po imporcie tych towarów w ramach procedury celnej 42 (import)", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.Sprzedaz)) }));
            _list.Add(new ElementDataContainer("EB52D728-29FD-44D2-ACAE-9EE1CE0CD413", "I_63", "WDT procedura celna 63", "Wewnątrzwspólnotowa dostawa towarów następująca po imporcie tych towarów w ramach procedury celnej 63 (import)", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.Sprzedaz)) }));
            // This entry and the next two share the B_ symbol prefix and are all tagged Sprzedaz.
            // B_SPV and B_SPV_DOSTAWA cite paragraphs 1 and 4 of article 8a, while B_MPV_PROWIZJA
            // cites article 8b.
            _list.Add(new ElementDataContainer("9E97202A-4687-421F-889B-66812C339F16", "B_SPV", "Transfer bonu jednego przeznaczenia", "Transfer bonu jednego przeznaczenia dokonany przez podatnika działającego we własnym imieniu, opodatkowany zgodnie z art. 8a ust. 1 ustawy", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.Sprzedaz)) }));
            _list.Add(new ElementDataContainer("D1A8A597-8EDB-4C18-990B-78D33DAF7AE5", "B_SPV_DOSTAWA", "Sprzedaż objęta bonem jednego przeznaczenia", "Dostawa towarów oraz świadczenie usług, których dotyczy bon jednego przeznaczenia na rzecz podatnika, który wyemitował bon zgodnie z art. 8a ust. 4 ustawy", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.Sprzedaz)) }));
            _list.Add(new ElementDataContainer("2960AE4A-430C-4F7E-8EB6-A59611CE70EC", "B_MPV_PROWIZJA", "Pośrednictwo sprzedaży bonów", "Świadczenie usług pośrednictwa oraz innych usług dotyczących transferu bonu różnego przeznaczenia, opodatkowane zgodnie z art. 8b ust. 2 ustawy", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.Sprzedaz)) }));
            // MPP is the second entry with a parenthesized prefix in its texts and the second
            // tagged SprzedazIZakup, after WEW.
            _list.Add(new ElementDataContainer("93EF8C60-C22A-44A8-80AD-51099EE30A61", "MPP", "(Obow. do 06.2021) Obowiązek podzielonej płatności", "(Obow. do 06.2021) Transakcja objęta obowiązkiem stosowania mechanizmu podzielonej płatności", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.SprzedazIZakup)) }));
            // IMP is the last Zakup entry in the list. Every entry after it is tagged either
            // Sprzedaz or SprzedazIZakup.
            _list.Add(new ElementDataContainer("B4DCEFDA-21D5-4BCC-A82C-F4E945AAA103", "IMP", "Podatek naliczony od importu", "Oznaczenie dotyczące podatku naliczonego z tytułu importu towarów, w tym importu towarów rozliczanego zgodnie z art. 33a ustawy", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.Zakup)) }));
            // WSTO_EE has the longest text in this list. Its label is a shortened form of that
            // text, so the two strings have to be edited separately.
            _list.Add(new ElementDataContainer("179BC615-2634-4034-9EE3-F20124EA431E", "WSTO_EE", "Wewnątrzwspólnotowa sprzedaż towarów na odległość oraz usług TNiE", "Wewnątrzwspólnotowa sprzedaż na odległość towarów, które w momencie rozpoczęcia ich wysyłki lub transportu znajdują się na terytorium kraju, oraz świadczenia usług telekomunikacyjnych, nadawczych i elektronicznych, o których mowa w art. 28k ustawy, na rzecz podmiotów niebędących podatnikami, posiadających siedzibę, stałe miejsce zamieszkania lub miejsce pobytu na terytorium państwa członkowskiego innym niż terytorium kraju", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.Sprzedaz)) }));
            _list.Add(new ElementDataContainer("C029B078-EF6C-4720-BC48-3CB93B767B3A", "IED", "Ułatwienie wewnątrzwspólnotowej sprzedaży towarów za pomocą interfejsu elektronicznego podmiotowi trzeciemu spoza UE", "Dostawa towarów, o której mowa w art. 7a ust. 1 i 2 ustawy, dokonanej przez podatnika ułatwiającego tę dostawę, który nie korzysta z procedury szczególnej, o której mowa w dziale XII w rozdziale 6a lub 9 ustawy lub w odpowiadających im regulacjach, dla której miejscem dostawy jest terytorium kraju", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.Sprzedaz)) }));
            // OFF, BFK and DI close the list. All three are tagged SprzedazIZakup, and their
            // labels refer to KSeF or, for BFK, to the form of the invoice. Their texts do not
            // cite the "ustawy" article that most entries above them refer to, except OFF, which
            // cites article 106nf.
            _list.Add(new ElementDataContainer("7DB06282-6DB4-4F20-8C80-D40E5121F420", "OFF", "Brak numeru w KSeF lub nie została przesłana do KSeF", "Faktura, o której mowa w art. 106nf ust. 1 ustawy, która na dzień złożenia ewidencji nie posiada numeru identyfikującego tę fakturę w Krajowym Systemie e-Faktur", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.SprzedazIZakup)) }));
            _list.Add(new ElementDataContainer("64F77706-FC68-4BE8-80B7-315B4C54F692", "BFK", "Faktura elektroniczna lub papierowa", "Faktura elektroniczna lub faktura w postaci papierowej", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.SprzedazIZakup)) }));
            _list.Add(new ElementDataContainer("57471E00-D5EE-40FF-AC21-637FBE934C9C", "DI", "Dokument poza KSeF", "Dowód inny niż faktura", true, new IExAttribute[] { new CExAttribute("Typ atrybutu dokumentu JPK V7", "Typ atrybutu dokumentu JPK V7", (byte)(TypAtrybutuDokumentuJpkV7.SprzedazIZakup)) }));
            // The returned list holds twenty-four entries in the order they were added. Sixteen
            // are tagged Sprzedaz, three Zakup and five SprzedazIZakup. The list is built again on
            // every call, so removing or reordering items in the result affects only that caller.
            return _list;
        }

        /// <summary>
        /// Zbiera dane elementów 'ZnacznikKontakty'.
        /// </summary>
        internal static List<ElementDataContainer> _Zbierz_ZnacznikiKontakty()
        {
            // Returns thirty-seven entries. The first has the symbol "0" and the label ".pusty".
            // It is followed by letters A to Z with consecutive symbols from "65" to "90", then
            // digits 0 to 9 with symbols from "91" to "100". For example, "znacznik C" gets "67",
            // and "znacznik 5" gets "96". The symbols are decimal strings, not numbers, so their
            // order comes from this list and not from sorting them as text, under which "100"
            // would come before "65". The label and longer text are the same in each entry, and no
            // entry carries attributes.
            return new List<ElementDataContainer> {
                new ElementDataContainer("F8EC31AB-0B80-4691-B056-AB51B3458222", "0", ".pusty", ".pusty", true, new IExAttribute[0]),
                new ElementDataContainer("CB2AE90E-807F-4BFB-A583-E758D6E8FB75", "65", "znacznik A", "znacznik A", true, new IExAttribute[0]),
                new ElementDataContainer("A34A23E8-00AB-485D-9DF2-77FC2BBF1EB1", "66", "znacznik B", "znacznik B", true, new IExAttribute[0]),
                new ElementDataContainer("0F107644-53C3-42AA-AFDC-7FC190D9D431", "67", "znacznik C", "znacznik C", true, new IExAttribute[0]),
                new ElementDataContainer("3724286A-FD2C-4B9A-BB5D-68694CAC1015", "68", "znacznik D", "znacznik D", true, new IExAttribute[0]),
                new ElementDataContainer("831E526A-5712-4914-84E1-F7D5EF7F1A02", "69", "znacznik E", "znacznik E", true, new IExAttribute[0]),
                new ElementDataContainer("57012C1B-F98C-410A-8626-3EBCE46ADC27", "70", "znacznik F", "znacznik F", true, new IExAttribute[0]),
                new ElementDataContainer("60DB5961-F843-4FE9-9E22-15E54AC1FF86", "71", "znacznik G", "znacznik G", true, new IExAttribute[0]),
                new ElementDataContainer("95FF3D60-9F34-4AEC-BC84-FEFAFA30C437", "72", "znacznik H", "znacznik H", true, new IExAttribute[0]),
                new ElementDataContainer("166E5C14-C9AD-4AAB-B338-8057CB110CA9", "73", "znacznik I", "znacznik I", true, new IExAttribute[0]),
                new ElementDataContainer("E9CECCDE-D0B8-4EBE-9FF5-C392B5CF0A8C", "74", "znacznik J", "znacznik J", true, new IExAttribute[0]),
                new ElementDataContainer("E69BE913-DCE1-46BC-8CBC-B117794B0C4D", "75", "znacznik K", "znacznik K", true, new IExAttribute[0]),
                new ElementDataContainer("55D47A6B-D364-49E7-82CE-10DB40F2742B", "76", "znacznik L", "znacznik L", true, new IExAttribute[0]),
                new ElementDataContainer("526051C6-55D6-496A-A525-7BCF2DFE0B03", "77", "znacznik M", "znacznik M", true, new IExAttribute[0]),
                new ElementDataContainer("18AEB68C-C509-43A0-B066-C887631118A7", "78", "znacznik N", "znacznik N", true, new IExAttribute[0]),
                new ElementDataContainer("BFE7711B-A989-460C-9E50-8AF5E6CF9023", "79", "znacznik O", "znacznik O", true, new IExAttribute[0]),
                new ElementDataContainer("8C3AD7A2-607A-4794-AE6F-AE9937E2B1B1", "80", "znacznik P", "znacznik P", true, new IExAttribute[0]),
                new ElementDataContainer("ED7A2EC4-4655-4B9C-9313-5DE5B92D4E0D", "81", "znacznik Q", "znacznik Q", true, new IExAttribute[0]),
                new ElementDataContainer("41EA5E74-3A77-478A-99FD-1B025DAC8DBB", "82", "znacznik R", "znacznik R", true, new IExAttribute[0]),
                new ElementDataContainer("A3C7E15F-81B6-4933-9085-6499FD2AEA23", "83", "znacznik S", "znacznik S", true, new IExAttribute[0]),
                new ElementDataContainer("36FC485A-96A7-40C6-A4F2-8756BC652B35", "84", "znacznik T", "znacznik T", true, new IExAttribute[0]),
                new ElementDataContainer("FD3AC546-DD15-4238-851C-DC8B4E1FAA36", "85", "znacznik U", "znacznik U", true, new IExAttribute[0]),
                new ElementDataContainer("5ED649B7-DCAF-4AAF-AF42-90E0DF9D8970", "86", "znacznik V", "znacznik V", true, new IExAttribute[0]),
                new ElementDataContainer("54FF6ECF-9E09-43BC-A8D2-2AEBF6EC1BFF", "87", "znacznik W", "znacznik W", true, new IExAttribute[0]),
                new ElementDataContainer("7E2EECA3-5C3D-4E62-A806-4898876A8953", "88", "znacznik X", "znacznik X", true, new IExAttribute[0]),
                new ElementDataContainer("95CF229A-D8B1-4E3B-A5C3-33406B60F205", "89", "znacznik Y", "znacznik Y", true, new IExAttribute[0]),
                new ElementDataContainer("08ECB5E0-B2E0-4CBE-B551-9604E18F52B1", "90", "znacznik Z", "znacznik Z", true, new IExAttribute[0]),
                new ElementDataContainer("7686BDED-7E04-46D0-BFE0-44CA99B41B5B", "91", "znacznik 0", "znacznik 0", true, new IExAttribute[0]),
                new ElementDataContainer("C13CA0C6-DA15-47D0-A63D-E393984B297F", "92", "znacznik 1", "znacznik 1", true, new IExAttribute[0]),
                new ElementDataContainer("8D2DA783-2D2F-49EE-B5A2-4B910EB52A39", "93", "znacznik 2", "znacznik 2", true, new IExAttribute[0]),
                new ElementDataContainer("43C9A7E2-E758-4DDD-A033-23FE836424CF", "94", "znacznik 3", "znacznik 3", true, new IExAttribute[0]),
                new ElementDataContainer("540B795A-64EE-431E-A4E8-00AD66C96804", "95", "znacznik 4", "znacznik 4", true, new IExAttribute[0]),
                new ElementDataContainer("77967229-52FA-4C0E-BE16-47F6BD2B7CE0", "96", "znacznik 5", "znacznik 5", true, new IExAttribute[0]),
                new ElementDataContainer("71BF8C09-9006-4DF3-A54D-E45DB0D2568C", "97", "znacznik 6", "znacznik 6", true, new IExAttribute[0]),
                new ElementDataContainer("F86AB9D6-742E-4283-97D8-815CBB516AD9", "98", "znacznik 7", "znacznik 7", true, new IExAttribute[0]),
                new ElementDataContainer("F5C237F2-34F9-44D5-94EB-7A74C71AEFEB", "99", "znacznik 8", "znacznik 8", true, new IExAttribute[0]),
                new ElementDataContainer("39F9A468-0287-4098-9F1E-8FA0B70C9D99", "100", "znacznik 9", "znacznik 9", true, new IExAttribute[0])
            };
        }
    }
}
