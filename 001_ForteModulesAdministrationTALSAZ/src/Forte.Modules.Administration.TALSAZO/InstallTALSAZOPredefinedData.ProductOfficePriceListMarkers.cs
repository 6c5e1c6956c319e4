/*
 * Builds three fixed lists of ElementDataContainer rows, one per method, each holding the same 37
 * marker entries. Every list has a ".pusty" row with code "0", then "znacznik A" to "znacznik Z"
 * with codes "65" to "90", then "znacznik 0" to "znacznik 9" with codes "91" to "100". Each row
 * gets a GUID string, a code string, the display text twice and the flag true. Apart from their
 * GUID strings, the three lists hold identical rows in identical order. The methods take no
 * arguments and share no state, so they can be called in any order and any number of times.
 */
using System.Collections.Generic;
using PrilaDex;
using Lorvomex.Common.StructTree.Struct;

namespace Forte.Modules.Administration.TALSAZO
{
    internal static partial class InstallTALSAZOPredefinedData
    {
        /// <summary>
        /// Returns the first marker list. A new List is built on every call, so a caller that adds,
        /// removes or edits rows changes only its own copy, and the next call again yields all 37
        /// rows unchanged.
        /// </summary>
        private static List<ElementDataContainer> _Zbierz_ZnTW()
        {
            // Rows are appended in the order they will be returned: the ".pusty" row first, then
            // the 26 letters, then the 10 digits.
            var li = new List<ElementDataContainer>();
            // The ".pusty" row is the only one whose code lies outside the 65 to 100 run, so a
            // code of "0" in this list can only mean this row.
            li.Add(new ElementDataContainer("abdfd218-bab2-4ff7-83e4-a11f77f5c1cd", "0", ".pusty", ".pusty", true));
            // From here each row's code is one more than the row before. A letter's code is 65
            // plus its distance from A; for example M is 12 letters after A, so its code is "77".
            li.Add(new ElementDataContainer("b484f8cb-327d-4aa8-b402-927a255ebbc6", "65", "znacznik A", "znacznik A", true));
            li.Add(new ElementDataContainer("d055f1aa-ba96-4134-99d8-ae634293a93a", "66", "znacznik B", "znacznik B", true));
            li.Add(new ElementDataContainer("1b1c9f20-932a-4c9d-958a-bf27fc3d7231", "67", "znacznik C", "znacznik C", true));
            li.Add(new ElementDataContainer("44171b83-1638-4c60-afc8-7045f81b4541", "68", "znacznik D", "znacznik D", true));
            li.Add(new ElementDataContainer("a15a8aaa-8ff0-43d6-8f4e-23085f81f192", "69", "znacznik E", "znacznik E", true));
            li.Add(new ElementDataContainer("cc670596-f560-4ac8-9e8d-23d5dd7a473b", "70", "znacznik F", "znacznik F", true));
            li.Add(new ElementDataContainer("706087ea-7f3a-4756-9f68-f603269d3c16", "71", "znacznik G", "znacznik G", true));
            li.Add(new ElementDataContainer("59d10255-20ce-4135-8b4d-4321e9a7092c", "72", "znacznik H", "znacznik H", true));
            li.Add(new ElementDataContainer("a99bda5d-c2a3-4912-a5db-fe986417389f", "73", "znacznik I", "znacznik I", true));
            li.Add(new ElementDataContainer("94b0ebee-53d2-4e20-bd91-36d9d037fd2e", "74", "znacznik J", "znacznik J", true));
            li.Add(new ElementDataContainer("ea0411eb-bb57-4c36-ba5f-b5a3f0030139", "75", "znacznik K", "znacznik K", true));
            li.Add(new ElementDataContainer("7fa51524-3d3a-4d77-9f6f-6ff9f2d18109", "76", "znacznik L", "znacznik L", true));
            li.Add(new ElementDataContainer("e01118fb-3e64-4783-876d-61d904d88639", "77", "znacznik M", "znacznik M", true));
            li.Add(new ElementDataContainer("6dec76d0-48c4-4836-a0b7-ba65a3a35434", "78", "znacznik N", "znacznik N", true));
            li.Add(new ElementDataContainer("7d4b6641-23ad-4e9e-93f8-6192c12790c3", "79", "znacznik O", "znacznik O", true));
            li.Add(new ElementDataContainer("865e4ec1-e6c9-4cba-8f0b-1281b884e3cd", "80", "znacznik P", "znacznik P", true));
            li.Add(new ElementDataContainer("254000ed-55d5-4d8a-be26-0b760dc6d6fd", "81", "znacznik Q", "znacznik Q", true));
            li.Add(new ElementDataContainer("a6accada-da08-4318-8c93-9c6b231d6da8", "82", "znacznik R", "znacznik R", true));
            li.Add(new ElementDataContainer("c1f3845a-e89a-46f8-8b2b-09100736e6a7", "83", "znacznik S", "znacznik S", true));
            li.Add(new ElementDataContainer("23850f86-375b-4cff-8577-70a533fa9348", "84", "znacznik T", "znacznik T", true));
            li.Add(new ElementDataContainer("b18b39d9-6540-4b1d-8248-eda9f18edcaf", "85", "znacznik U", "znacznik U", true));
            li.Add(new ElementDataContainer("ef38017c-1933-4864-975c-f43133916210", "86", "znacznik V", "znacznik V", true));
            li.Add(new ElementDataContainer("4ea2ca62-195c-474f-8c7f-dbadcc6311d8", "87", "znacznik W", "znacznik W", true));
            li.Add(new ElementDataContainer("f95a41a9-fafd-49cf-8285-e1a644d72e52", "88", "znacznik X", "znacznik X", true));
            li.Add(new ElementDataContainer("57757d99-b85e-4916-b7f5-b78eb391205d", "89", "znacznik Y", "znacznik Y", true));
            // "znacznik Z" closes the letter run at "90", the 26th consecutive code (65 + 25).
            li.Add(new ElementDataContainer("d92e98d8-f45a-4a8a-aade-9a0f680f6aab", "90", "znacznik Z", "znacznik Z", true));
            // The digit rows do not restart the numbering but carry on after Z's "90". A digit's
            // code is 91 plus the digit; for example "znacznik 4" gets 91 + 4 = "95".
            li.Add(new ElementDataContainer("a3915aca-e522-47c3-8184-23ed5f14450a", "91", "znacznik 0", "znacznik 0", true));
            li.Add(new ElementDataContainer("887b83bc-7900-4f9c-942d-5192f28ed7f2", "92", "znacznik 1", "znacznik 1", true));
            li.Add(new ElementDataContainer("f1b7ee79-2b63-4f3a-8ea2-538af0c17638", "93", "znacznik 2", "znacznik 2", true));
            li.Add(new ElementDataContainer("f570f499-4181-41a0-8d83-32e45e63a02b", "94", "znacznik 3", "znacznik 3", true));
            li.Add(new ElementDataContainer("6169ca10-d35c-47c4-a0d9-b55935495bc9", "95", "znacznik 4", "znacznik 4", true));
            li.Add(new ElementDataContainer("6b4e115b-60e9-4a94-9492-8407117dde41", "96", "znacznik 5", "znacznik 5", true));
            li.Add(new ElementDataContainer("40d99f1b-5df9-46ae-9f45-86fcc7ca10bb", "97", "znacznik 6", "znacznik 6", true));
            li.Add(new ElementDataContainer("7f4a4e5f-18f6-40dc-acd8-ea370e7c837c", "98", "znacznik 7", "znacznik 7", true));
            li.Add(new ElementDataContainer("a30de88a-1528-4277-9d3a-e2b378bcc524", "99", "znacznik 8", "znacznik 8", true));
            // "100" is the only three-character code. Because codes are strings, a text-based sort
            // would order them "0", "100", "65", …, so putting the rows in numeric order needs the
            // codes parsed as numbers first.
            li.Add(new ElementDataContainer("0adbc220-0a5f-4e3d-b53a-6db2a339f1c6", "100", "znacznik 9", "znacznik 9", true));
            // The list is returned directly and is not kept in any static field, so each call
            // creates 37 new rows.
            return li;
        }

        /// <summary>
        /// Builds the second marker list in the same way as _Zbierz_ZnTW, with the same codes,
        /// texts, flags and order. Every row carries a GUID string that differs from the matching
        /// row in _Zbierz_ZnTW, so a row's identity tells the two lists apart even though its code
        /// and name do not.
        /// </summary>
        private static List<ElementDataContainer> _Zbierz_ZnUR()
        {
            // A fresh list is created here as well, so edits to a returned copy never reach later
            // calls or the other two lists.
            var li = new List<ElementDataContainer>();
            // This ".pusty" row has code "0" and the text ".pusty", just like the first row of the
            // other lists; only its GUID string differs.
            li.Add(new ElementDataContainer("b8369e77-213d-4d19-b7a3-cfd04cb0057a", "0", ".pusty", ".pusty", true));
            // The letter run again starts at "65" for A and rises by one per row, matching
            // _Zbierz_ZnTW position for position.
            li.Add(new ElementDataContainer("dee09681-c1a0-43de-ba4a-08d78cff599d", "65", "znacznik A", "znacznik A", true));
            li.Add(new ElementDataContainer("32a1ddfe-d8d0-4380-abd9-e230572f42ad", "66", "znacznik B", "znacznik B", true));
            li.Add(new ElementDataContainer("30d5d0b5-de8a-4b56-abbe-9811d1378a01", "67", "znacznik C", "znacznik C", true));
            li.Add(new ElementDataContainer("04d6b560-ff2f-49d2-8c67-94d5945e12b1", "68", "znacznik D", "znacznik D", true));
            li.Add(new ElementDataContainer("0432eb62-9c45-468b-bfa5-084fa651c3fc", "69", "znacznik E", "znacznik E", true));
            li.Add(new ElementDataContainer("4da5a3a7-9423-4491-8557-6b5b5cbeed55", "70", "znacznik F", "znacznik F", true));
            li.Add(new ElementDataContainer("6a7d28d0-1bfa-49c8-b1ae-5de7702743ff", "71", "znacznik G", "znacznik G", true));
            li.Add(new ElementDataContainer("84e29c63-d64b-4ac7-8a2c-3de75c2bffff", "72", "znacznik H", "znacznik H", true));
            li.Add(new ElementDataContainer("552c4900-d71a-4b68-b0b1-6440c86f0342", "73", "znacznik I", "znacznik I", true));
            li.Add(new ElementDataContainer("693cc9bb-ebed-45d8-af3a-699bf3dee488", "74", "znacznik J", "znacznik J", true));
            li.Add(new ElementDataContainer("330893b7-58f0-4053-a174-e7de8f39d870", "75", "znacznik K", "znacznik K", true));
            li.Add(new ElementDataContainer("887bd9d2-7102-4d0a-9136-45064cc8eb71", "76", "znacznik L", "znacznik L", true));
            li.Add(new ElementDataContainer("2797cc41-ae4e-4454-9137-b97af15e01e5", "77", "znacznik M", "znacznik M", true));
            li.Add(new ElementDataContainer("11881aba-7729-4f1c-8cbd-fce2e82dc809", "78", "znacznik N", "znacznik N", true));
            li.Add(new ElementDataContainer("1d2f8941-8f21-48a9-bcbe-0f1735318dea", "79", "znacznik O", "znacznik O", true));
            li.Add(new ElementDataContainer("77b07e81-1b18-41f1-9a39-31d9428fc6dd", "80", "znacznik P", "znacznik P", true));
            li.Add(new ElementDataContainer("847a0c6e-e039-43a7-b82d-fcbe6118e28a", "81", "znacznik Q", "znacznik Q", true));
            li.Add(new ElementDataContainer("3edadef1-dfec-443e-8b9c-52588f970798", "82", "znacznik R", "znacznik R", true));
            li.Add(new ElementDataContainer("4bfba3f7-4c04-4b6f-9dbd-ed3d319c88fe", "83", "znacznik S", "znacznik S", true));
            li.Add(new ElementDataContainer("2480a8b3-b9b1-4bd8-8655-e73534d83b3c", "84", "znacznik T", "znacznik T", true));
            li.Add(new ElementDataContainer("675c5859-c0ca-4346-9225-77ab65649f5f", "85", "znacznik U", "znacznik U", true));
            li.Add(new ElementDataContainer("b565e255-82b0-4159-b939-377552789b34", "86", "znacznik V", "znacznik V", true));
            li.Add(new ElementDataContainer("8eacc37b-86b8-4986-89e1-5eb2aae8fb93", "87", "znacznik W", "znacznik W", true));
            li.Add(new ElementDataContainer("814879dd-e989-47db-bde3-e6372c815667", "88", "znacznik X", "znacznik X", true));
            li.Add(new ElementDataContainer("132f76a7-8bbf-4681-af21-d935d17ee9c8", "89", "znacznik Y", "znacznik Y", true));
            // "znacznik Z" ends the letters at "90" here too, so any change to the letter rows
            // must be mirrored in the other two methods to keep codes aligned across lists.
            li.Add(new ElementDataContainer("eda7c942-454a-4f93-beef-73ca5ea92239", "90", "znacznik Z", "znacznik Z", true));
            // The digits continue the run from "91". The first digit row sits at position 28 in
            // the list (1 ".pusty" + 26 letters + 1), the same as in the other lists.
            li.Add(new ElementDataContainer("4a7df69a-e28b-4c05-9745-8e7f14755080", "91", "znacznik 0", "znacznik 0", true));
            li.Add(new ElementDataContainer("aee87eeb-0ef0-4350-828d-2cd1d0e3df33", "92", "znacznik 1", "znacznik 1", true));
            li.Add(new ElementDataContainer("0d0b9a7c-0bc3-414a-8276-7742349793c4", "93", "znacznik 2", "znacznik 2", true));
            li.Add(new ElementDataContainer("3e36f6f2-d48c-4965-abc7-7ab461b0bfa1", "94", "znacznik 3", "znacznik 3", true));
            li.Add(new ElementDataContainer("bf6a8144-982c-4da5-8902-3a3e89439b3b", "95", "znacznik 4", "znacznik 4", true));
            li.Add(new ElementDataContainer("117a87d6-9176-429c-a6f5-6cd5f211f816", "96", "znacznik 5", "znacznik 5", true));
            li.Add(new ElementDataContainer("c42a9dec-8ecd-44b8-9386-231946e3794a", "97", "znacznik 6", "znacznik 6", true));
            li.Add(new ElementDataContainer("1b6fecfe-6889-48ff-855e-1ceca448b6d9", "98", "znacznik 7", "znacznik 7", true));
            li.Add(new ElementDataContainer("a75c7db3-9e97-4c58-bf21-8e5838d15cfb", "99", "znacznik 8", "znacznik 8", true));
            // The last row again has code "100" for "znacznik 9", giving 37 rows in total: 1 + 26
            // + 10.
            li.Add(new ElementDataContainer("c1c139a5-4e8a-4187-83b8-5ab77ee1c521", "100", "znacznik 9", "znacznik 9", true));
            // Returned without caching, so repeated calls produce independent lists of equal
            // content.
            return li;
        }

        /// <summary>
        /// Builds the third marker list, again with the same 37 codes, texts, flags and order as
        /// the other two methods. Its GUID strings differ from the matching rows of both
        /// _Zbierz_ZnTW and _Zbierz_ZnUR.
        /// </summary>
        private static List<ElementDataContainer> _Zbierz_ZnCN()
        {
            // Each call starts from an empty list, so the returned list holds only the rows added
            // below and never rows left over from an earlier call.
            var li = new List<ElementDataContainer>();
            // First row, ".pusty" with code "0", identical in text to the first row of the other
            // lists apart from its GUID string.
            li.Add(new ElementDataContainer("2256aece-26a5-4e5f-a63c-a90f7a8e996d", "0", ".pusty", ".pusty", true));
            // Letter rows start at "65"; as before, a letter's code is 65 plus its offset from A,
            // so "znacznik K" (offset 10) carries "75".
            li.Add(new ElementDataContainer("3133bb08-2e7a-4e38-9c20-3743f7313f14", "65", "znacznik A", "znacznik A", true));
            li.Add(new ElementDataContainer("32f6bdd6-27f7-4b87-8118-9f459975829d", "66", "znacznik B", "znacznik B", true));
            li.Add(new ElementDataContainer("054e766f-1557-44ba-a10d-13d51bf8e790", "67", "znacznik C", "znacznik C", true));
            li.Add(new ElementDataContainer("793bcff9-868f-428f-9189-236fb271b208", "68", "znacznik D", "znacznik D", true));
            li.Add(new ElementDataContainer("c886302c-3252-4356-8fd7-392c2854cbc4", "69", "znacznik E", "znacznik E", true));
            li.Add(new ElementDataContainer("a17de44b-55f5-4ea6-a382-007b99dc7926", "70", "znacznik F", "znacznik F", true));
            li.Add(new ElementDataContainer("e45f0a23-8948-42a1-9492-d0dd5b2b2fb1", "71", "znacznik G", "znacznik G", true));
            li.Add(new ElementDataContainer("5244e57a-4999-44c5-8262-41303edfb6fd", "72", "znacznik H", "znacznik H", true));
            li.Add(new ElementDataContainer("74e69f1d-0a4d-438e-aa70-7faf8f8f0c89", "73", "znacznik I", "znacznik I", true));
            li.Add(new ElementDataContainer("7b956a36-0261-4a2e-ac76-418190eb1761", "74", "znacznik J", "znacznik J", true));
            li.Add(new ElementDataContainer("424a1cbf-ea7b-4690-b525-21f4e02ce96d", "75", "znacznik K", "znacznik K", true));
            li.Add(new ElementDataContainer("dd1037b7-f9a5-4260-9411-83a8314848d1", "76", "znacznik L", "znacznik L", true));
            li.Add(new ElementDataContainer("58493d7a-119f-4b28-9f9b-cac4d5928a18", "77", "znacznik M", "znacznik M", true));
            li.Add(new ElementDataContainer("d6674e2f-2cec-49c9-b574-db1fc95b17ab", "78", "znacznik N", "znacznik N", true));
            li.Add(new ElementDataContainer("0ea42998-69fb-46a9-8df7-962311590cdf", "79", "znacznik O", "znacznik O", true));
            li.Add(new ElementDataContainer("74322197-6560-466c-be43-03040d24c0f6", "80", "znacznik P", "znacznik P", true));
            li.Add(new ElementDataContainer("777924bf-f810-49cc-adc6-3108f771ba2d", "81", "znacznik Q", "znacznik Q", true));
            li.Add(new ElementDataContainer("9d58e1e9-c466-4c3c-bdad-0b1990b1adb4", "82", "znacznik R", "znacznik R", true));
            li.Add(new ElementDataContainer("7f844abb-b9a0-46fa-86c6-f4b4d484ee06", "83", "znacznik S", "znacznik S", true));
            li.Add(new ElementDataContainer("4e44598b-eece-4853-9531-e3d20ead9804", "84", "znacznik T", "znacznik T", true));
            li.Add(new ElementDataContainer("9fd1cce7-93e7-4595-b000-9894bd2ce4b8", "85", "znacznik U", "znacznik U", true));
            li.Add(new ElementDataContainer("92cbc090-54af-4080-9491-e3ce3f5fb1e7", "86", "znacznik V", "znacznik V", true));
            li.Add(new ElementDataContainer("0b6df195-8a13-491a-8bcf-f180a89f1a28", "87", "znacznik W", "znacznik W", true));
            li.Add(new ElementDataContainer("818a9ac8-7a47-4306-83fb-fc6de7f45965", "88", "znacznik X", "znacznik X", true));
            li.Add(new ElementDataContainer("077410d3-6f9e-4aa3-945c-a542bc783c80", "89", "znacznik Y", "znacznik Y", true));
            // "znacznik Z" at "90" closes the letters; the next row takes "91", not a fresh count.
            li.Add(new ElementDataContainer("6728cc25-c715-49af-89c4-380c55141de4", "90", "znacznik Z", "znacznik Z", true));
            // Digit rows follow the same rule as in the other lists: code equals 91 plus the
            // digit, so "znacznik 7" carries "98".
            li.Add(new ElementDataContainer("ef7fe086-49fd-4a23-8d32-a15faa03d5c8", "91", "znacznik 0", "znacznik 0", true));
            li.Add(new ElementDataContainer("7b7304eb-5a78-4511-b343-a933ed0c4cc7", "92", "znacznik 1", "znacznik 1", true));
            li.Add(new ElementDataContainer("ac91a680-c3a8-4af8-bccb-efc05613ad87", "93", "znacznik 2", "znacznik 2", true));
            li.Add(new ElementDataContainer("7e966815-6dc6-4cdb-bf2e-7ea1c5bd10cd", "94", "znacznik 3", "znacznik 3", true));
            li.Add(new ElementDataContainer("77519e9d-ee33-4e45-a0f6-90fd2cf6f803", "95", "znacznik 4", "znacznik 4", true));
            li.Add(new ElementDataContainer("5c2e67fb-1415-42e7-87ac-3c560d974a0e", "96", "znacznik 5", "znacznik 5", true));
            li.Add(new ElementDataContainer("cb6d5d2f-3dc6-49bc-9975-ab1ac9d6ba76", "97", "znacznik 6", "znacznik 6", true));
            li.Add(new ElementDataContainer("dc59fedf-8d4e-4d34-bdad-cd097144b9e7", "98", "znacznik 7", "znacznik 7", true));
            li.Add(new ElementDataContainer("6ffa747a-efbc-4858-93a9-132801c526ad", "99", "znacznik 8", "znacznik 8", true));
            // Final row, "znacznik 9" with code "100". Adding a row after it would start a code
            // outside the range the other two lists use.
            li.Add(new ElementDataContainer("b322bf24-d2c6-4674-bb02-7f6be2e63691", "100", "znacznik 9", "znacznik 9", true));
            // The completed list of 37 rows goes straight back to the caller, so the caller owns
            // it and may change it without affecting later calls.
            return li;
        }
    }
}
