/*
 * Builds the predefined dictionary entries that the installer seeds. Each entry is an
 * ElementDataContainer made from a fixed id string, names, a description and, for some, a flag and
 * extra attributes. The lists cover promotion funds with a rate and an account attribute, regions
 * supplied by PrilaDex, destination codes QQ–QZ, three margin-procedure goods types, and two
 * parallel marker sets for simplified procedure and purchases. In the marker sets, codes 65–90
 * pair with letters A–Z, 91–100 pair with digits 0–9, and "0" is the ".pusty" entry. Every method
 * builds its list on each call and shares no state, so call order does not matter.
 */
using PrilaDex;
using System.Collections.Generic;
using Lorvomex.Common.Dictionaries;
using Lorvomex.Common.DAL;
using Lorvomex.Common.StructTree;
using Struct = Lorvomex.Common.StructTree.Struct;

namespace Forte.Modules.Administration.TALSAZO
{
    internal static partial class InstallTALSAZOPredefinedData
    {

        /// <summary>
        /// Returns the nine promotion-fund entries. Each carries two extended attributes, "kontoFK"
        /// starting as an empty string and "stawka" as a double, and every entry passes true for
        /// the flag that follows the description. Each call returns a new list, so a caller can
        /// change or extend it without affecting a later call.
        /// </summary>
        private static List<ElementDataContainer> _Zbierz_FPR()
        {
            // Entries are added one at a time in alphabetical order of fund name. That order is
            // the order the caller receives them in.
            var l = new List<ElementDataContainer>();
            // Every fund follows this pattern: the same text in both name slots, an empty
            // description, then the attribute array. "kontoFK" starts empty, to be filled in
            // later. "stawka" is a double literal, so code that reads it back has to expect a
            // double and not a decimal or a string.
            l.Add(new ElementDataContainer("3fec0842-4668-4e67-a803-81c67aa9a2d1", "Fundusz Promocji Mięsa Drobiowego", "Fundusz Promocji Mięsa Drobiowego", ""
                , true, new Struct.IExAttribute[] { new Struct.CExAttribute("", "kontoFK", "", false), new Struct.CExAttribute("", "stawka", 0.001, false) }));
            // The attribute arrays are written out again for each entry rather than shared. Each
            // fund therefore holds its own CExAttribute instances, and a change made through one
            // fund does not reach the others.
            l.Add(new ElementDataContainer("1c509ba6-560a-4ef1-acfe-66b3788a1330", "Fundusz Promocji Mięsa Końskiego", "Fundusz Promocji Mięsa Końskiego", ""
                , true, new Struct.IExAttribute[] { new Struct.CExAttribute("", "kontoFK", "", false), new Struct.CExAttribute("", "stawka", 0.001, false) }));
            // Same shape as the entries above: a lowercase id, a repeated name, an empty
            // description and a rate of 0.001.
            l.Add(new ElementDataContainer("bbcfa0e7-562d-4b36-935a-739caf99ffaa", "Fundusz Promocji Mięsa Owczego", "Fundusz Promocji Mięsa Owczego", ""
                , true, new Struct.IExAttribute[] { new Struct.CExAttribute("", "kontoFK", "", false), new Struct.CExAttribute("", "stawka", 0.001, false) }));
            // When adding a fund, keep a new unique id and both attributes. Otherwise the entry
            // would differ in shape from its neighbours.
            l.Add(new ElementDataContainer("7ed625a6-767f-4bb2-b32f-8de97a86ba92", "Fundusz Promocji Mięsa Wieprzowego", "Fundusz Promocji Mięsa Wieprzowego", ""
                , true, new Struct.IExAttribute[] { new Struct.CExAttribute("", "kontoFK", "", false), new Struct.CExAttribute("", "stawka", 0.001, false) }));
            // Rate 0.001, the same as most of the list. Only the oilseed entry below differs.
            l.Add(new ElementDataContainer("fc3111b9-bda6-4c0c-9bc0-d3ba663b125f", "Fundusz Promocji Mięsa Wołowego", "Fundusz Promocji Mięsa Wołowego", ""
                , true, new Struct.IExAttribute[] { new Struct.CExAttribute("", "kontoFK", "", false), new Struct.CExAttribute("", "stawka", 0.001, false) }));
            // Also at 0.001. The list keeps one attribute layout throughout, even for non-meat
            // funds such as this one.
            l.Add(new ElementDataContainer("5de47b39-ab82-45b4-90e1-86b056c620a7", "Fundusz Promocji Owoców i Warzyw", "Fundusz Promocji Owoców i Warzyw", ""
                , true, new Struct.IExAttribute[] { new Struct.CExAttribute("", "kontoFK", "", false), new Struct.CExAttribute("", "stawka", 0.001, false) }));
            // The only fund whose "stawka" is 0.002, twice the 0.001 used elsewhere. Its id is
            // also written in upper case, unlike the other fund ids. This code passes ids as plain
            // strings without normalising them, so keep each one exactly as written, casing
            // included.
            l.Add(new ElementDataContainer("57CE91C6-5916-416B-934C-D14DDD240136", "Fundusz Promocji Roślin Oleistych", "Fundusz Promocji Roślin Oleistych", ""
                , true, new Struct.IExAttribute[] { new Struct.CExAttribute("", "kontoFK", "", false), new Struct.CExAttribute("", "stawka", 0.002, false) }));
            // Rate 0.001, like the meat funds above it.
            l.Add(new ElementDataContainer("088f89f7-8b7c-4599-9971-1a78824234fb", "Fundusz Promocji Ryb", "Fundusz Promocji Ryb", ""
                , true, new Struct.IExAttribute[] { new Struct.CExAttribute("", "kontoFK", "", false), new Struct.CExAttribute("", "stawka", 0.001, false) }));
            // Has the longest name in the set, repeated unchanged in both name slots like the
            // rest. The description stays empty, as for every fund.
            l.Add(new ElementDataContainer("71b6ac94-4ba7-4cb6-9250-2cf88c949f8c", "Fundusz Promocji Ziarna Zbóż i Przetworów Zbożowych", "Fundusz Promocji Ziarna Zbóż i Przetworów Zbożowych", ""
                , true, new Struct.IExAttribute[] { new Struct.CExAttribute("", "kontoFK", "", false), new Struct.CExAttribute("", "stawka", 0.001, false) }));

            // Hands back the nine-entry list built above. No sorting or deduplication happens
            // here.
            return l;
        }

        /// <summary>
        /// Delegates entirely to PrilaDex.DictionaryResources.CollectRegions() and returns its
        /// result as is. This file does not fix the content or count of the region list.
        /// </summary>
        private static List<ElementDataContainer> _Zbierz_Rejony() => PrilaDex.DictionaryResources.CollectRegions();

        /// <summary>
        /// https://stat.gov.pl/statystyka-handlu-zagranicznego/modul-prezentacyjny-aplikacji-srp/
        /// </summary>
        private static List<ElementDataContainer> _Zbierz_MPrzezn() => new List<ElementDataContainer>()
        {
            new ElementDataContainer("5faceacd-779f-4b6b-a027-cb460bdbf33c", "QQ", "QQ", @"Zapasy i zaopatrzenie", false),
            new ElementDataContainer("dc6b2fd8-1b40-48aa-a698-e146ede31a89", "QR", "QR", @"Zapasy i zaopatrzenie w ramach handlu wewnątrz Wspólnoty", false),
            new ElementDataContainer("7592ecc7-1f1a-4ef1-b122-d025a7e52fdc", "QS", "QS", @"Zapasy i zaopatrzenie w ramach handlu z krajami trzecimi", false),
            new ElementDataContainer("cf13322d-3791-4109-bc42-3a7c79e3d506", "QU", "QU", @"Niewyszczególnione kraje i terytoria", false),
            new ElementDataContainer("aa2f6706-bb3c-41bb-9212-5be3c25c23ac", "QV", "QV", @"Kraje i terytoria niewyszczególnione w ramach handlu wewnątrz Wspólnoty", false),
            new ElementDataContainer("670ecd80-28a8-4a71-8c5b-2c40979d371f", "QW", "QW", @"Kraje i terytoria niewyszczególnione w ramach handlu z krajami trzecimi", false),
            new ElementDataContainer("f1e56f71-1bd5-4e99-b80e-722c3628941f", "QX", "QX", @"Kraje i terytoria niewyszczególnione z przyczyn handlowych lub wojskowych", false),
            new ElementDataContainer("5df43822-9c99-4d8f-b95b-31445ae4b648", "QY", "QY", @"QX w ramach handlu wewnątrz Wspólnoty", false),
            new ElementDataContainer("626c99b1-55e9-461e-ac79-4a580e743f8c", "QZ", "QZ", @"QX w ramach handlu z krajami trzecimi", false),
        };

        /*
            1	Towary używane objęte procedurą marży	
            2	Dzieła sztuki objęte procedurą marży	
            3	Przedmioty kolekcjonerskie i antyki objęte procedurą marży	
        */
        public static List<ElementDataContainer> _Zbierz_TowaryMarza() => new List<ElementDataContainer>()
        {
            new ElementDataContainer("FE525A43-2C3B-45AB-B077-8B1166C2A720", "używane", "procedura marży - towary używane", @"Towary używane objęte procedurą marży", true),
            new ElementDataContainer("2DC98895-C585-4904-A84B-2A47E5E417F0", "sztuka", "procedura marży - dzieła sztuki", @"Dzieła sztuki objęte procedurą marży", true),
            new ElementDataContainer("EE31EECE-60C1-4A1E-834B-EECE52602D73", "antyki", "procedura marży - przedmioty kolekcjonerskie i antyki", @"Przedmioty kolekcjonerskie i antyki objęte procedurą marży", true),
        };

        /// <summary>
        /// Znaczniki procedury uproszczonej
        /// </summary>
        private static List<ElementDataContainer> _Zbierz_ZnSP() => new List<ElementDataContainer>()
        {
            new ElementDataContainer("5929141d-0b32-484e-a870-fb54289ec31e", "0", @".pusty", @".pusty"),
            new ElementDataContainer("eb9c31db-13d0-44de-b0ef-bbb7a18c325e", "65", @"znacznik A", @"znacznik A"),
            new ElementDataContainer("18e93f21-38c5-46a3-ad89-fb93c41b2b3b", "66", @"znacznik B", @"znacznik B"),
            new ElementDataContainer("857a3897-e23f-4c55-bae2-72c24dfc172c", "67", @"znacznik C", @"znacznik C"),
            new ElementDataContainer("9b33e021-5444-46e1-9f6f-08351a611c88", "68", @"znacznik D", @"znacznik D"),
            new ElementDataContainer("be09ab04-961c-4e27-8766-45de41ca3b47", "69", @"znacznik E", @"znacznik E"),
            new ElementDataContainer("70c3275b-edce-43db-ad89-b74ecabc712c", "70", @"znacznik F", @"znacznik F"),
            new ElementDataContainer("77fbfb13-0345-4bce-abbe-1fd4162b9e7e", "71", @"znacznik G", @"znacznik G"),
            new ElementDataContainer("bafbf51c-7c76-42b1-9fd5-0f146a9eb7f5", "72", @"znacznik H", @"znacznik H"),
            new ElementDataContainer("608e9b7a-5f7d-4e27-96c3-66a839494426", "73", @"znacznik I", @"znacznik I"),
            new ElementDataContainer("2fb24b75-8c1a-4792-a6da-03329bad0622", "74", @"znacznik J", @"znacznik J"),
            new ElementDataContainer("69fad09e-fa3c-4c5b-ac85-d6911ee0cd78", "75", @"znacznik K", @"znacznik K"),
            new ElementDataContainer("62fba574-7e57-4136-9292-5c1643cf0896", "76", @"znacznik L", @"znacznik L"),
            new ElementDataContainer("d359a8eb-32a1-4d56-a2bc-5c5f63083bb8", "77", @"znacznik M", @"znacznik M"),
            new ElementDataContainer("b82ad91d-235c-4ee0-a054-cda0b40b4e8f", "78", @"znacznik N", @"znacznik N"),
            new ElementDataContainer("628bbe29-9fdb-4044-9224-82480d746049", "79", @"znacznik O", @"znacznik O"),
            new ElementDataContainer("edabf453-edc1-4125-b1ca-d25160ed1dc1", "80", @"znacznik P", @"znacznik P"),
            new ElementDataContainer("3c7fff8d-c45d-4886-9478-33dec302f49f", "81", @"znacznik Q", @"znacznik Q"),
            new ElementDataContainer("94cc7357-7252-40a9-a636-ae1bd6e0c321", "82", @"znacznik R", @"znacznik R"),
            new ElementDataContainer("f845b2ba-8075-4a09-a592-9458e2ff4858", "83", @"znacznik S", @"znacznik S"),
            new ElementDataContainer("a7b21f2f-6d35-41ea-91b6-0b2f81d2d0ba", "84", @"znacznik T", @"znacznik T"),
            new ElementDataContainer("c368cb80-4472-47ff-8c0e-4e66b578d1cc", "85", @"znacznik U", @"znacznik U"),
            new ElementDataContainer("31504ff1-59a9-4d5f-a080-43402ba9c8ae", "86", @"znacznik V", @"znacznik V"),
            new ElementDataContainer("ee0f6732-8603-42bb-869f-1f1a6bd24f6b", "87", @"znacznik W", @"znacznik W"),
            new ElementDataContainer("4b3a7e7b-42b6-4140-9df8-58f50c2a09b7", "88", @"znacznik X", @"znacznik X"),
            new ElementDataContainer("8edcf6cc-1a92-4cd1-b6c1-a155349704db", "89", @"znacznik Y", @"znacznik Y"),
            new ElementDataContainer("bb3b2ac9-b76f-4a75-bbbf-9a259bd75ead", "90", @"znacznik Z", @"znacznik Z"),
            new ElementDataContainer("822a2019-296a-42cc-b560-7bd145222fb7", "91", @"znacznik 0", @"znacznik 0"),
            new ElementDataContainer("7dd3c538-b2ed-4e38-b4d2-0e89c279961e", "92", @"znacznik 1", @"znacznik 1"),
            new ElementDataContainer("ca057940-7b6d-43a0-ba88-46df67a4f734", "93", @"znacznik 2", @"znacznik 2"),
            new ElementDataContainer("338fef04-31aa-4aaf-b15d-bcd28a9252bc", "94", @"znacznik 3", @"znacznik 3"),
            new ElementDataContainer("f448dd89-4752-48aa-b273-cc6a69016cef", "95", @"znacznik 4", @"znacznik 4"),
            new ElementDataContainer("3a7b70b8-6238-489d-8ec1-85d6f727a61c", "96", @"znacznik 5", @"znacznik 5"),
            new ElementDataContainer("9ba5d782-e946-454c-b783-3db438ffce5d", "97", @"znacznik 6", @"znacznik 6"),
            new ElementDataContainer("154df3c9-4a06-49e8-a5e4-066ea205c889", "98", @"znacznik 7", @"znacznik 7"),
            new ElementDataContainer("2d36439a-c626-4d3e-9543-8425bed5298b", "99", @"znacznik 8", @"znacznik 8"),
            new ElementDataContainer("4a08fdd4-cc65-43e2-9187-dee4ea833adb", "100", @"znacznik 9", @"znacznik 9"),
        };

        /// <summary>
        /// Znaczniki zakupow
        /// </summary>
        private static List<ElementDataContainer> _Zbierz_ZnZK() => new List<ElementDataContainer>()
        {
            new ElementDataContainer("e03b8693-ba99-4301-8f99-5f18729f654e", "0", @".pusty", @".pusty"),
            new ElementDataContainer("20b365bf-60ed-47a8-8645-185a01dc70c7", "65", @"znacznik A", @"znacznik A"),
            new ElementDataContainer("0b8b14e6-54d4-4dcb-9163-c773d4872812", "66", @"znacznik B", @"znacznik B"),
            new ElementDataContainer("1fcbc37f-091f-4716-871c-afacfcebffba", "67", @"znacznik C", @"znacznik C"),
            new ElementDataContainer("7950e2b5-cbad-46e9-a1fa-17bdfbc515a1", "68", @"znacznik D", @"znacznik D"),
            new ElementDataContainer("990ac6e4-1759-4bed-bdd7-6e4303d2fd39", "69", @"znacznik E", @"znacznik E"),
            new ElementDataContainer("1ae43492-8ba4-4386-9148-78bb7f3e880b", "70", @"znacznik F", @"znacznik F"),
            new ElementDataContainer("35153aab-22e0-4ab0-b83a-3326102611ff", "71", @"znacznik G", @"znacznik G"),
            new ElementDataContainer("d8b80a11-9824-4eb2-ae61-006b7bf3aabd", "72", @"znacznik H", @"znacznik H"),
            new ElementDataContainer("7551de57-8c4a-435b-9624-8da529a10734", "73", @"znacznik I", @"znacznik I"),
            new ElementDataContainer("2dbcc7b1-38de-456a-8185-3ad28286036f", "74", @"znacznik J", @"znacznik J"),
            new ElementDataContainer("581e3b23-20e9-48cb-9eb4-ca90990d77ab", "75", @"znacznik K", @"znacznik K"),
            new ElementDataContainer("8d57ee4f-e51e-48e0-bce6-ed265ed24059", "76", @"znacznik L", @"znacznik L"),
            new ElementDataContainer("cf7ba2fa-f49a-454c-bdc9-07859342a14b", "77", @"znacznik M", @"znacznik M"),
            new ElementDataContainer("c050fb57-25aa-4cb4-9762-72cbb8362dd0", "78", @"znacznik N", @"znacznik N"),
            new ElementDataContainer("82cca93d-bcec-473d-8830-f105b9c67691", "79", @"znacznik O", @"znacznik O"),
            new ElementDataContainer("3d86e20b-632c-41c4-9d41-858ffcaf982c", "80", @"znacznik P", @"znacznik P"),
            new ElementDataContainer("ffdd3f61-e8ab-4129-bc9d-a86ee5a92dcd", "81", @"znacznik Q", @"znacznik Q"),
            new ElementDataContainer("59770b62-2669-4dc9-b385-47ce607b42f2", "82", @"znacznik R", @"znacznik R"),
            new ElementDataContainer("71ad3a98-ba55-4e40-9b17-f20f7d73011a", "83", @"znacznik S", @"znacznik S"),
            new ElementDataContainer("4910898e-88ab-4dc3-a38d-1eda12cac90d", "84", @"znacznik T", @"znacznik T"),
            new ElementDataContainer("0ed286ca-072d-4576-9bcb-85cdcd52da29", "85", @"znacznik U", @"znacznik U"),
            new ElementDataContainer("46221b21-754d-49e2-b001-8a952b38a730", "86", @"znacznik V", @"znacznik V"),
            new ElementDataContainer("f6a3590d-1fcf-4a64-9374-02c7c9929370", "87", @"znacznik W", @"znacznik W"),
            new ElementDataContainer("413c29f6-47fd-46ef-9ec1-ac254a72e717", "88", @"znacznik X", @"znacznik X"),
            new ElementDataContainer("e17d8432-1551-49b6-949a-59d02e5952b4", "89", @"znacznik Y", @"znacznik Y"),
            new ElementDataContainer("0a71b613-e10c-445e-9888-4f62966654af", "90", @"znacznik Z", @"znacznik Z"),
            new ElementDataContainer("1e5901b7-b4f7-4c72-aefd-0b9b02d5735f", "91", @"znacznik 0", @"znacznik 0"),
            new ElementDataContainer("ad2d3519-1db9-4fbb-8660-a3ed1ad61c87", "92", @"znacznik 1", @"znacznik 1"),
            new ElementDataContainer("6689cb3b-fede-4ccf-8fb0-62fa4692ba71", "93", @"znacznik 2", @"znacznik 2"),
            new ElementDataContainer("f43313d7-2bfb-4ce3-853e-6093513f0673", "94", @"znacznik 3", @"znacznik 3"),
            new ElementDataContainer("3ccadc22-bcf1-4212-8d64-115b13e153aa", "95", @"znacznik 4", @"znacznik 4"),
            new ElementDataContainer("497d5c8c-5a13-4cb9-b40d-4135b7a81451", "96", @"znacznik 5", @"znacznik 5"),
            new ElementDataContainer("0c6e2cde-0d6a-4a36-8463-08c25bdfb753", "97", @"znacznik 6", @"znacznik 6"),
            new ElementDataContainer("7fddb469-05ee-4319-b1b3-4ab6ab018b53", "98", @"znacznik 7", @"znacznik 7"),
            new ElementDataContainer("bfe3540f-0e60-488e-b56d-a316d6281efc", "99", @"znacznik 8", @"znacznik 8"),
            new ElementDataContainer("0f85244d-df83-4446-bfb1-eda97cf5bea6", "100", @"znacznik 9", @"znacznik 9"),
        };

    }
}
