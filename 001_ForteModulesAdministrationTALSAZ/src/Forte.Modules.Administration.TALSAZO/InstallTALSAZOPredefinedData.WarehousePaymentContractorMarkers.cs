/*
 * Builds three fixed lists of predefined marker entries for a partial static class, one list per
 * private method, each made of ElementDataContainer objects created from literal values. Every
 * list holds the same 37 rows in the same order: a row labelled ".pusty" with code "0", then
 * letter markers A to Z with codes 65 to 90, then digit markers 0 to 9 with codes 91 to 100. The
 * three lists differ only in the GUID string given to each row, so the same code and label appear
 * once per list under a different GUID. The methods share no state and can be called in any order,
 * and each call allocates and fills a new list.
 */
using System.Collections.Generic;
using Lorvomex.Common.DAL;
using Lorvomex.Common.DAL.Services;
using Lorvomex.Common.StructTree.Struct;
using Lorvomex.Common.StructTree.Tree;
using PrilaDex.ElementScheme.Loader;
using PrilaDex.Handel.BusinessLayer;
using PrilaDex.ElementsLib;
using PrilaDex.Metadata;
using ElementScheme = PrilaDex.ElementScheme;
using PrilaDex.PluginsManager;
using PrilaDex;

using System.Xml.XPath;

using System.Data.SqlClient;
using System.Xml.Linq;
using PrilaDex.Handel.DAL;

using Lorvomex.Common.Application.Service;
using Lorvomex.Common.Dictionaries;
using Lorvomex.Common.DAL.Plugins;

using PrilaDex.Forte;
using Ctx = PrilaDex.Metadata.ElementMetadataContext;
using dictsvc = Lorvomex.Common.Dictionaries.Services;
using Lorvomex.Common.Globals;
using Lorvomex.Common.Languages;
using Lorvomex.Common.Messages;
using Lorvomex.Common.Settings;
using Lorvomex.Common.Users.DAL.Services;
using Lorvomex.Common.Users.Services;
using static PrilaDex.Defs.PredefinedData;


namespace Forte.Modules.Administration.TALSAZO
{
    static partial class InstallTALSAZOPredefinedData
    {
        
        /// <summary>
        /// Returns a freshly filled list of 37 entries. Every constructor call passes, in order, a
        /// GUID string, the code as a string, the label twice with identical text, the value true
        /// and an empty IExAttribute array, so no entry carries extra attributes.
        /// </summary>
        private static List<PrilaDex.ElementDataContainer> _Zbierz_ZnMG()
        {
            // Because a new list is made on each call, a caller that adds, removes or reorders
            // entries does not change what the next call returns. The other two methods also build
            // their own lists independently.
            var _tbl = new List<PrilaDex.ElementDataContainer>(); //zmienna _tbl jest używana przy wypełnianiu kolekcji.
            // The ".pusty" row comes first with code "0". The codes then jump straight to "65", so
            // codes 1 to 64 never appear, and the sequence has exactly one gap, right after this
            // row.
            _tbl.Add(new ElementDataContainer("2fbe157b-36f7-4e9e-8153-87f42e7573b9","0",".pusty", ".pusty", true, new IExAttribute[] { })); //0
            // Letter rows follow the rule code = 64 + the letter's position in the alphabet. A is
            // first, so 64 + 1 = 65, and K on the row for 75 is the eleventh letter, so 64 + 11 =
            // 75.
            _tbl.Add(new ElementDataContainer("0d6112cd-f688-4cd0-995c-4d61046ee598","65","znacznik A", "znacznik A", true, new IExAttribute[] { })); //65
            _tbl.Add(new ElementDataContainer("2e045f1c-f1b3-4bd2-b1b8-43703fb1a92e","66","znacznik B", "znacznik B", true, new IExAttribute[] { })); //66
            _tbl.Add(new ElementDataContainer("dd2417f9-9899-4b53-aced-42796c9f4b68","67","znacznik C", "znacznik C", true, new IExAttribute[] { })); //67
            _tbl.Add(new ElementDataContainer("cb93eb3a-8d7c-4e4a-a076-1cb16e20ef5e","68","znacznik D", "znacznik D", true, new IExAttribute[] { })); //68
            _tbl.Add(new ElementDataContainer("3e9f7c50-8871-409e-bf11-d8a2a8733b08","69","znacznik E", "znacznik E", true, new IExAttribute[] { })); //69
            _tbl.Add(new ElementDataContainer("20f9be60-a060-4c44-9507-ac6cdf2ccda0","70","znacznik F", "znacznik F", true, new IExAttribute[] { })); //70
            _tbl.Add(new ElementDataContainer("a8426aa5-3625-4b92-bdeb-ce82faebd81b","71","znacznik G", "znacznik G", true, new IExAttribute[] { })); //71
            _tbl.Add(new ElementDataContainer("d6663bb1-3059-4e80-8306-524da592a31b","72","znacznik H", "znacznik H", true, new IExAttribute[] { })); //72
            _tbl.Add(new ElementDataContainer("7cd24f99-f081-47d2-a056-f7d5d1b68372","73","znacznik I", "znacznik I", true, new IExAttribute[] { })); //73
            _tbl.Add(new ElementDataContainer("728c5d93-8ee2-4c3b-9e65-7844c03588f7","74","znacznik J", "znacznik J", true, new IExAttribute[] { })); //74
            _tbl.Add(new ElementDataContainer("93f62002-5bb4-470b-9c91-2fe95904d043","75","znacznik K", "znacznik K", true, new IExAttribute[] { })); //75
            _tbl.Add(new ElementDataContainer("09707ef9-94d9-4ed8-9d14-91be2cdee3f7","76","znacznik L", "znacznik L", true, new IExAttribute[] { })); //76
            _tbl.Add(new ElementDataContainer("158f970b-1b18-4c32-9c34-9ba72472bff5","77","znacznik M", "znacznik M", true, new IExAttribute[] { })); //77
            _tbl.Add(new ElementDataContainer("f5bc2a58-8b27-4889-a84b-bd31c366dedc","78","znacznik N", "znacznik N", true, new IExAttribute[] { })); //78
            _tbl.Add(new ElementDataContainer("5e4d9b20-9e05-4271-858d-4ddf5572bad6","79","znacznik O", "znacznik O", true, new IExAttribute[] { })); //79
            _tbl.Add(new ElementDataContainer("67d64e4a-0915-4216-be10-c1cf17bbea21","80","znacznik P", "znacznik P", true, new IExAttribute[] { })); //80
            _tbl.Add(new ElementDataContainer("062ae715-03ad-4013-aeaa-04b83fe9de63","81","znacznik Q", "znacznik Q", true, new IExAttribute[] { })); //81
            _tbl.Add(new ElementDataContainer("d57acce2-028f-48c5-a444-e6fc65c3ff7e","82","znacznik R", "znacznik R", true, new IExAttribute[] { })); //82
            _tbl.Add(new ElementDataContainer("ae70dd52-d846-4ef3-a816-a3b13cd0c6a4","83","znacznik S", "znacznik S", true, new IExAttribute[] { })); //83
            _tbl.Add(new ElementDataContainer("0135f7a6-5a27-49c6-a8da-6ebaace8b311","84","znacznik T", "znacznik T", true, new IExAttribute[] { })); //84
            _tbl.Add(new ElementDataContainer("7fbc769f-6ed5-4777-a118-0ebc7cb71d12","85","znacznik U", "znacznik U", true, new IExAttribute[] { })); //85
            _tbl.Add(new ElementDataContainer("d241ceb1-d221-468b-a35e-a15fe82c054f","86","znacznik V", "znacznik V", true, new IExAttribute[] { })); //86
            _tbl.Add(new ElementDataContainer("281c7a0e-3276-47ad-abc3-6d4dc0228344","87","znacznik W", "znacznik W", true, new IExAttribute[] { })); //87
            _tbl.Add(new ElementDataContainer("d3e2b7aa-76fa-44d5-8d2e-88c61f850b07","88","znacznik X", "znacznik X", true, new IExAttribute[] { })); //88
            _tbl.Add(new ElementDataContainer("84d619e9-70f3-49f7-99dd-634f89ff3f9a","89","znacznik Y", "znacznik Y", true, new IExAttribute[] { })); //89
            // Z closes the letter run at 90 (64 + 26). From the next row the codes keep rising by
            // one, but the labels switch to digits, so the letter formula no longer applies.
            _tbl.Add(new ElementDataContainer("87f433a0-30ff-4dfb-a380-6473efc818b3","90","znacznik Z", "znacznik Z", true, new IExAttribute[] { })); //90
            // Digit rows use code = 91 + digit, so the label and the code never match. "znacznik
            // 0" gets "91", and "znacznik 5" further down gets 91 + 5 = 96.
            _tbl.Add(new ElementDataContainer("918dde88-2db1-4776-ac36-b73810a2fce0","91","znacznik 0", "znacznik 0", true, new IExAttribute[] { })); //91
            _tbl.Add(new ElementDataContainer("1b2e4011-d195-451b-a08f-aa9a84685719","92","znacznik 1", "znacznik 1", true, new IExAttribute[] { })); //92
            _tbl.Add(new ElementDataContainer("2d53e874-ebdf-404b-8bc0-e222dd3fc701","93","znacznik 2", "znacznik 2", true, new IExAttribute[] { })); //93
            _tbl.Add(new ElementDataContainer("c5d82e04-d5c9-4fc3-9876-acc091fb134a","94","znacznik 3", "znacznik 3", true, new IExAttribute[] { })); //94
            _tbl.Add(new ElementDataContainer("d19e1652-df67-4885-baa4-102cc9243c11","95","znacznik 4", "znacznik 4", true, new IExAttribute[] { })); //95
            _tbl.Add(new ElementDataContainer("5c0dea83-550b-4a6a-a8a4-37773271f397","96","znacznik 5", "znacznik 5", true, new IExAttribute[] { })); //96
            _tbl.Add(new ElementDataContainer("c9b9b2d8-af13-4906-9fec-3bfa925aaf59","97","znacznik 6", "znacznik 6", true, new IExAttribute[] { })); //97
            _tbl.Add(new ElementDataContainer("6c7b43c5-0363-484d-9792-6949c599a711","98","znacznik 7", "znacznik 7", true, new IExAttribute[] { })); //98
            _tbl.Add(new ElementDataContainer("b3d9512b-39da-440f-bfaf-2615e7a175ed","99","znacznik 8", "znacznik 8", true, new IExAttribute[] { })); //99
            // The last row carries the only three-digit code, "100" for digit 9 (91 + 9). Because
            // codes are strings, an ordinal text comparison would place "100" before "65", so
            // ordering by code needs a numeric parse.
            _tbl.Add(new ElementDataContainer("3e982775-e8c6-46a6-aa1d-962dcfe2eac4","100","znacznik 9", "znacznik 9", true, new IExAttribute[] { })); //100


            // The returned list holds 37 rows: one empty-label row, 26 letters and 10 digits. Each
            // code appears once within the list.
            return _tbl;
        }

        /// <summary>
        /// Builds a list with the same codes, labels, flag and empty attributes as the method
        /// above, row for row. Only the GUID strings differ, and none of them repeats the GUID of
        /// the matching row in either of the other two lists.
        /// </summary>
        private static List<PrilaDex.ElementDataContainer> _Zbierz_ZnPN()
        {
            // This list is allocated anew on every call, as in the other methods, so repeated
            // calls never share one list instance.
            var _tbl = new List<PrilaDex.ElementDataContainer>(); //zmienna _tbl jest używana przy wypełnianiu kolekcji.
            // The empty-label row again leads with code "0", keeping the same position and the
            // same gap before "65" as the first list. Index 0 of every list therefore holds this
            // row.
            _tbl.Add(new ElementDataContainer("c103a4d3-0ebd-42de-9319-9d4d4cd933a4","0",".pusty", ".pusty", true, new IExAttribute[] { })); //0
            // Letter codes follow 64 + alphabet position here too. Adding or removing a row in one
            // list without the same change in the others would break the row-for-row match the
            // three lists currently keep.
            _tbl.Add(new ElementDataContainer("0f68c94b-2686-4e36-a539-0e098478f33c","65","znacznik A", "znacznik A", true, new IExAttribute[] { })); //65
            _tbl.Add(new ElementDataContainer("eb4feaa8-cc87-452b-9f28-3dedfcedea77","66","znacznik B", "znacznik B", true, new IExAttribute[] { })); //66
            _tbl.Add(new ElementDataContainer("4a321f67-a336-47be-a8ef-81a6441b1d35","67","znacznik C", "znacznik C", true, new IExAttribute[] { })); //67
            _tbl.Add(new ElementDataContainer("034646e5-48b8-4ba0-9f9b-4b361e2902b9","68","znacznik D", "znacznik D", true, new IExAttribute[] { })); //68
            _tbl.Add(new ElementDataContainer("b79856f4-6316-4cce-8808-0eab448420f3","69","znacznik E", "znacznik E", true, new IExAttribute[] { })); //69
            _tbl.Add(new ElementDataContainer("06614b13-c1ab-4882-8e01-9116953f36b2","70","znacznik F", "znacznik F", true, new IExAttribute[] { })); //70
            _tbl.Add(new ElementDataContainer("cedb367c-1992-4ac4-a360-2030140409c0","71","znacznik G", "znacznik G", true, new IExAttribute[] { })); //71
            _tbl.Add(new ElementDataContainer("3f527d9a-42bb-4242-aaf0-1f392756195b","72","znacznik H", "znacznik H", true, new IExAttribute[] { })); //72
            _tbl.Add(new ElementDataContainer("c2bb40ac-c730-402e-a43e-97a5537d770b","73","znacznik I", "znacznik I", true, new IExAttribute[] { })); //73
            _tbl.Add(new ElementDataContainer("48440e27-5ec1-4a71-9e3a-eecf58a790a4","74","znacznik J", "znacznik J", true, new IExAttribute[] { })); //74
            _tbl.Add(new ElementDataContainer("57523f25-d9a8-4851-8095-d710eaab8164","75","znacznik K", "znacznik K", true, new IExAttribute[] { })); //75
            _tbl.Add(new ElementDataContainer("23199f92-11cb-428e-a979-8b39f20db955","76","znacznik L", "znacznik L", true, new IExAttribute[] { })); //76
            _tbl.Add(new ElementDataContainer("9ce2e238-dd14-49ae-92d2-acfb2b03de49","77","znacznik M", "znacznik M", true, new IExAttribute[] { })); //77
            _tbl.Add(new ElementDataContainer("80b46c95-3aa4-40b9-9cba-efa81f071494","78","znacznik N", "znacznik N", true, new IExAttribute[] { })); //78
            _tbl.Add(new ElementDataContainer("3758eecd-d971-4053-832e-1aa84f44e79f","79","znacznik O", "znacznik O", true, new IExAttribute[] { })); //79
            _tbl.Add(new ElementDataContainer("bf32cebe-b245-48f9-81d7-d3a9e5d0ab09","80","znacznik P", "znacznik P", true, new IExAttribute[] { })); //80
            _tbl.Add(new ElementDataContainer("06bacd8a-5678-42ae-8506-b73c3baac897","81","znacznik Q", "znacznik Q", true, new IExAttribute[] { })); //81
            _tbl.Add(new ElementDataContainer("772e8c33-d2f3-482b-9a47-fc81970f9227","82","znacznik R", "znacznik R", true, new IExAttribute[] { })); //82
            _tbl.Add(new ElementDataContainer("e93a621f-63b8-4d50-b2b3-98fe1adb23ec","83","znacznik S", "znacznik S", true, new IExAttribute[] { })); //83
            _tbl.Add(new ElementDataContainer("15c91eec-1bb0-49c8-8600-927740fedc40","84","znacznik T", "znacznik T", true, new IExAttribute[] { })); //84
            _tbl.Add(new ElementDataContainer("be05837c-b024-4c94-a340-69d120d0dcb1","85","znacznik U", "znacznik U", true, new IExAttribute[] { })); //85
            _tbl.Add(new ElementDataContainer("35e50832-e2e8-466c-9ff9-92d67c82ff16","86","znacznik V", "znacznik V", true, new IExAttribute[] { })); //86
            _tbl.Add(new ElementDataContainer("e74d2a3c-e9e5-481f-9dcc-abdcd533fcdc","87","znacznik W", "znacznik W", true, new IExAttribute[] { })); //87
            _tbl.Add(new ElementDataContainer("115dc551-0e79-4039-9a1f-d9f0ae592264","88","znacznik X", "znacznik X", true, new IExAttribute[] { })); //88
            _tbl.Add(new ElementDataContainer("3ec6b795-cd46-44bc-abd3-d26152abf53e","89","znacznik Y", "znacznik Y", true, new IExAttribute[] { })); //89
            // Z at code 90 ends the letters, and the digits that follow start at 91.
            _tbl.Add(new ElementDataContainer("0c478c11-aa27-4e91-be17-496ed40b9264","90","znacznik Z", "znacznik Z", true, new IExAttribute[] { })); //90
            // Digit 0 maps to 91 in this list as well, keeping the rule code = 91 + digit.
            _tbl.Add(new ElementDataContainer("fe20718a-f120-4c1f-b7fc-b73680086055","91","znacznik 0", "znacznik 0", true, new IExAttribute[] { })); //91
            _tbl.Add(new ElementDataContainer("e7d887f5-8ca7-40c2-a360-fb8b86903fcb","92","znacznik 1", "znacznik 1", true, new IExAttribute[] { })); //92
            _tbl.Add(new ElementDataContainer("a2c34a12-d091-4731-b061-dd08ad1a2a0c","93","znacznik 2", "znacznik 2", true, new IExAttribute[] { })); //93
            _tbl.Add(new ElementDataContainer("44a02fe4-ca18-4171-a526-c74e82f596d6","94","znacznik 3", "znacznik 3", true, new IExAttribute[] { })); //94
            _tbl.Add(new ElementDataContainer("d02876b5-4dc5-4312-9728-df20a3389edd","95","znacznik 4", "znacznik 4", true, new IExAttribute[] { })); //95
            _tbl.Add(new ElementDataContainer("08720d86-4b6b-4abb-802a-893e86a52433","96","znacznik 5", "znacznik 5", true, new IExAttribute[] { })); //96
            _tbl.Add(new ElementDataContainer("abe8d12f-47d1-4858-baca-7cac0efd29ba","97","znacznik 6", "znacznik 6", true, new IExAttribute[] { })); //97
            _tbl.Add(new ElementDataContainer("7395241a-4163-41f1-b151-fa1fd4d9479c","98","znacznik 7", "znacznik 7", true, new IExAttribute[] { })); //98
            _tbl.Add(new ElementDataContainer("4b8b6bff-bd7e-45f9-9c57-8f3a16b21d6f","99","znacznik 8", "znacznik 8", true, new IExAttribute[] { })); //99
            // Digit 9 with code "100" is again the final row, so this list also ends at index 36.
            _tbl.Add(new ElementDataContainer("878dbc58-1aa0-4ba8-87e9-3754e5a2523e","100","znacznik 9", "znacznik 9", true, new IExAttribute[] { })); //100


            // Returns the 37 rows to the caller; this method keeps no reference to the list after
            // returning it.
            return _tbl;
        }

        /// <summary>
        /// Third list with the same 37 codes and labels in the same order as the two lists above.
        /// It differs only in its GUIDs, each distinct from the matching row in those lists.
        /// </summary>
        private static List<PrilaDex.ElementDataContainer> _Zbierz_ZnKH()
        {
            // Like the others, this list is created per call and filled in place before being
            // returned.
            var _tbl = new List<PrilaDex.ElementDataContainer>(); //zmienna _tbl jest używana przy wypełnianiu kolekcji.
            // Index 0 is the ".pusty" row with code "0" and identical name and label text.
            _tbl.Add(new ElementDataContainer("d205cfcc-1af4-4e6b-919c-9ae3a2192f81","0",".pusty", ".pusty", true, new IExAttribute[] { })); //0
            // This is the first letter row, A with code 65. For every row after index 0, the code
            // minus 64 equals the row's index. For example, B with code 66 sits at index 2, and
            // the rule holds through the last row, where 100 - 64 = 36.
            _tbl.Add(new ElementDataContainer("5f620f11-f9ba-4032-934c-1e062410506e","65","znacznik A", "znacznik A", true, new IExAttribute[] { })); //65
            _tbl.Add(new ElementDataContainer("64829c93-4db8-4d29-8443-b004cbdfefd0","66","znacznik B", "znacznik B", true, new IExAttribute[] { })); //66
            _tbl.Add(new ElementDataContainer("922ca81e-ad7a-4b71-9ae7-1af2b93eece8","67","znacznik C", "znacznik C", true, new IExAttribute[] { })); //67
            _tbl.Add(new ElementDataContainer("13c344a0-1f60-47a0-85f7-ba2504190088","68","znacznik D", "znacznik D", true, new IExAttribute[] { })); //68
            _tbl.Add(new ElementDataContainer("22e4b9cc-ce63-457b-b005-b19d67179900","69","znacznik E", "znacznik E", true, new IExAttribute[] { })); //69
            _tbl.Add(new ElementDataContainer("a3c9dd0d-3e56-4005-ad15-ca211f1b774f","70","znacznik F", "znacznik F", true, new IExAttribute[] { })); //70
            _tbl.Add(new ElementDataContainer("334cb43c-cb55-4718-a530-ce3b3307a3cb","71","znacznik G", "znacznik G", true, new IExAttribute[] { })); //71
            _tbl.Add(new ElementDataContainer("3ff7aaf3-0ddf-4a0c-9ed5-80610764528f","72","znacznik H", "znacznik H", true, new IExAttribute[] { })); //72
            _tbl.Add(new ElementDataContainer("5615fe3d-ed8e-4a3e-9afb-14b7a725fe1e","73","znacznik I", "znacznik I", true, new IExAttribute[] { })); //73
            _tbl.Add(new ElementDataContainer("0a15d461-2428-4428-b6da-c01dce64a3e6","74","znacznik J", "znacznik J", true, new IExAttribute[] { })); //74
            _tbl.Add(new ElementDataContainer("a50e0e3a-b2bb-49a0-b684-925d5baae902","75","znacznik K", "znacznik K", true, new IExAttribute[] { })); //75
            _tbl.Add(new ElementDataContainer("453efd43-5787-43ac-aa0c-ee1ca85d4886","76","znacznik L", "znacznik L", true, new IExAttribute[] { })); //76
            _tbl.Add(new ElementDataContainer("58f1cde8-7fbe-416b-b79f-4c5577875f9a","77","znacznik M", "znacznik M", true, new IExAttribute[] { })); //77
            _tbl.Add(new ElementDataContainer("91304120-c8b6-429b-9382-339e8da4e399","78","znacznik N", "znacznik N", true, new IExAttribute[] { })); //78
            _tbl.Add(new ElementDataContainer("b7ed8a2a-6b27-4ea3-9af3-42fe47877c7d","79","znacznik O", "znacznik O", true, new IExAttribute[] { })); //79
            _tbl.Add(new ElementDataContainer("312d1f51-48f5-44b3-870e-acdbb4e5e3d6","80","znacznik P", "znacznik P", true, new IExAttribute[] { })); //80
            _tbl.Add(new ElementDataContainer("7a576b63-869e-49c5-b937-f4e8b743db86","81","znacznik Q", "znacznik Q", true, new IExAttribute[] { })); //81
            _tbl.Add(new ElementDataContainer("1670c6e2-d07d-4ed8-ac4c-a873f7f75d65","82","znacznik R", "znacznik R", true, new IExAttribute[] { })); //82
            _tbl.Add(new ElementDataContainer("977a2868-f66e-4067-8981-7498eef4e609","83","znacznik S", "znacznik S", true, new IExAttribute[] { })); //83
            _tbl.Add(new ElementDataContainer("01bdc126-9ba7-4159-833c-d070ad3266b9","84","znacznik T", "znacznik T", true, new IExAttribute[] { })); //84
            _tbl.Add(new ElementDataContainer("0e885324-a81f-4de8-b66d-674eecf24bea","85","znacznik U", "znacznik U", true, new IExAttribute[] { })); //85
            _tbl.Add(new ElementDataContainer("4c1c5613-792a-4491-914e-15ad4b3b09bb","86","znacznik V", "znacznik V", true, new IExAttribute[] { })); //86
            _tbl.Add(new ElementDataContainer("ac9e6769-5bfc-4959-82da-25812ba81708","87","znacznik W", "znacznik W", true, new IExAttribute[] { })); //87
            _tbl.Add(new ElementDataContainer("92a04254-9817-43ef-a0aa-6f06643613e9","88","znacznik X", "znacznik X", true, new IExAttribute[] { })); //88
            _tbl.Add(new ElementDataContainer("0c382d14-7e61-472c-80ff-aae9fe3c7e2f","89","znacznik Y", "znacznik Y", true, new IExAttribute[] { })); //89
            // Z ends the letters at code 90, which puts it at index 26 by the rule code - 64.
            _tbl.Add(new ElementDataContainer("cefecaa1-7db5-48ee-9e89-e17fed51b225","90","znacznik Z", "znacznik Z", true, new IExAttribute[] { })); //90
            // The digits start here at 91, index 27. From this row on, the code still gives the
            // index but no longer matches the digit shown in the label.
            _tbl.Add(new ElementDataContainer("f84e6a98-a531-4151-b599-7e1b3de17052","91","znacznik 0", "znacznik 0", true, new IExAttribute[] { })); //91
            _tbl.Add(new ElementDataContainer("691dec25-7074-45bf-9e5a-6e6a532bb090","92","znacznik 1", "znacznik 1", true, new IExAttribute[] { })); //92
            _tbl.Add(new ElementDataContainer("b60bbb89-4b9c-431d-892d-6c29085c8372","93","znacznik 2", "znacznik 2", true, new IExAttribute[] { })); //93
            _tbl.Add(new ElementDataContainer("d4b12610-439c-4185-acba-781ad914c1e7","94","znacznik 3", "znacznik 3", true, new IExAttribute[] { })); //94
            _tbl.Add(new ElementDataContainer("cdb86856-8c24-43ef-9cb2-2938b1cc5202","95","znacznik 4", "znacznik 4", true, new IExAttribute[] { })); //95
            _tbl.Add(new ElementDataContainer("65493030-945a-4e80-83fd-b20da7976d40","96","znacznik 5", "znacznik 5", true, new IExAttribute[] { })); //96
            _tbl.Add(new ElementDataContainer("ffb40e00-6147-47c8-9b00-7dbfcb5e78cd","97","znacznik 6", "znacznik 6", true, new IExAttribute[] { })); //97
            _tbl.Add(new ElementDataContainer("cc37436a-1cb8-40fa-b9eb-ab8904a8d544","98","znacznik 7", "znacznik 7", true, new IExAttribute[] { })); //98
            _tbl.Add(new ElementDataContainer("0b3890d9-0863-4698-979d-6b4ba2aa4784","99","znacznik 8", "znacznik 8", true, new IExAttribute[] { })); //99
            // This is the final row, digit 9 with code "100" at index 36, the highest code in all
            // three lists.
            _tbl.Add(new ElementDataContainer("1bce247a-2cc1-40ee-8732-929e272fa5f8","100","znacznik 9", "znacznik 9", true, new IExAttribute[] { })); //100


            // Returns the filled list of 37 rows, ordered by rising numeric code, to the caller.
            return _tbl;
        }


    }
}
