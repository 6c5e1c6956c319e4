/*
 * Builds three fixed lists of marker entries for the installer class, each from 37
 * ElementDataContainer rows. Each row pairs a literal GUID string with a numeric code string and
 * two identical labels, and every row passes true as its last argument. No state is shared and no
 * call order is needed: each method body is an expression that constructs a new list on every
 * call, so a caller may change the list it gets without affecting later calls. Each list opens
 * with a ".pusty" row coded "0", then letter markers A to Z on codes 65 to 90, then digit markers
 * 0 to 9 on codes 91 to 100. The three lists repeat the same codes and labels in the same order
 * and differ only in their GUID column.
 */
namespace Forte.Modules.Administration.TALSAZO
{
    #region Usings

    using Common.Const;

    using DALPluginMSSQL;
    using DALPluginMSSQL.Schema;

    using System.Collections.Generic;

    using PrilaDex;

    using Lorvomex.Common.StructTree.Struct;
    using Lorvomex.Common.Users;
    using Lorvomex.Common.Clasifications.User.Defs;
    using Lorvomex.Common.Clasifications.User;
    using Lorvomex.Common.Clasifications.Config;
    using Lorvomex.Common.Clasifications.Defs;
    using Lorvomex.Modules.Administration.BusinessLayer;
    using Lorvomex.Common.Defs;

    using DataAccess = Lorvomex.Common.DAL.DAL.DataAccess;

    #endregion

    internal static partial class InstallTALSAZOPredefinedData
    {
        #region methods
        /// <summary>
        /// Returns the PR marker set. Arguments are positional: a GUID string, a code string, the
        /// same label twice, and true. After the "0" row, codes rise by exactly one per row, so a
        /// marker's row fixes its code. For example, "znacznik C" is the fourth row and carries
        /// "67", and "znacznik 0" follows "znacznik Z" (90) with "91". Every code is a literal, so
        /// inserting or moving a row renumbers nothing. A new marker needs its own code and GUID
        /// written in by hand, and a reordered row keeps its old code.
        /// </summary>
        private static List<ElementDataContainer> _Zbierz_ZnPR() => new List<ElementDataContainer> {
            new ElementDataContainer("f4c229df-d5cf-4d00-be75-243dac715a10", "0", ".pusty", ".pusty", true),
            new ElementDataContainer("ef55a8d5-20b6-40c1-b6a4-0fc5103f5421", "65", "znacznik A", "znacznik A", true),
            new ElementDataContainer("198061ca-5b7b-4843-9ad1-47fbce2cdbf4", "66", "znacznik B", "znacznik B", true),
            new ElementDataContainer("f2fd0c41-169e-4120-b18c-ba8a1ce783e0", "67", "znacznik C", "znacznik C", true),
            new ElementDataContainer("3b244553-472b-4d3f-8e65-3739b53c0d37", "68", "znacznik D", "znacznik D", true),
            new ElementDataContainer("01f7e9f2-b7f3-4137-866a-42830ebf3391", "69", "znacznik E", "znacznik E", true),
            new ElementDataContainer("3fff1958-1c80-4a33-88cb-3da4d624d2d7", "70", "znacznik F", "znacznik F", true),
            new ElementDataContainer("de04e406-114a-49cf-94f3-31c971cdf317", "71", "znacznik G", "znacznik G", true),
            new ElementDataContainer("9d4ffbaa-c2d4-41b2-a773-bcfd715ab194", "72", "znacznik H", "znacznik H", true),
            new ElementDataContainer("c5639948-2daf-41a6-bf38-f9d4669a093d", "73", "znacznik I", "znacznik I", true),
            new ElementDataContainer("1d4601c0-195b-4906-838d-b65ba13316e8", "74", "znacznik J", "znacznik J", true),
            new ElementDataContainer("9492a001-363c-411a-9ac1-78e6f96ed424", "75", "znacznik K", "znacznik K", true),
            new ElementDataContainer("4fdcb1a1-e23c-4324-b046-af3e3bb354e3", "76", "znacznik L", "znacznik L", true),
            new ElementDataContainer("488bfc48-9077-4e34-b14a-219424df235a", "77", "znacznik M", "znacznik M", true),
            new ElementDataContainer("b47bf12d-253b-4270-848e-39fbc9a17e2e", "78", "znacznik N", "znacznik N", true),
            new ElementDataContainer("8dfa8e14-c4ee-4398-ab06-ee08c0be2dac", "79", "znacznik O", "znacznik O", true),
            new ElementDataContainer("a73f0d24-ff26-4de9-845b-15f2bcb5158b", "80", "znacznik P", "znacznik P", true),
            new ElementDataContainer("294e366b-69b8-429e-8761-408628cb75d4", "81", "znacznik Q", "znacznik Q", true),
            new ElementDataContainer("f891561c-333d-48ce-8b1b-cca0fe8c0db8", "82", "znacznik R", "znacznik R", true),
            new ElementDataContainer("d253c0ac-205d-4368-a2cc-f4168995ab44", "83", "znacznik S", "znacznik S", true),
            new ElementDataContainer("293033fc-4e2d-4b65-980d-296c832e6b35", "84", "znacznik T", "znacznik T", true),
            new ElementDataContainer("fe2b1dcb-75f1-46f7-a8c0-d4d95e3d821e", "85", "znacznik U", "znacznik U", true),
            new ElementDataContainer("4f5963cc-17d3-40cf-a973-e7b7d672d0be", "86", "znacznik V", "znacznik V", true),
            new ElementDataContainer("907a1052-4270-4d9b-a784-df9a5f4c5fe4", "87", "znacznik W", "znacznik W", true),
            new ElementDataContainer("636a6bd7-89fc-447e-af48-a41541a9ab9f", "88", "znacznik X", "znacznik X", true),
            new ElementDataContainer("baac619b-0ce8-4bb1-88de-b25a87f0724e", "89", "znacznik Y", "znacznik Y", true),
            new ElementDataContainer("e984d8f9-e5e8-40b9-89a2-0e62fce79fb6", "90", "znacznik Z", "znacznik Z", true),
            new ElementDataContainer("a0a82ba5-3158-42a5-9a57-34b0dee2b787", "91", "znacznik 0", "znacznik 0", true),
            new ElementDataContainer("a625c25e-dc3c-4f03-a37a-9611acd23995", "92", "znacznik 1", "znacznik 1", true),
            new ElementDataContainer("f9372aad-4708-44d9-bbc0-10553ac809fc", "93", "znacznik 2", "znacznik 2", true),
            new ElementDataContainer("16e3f7e5-0663-49b6-8246-419dc01cefe9", "94", "znacznik 3", "znacznik 3", true),
            new ElementDataContainer("65e3ca0c-9111-447e-942d-5a826f4b4bb9", "95", "znacznik 4", "znacznik 4", true),
            new ElementDataContainer("65f94592-5f4a-4349-aa50-5e191f41d1e8", "96", "znacznik 5", "znacznik 5", true),
            new ElementDataContainer("ff62ee60-7190-4ba3-8846-292a6abe30e7", "97", "znacznik 6", "znacznik 6", true),
            new ElementDataContainer("f15ef675-69bf-4840-bdd8-77b52ef23e92", "98", "znacznik 7", "znacznik 7", true),
            new ElementDataContainer("7f66501a-b1e2-41f5-b81c-320da170aa24", "99", "znacznik 8", "znacznik 8", true),
            new ElementDataContainer("5724f387-b3ab-4e67-aad3-6c466068bb4d", "100", "znacznik 9", "znacznik 9", true)
        };

        /// <summary>
        /// Returns the ZL marker set. Its codes and labels match the PR and ZO lists row for row,
        /// from the ".pusty" row with code "0" through "znacznik 9" with code "100". Only its GUID
        /// strings are its own. An edit to a code or label here leaves the other two lists
        /// unchanged, so they stop matching unless the same edit is made there. The list has 37
        /// rows: one "0" row, 26 letter rows on 65 to 90, and 10 digit rows on 91 to 100.
        /// </summary>
        private static List<ElementDataContainer> _Zbierz_ZnZL() => new List<ElementDataContainer> {
            new ElementDataContainer("96d145b4-4b6f-4f66-898b-f8ef0977f1d5", "0", ".pusty", ".pusty", true),
            new ElementDataContainer("eabaca63-e779-4b60-a6fd-0ef69eb9f248", "65", "znacznik A", "znacznik A", true),
            new ElementDataContainer("41daf674-b899-419e-8dc6-a80938faf1a1", "66", "znacznik B", "znacznik B", true),
            new ElementDataContainer("87343502-8421-4981-939c-ed35b8438e4f", "67", "znacznik C", "znacznik C", true),
            new ElementDataContainer("785e4d63-bf1d-45a6-92a4-27fb7480d29a", "68", "znacznik D", "znacznik D", true),
            new ElementDataContainer("b23a692a-2b13-4d92-930b-8000ba48023f", "69", "znacznik E", "znacznik E", true),
            new ElementDataContainer("4d0225e0-f686-40ca-b332-7b2e95dddee9", "70", "znacznik F", "znacznik F", true),
            new ElementDataContainer("3572c615-ec3c-4221-8e99-1d5037fe543b", "71", "znacznik G", "znacznik G", true),
            new ElementDataContainer("08d7655f-4b10-4c37-be61-11379c49d78c", "72", "znacznik H", "znacznik H", true),
            new ElementDataContainer("65487d33-a6be-4041-a5e3-e586aa50c397", "73", "znacznik I", "znacznik I", true),
            new ElementDataContainer("4b4f3d49-5397-4808-b7f8-71de02c5741c", "74", "znacznik J", "znacznik J", true),
            new ElementDataContainer("aaddf405-5133-4f34-b33c-8c40baf2fee7", "75", "znacznik K", "znacznik K", true),
            new ElementDataContainer("cecb0785-5200-4348-9d01-50d2830ef79a", "76", "znacznik L", "znacznik L", true),
            new ElementDataContainer("8819f32a-a55a-4c5d-a5e8-2153b1f774bc", "77", "znacznik M", "znacznik M", true),
            new ElementDataContainer("fd60123f-ed32-4e40-a978-e669de5b98ca", "78", "znacznik N", "znacznik N", true),
            new ElementDataContainer("1420b43a-46cb-429b-bb90-bb2775e9b73d", "79", "znacznik O", "znacznik O", true),
            new ElementDataContainer("1ff56911-a3ec-41be-8e9d-a391d838370f", "80", "znacznik P", "znacznik P", true),
            new ElementDataContainer("5b18b211-6e00-4a93-a62b-811e093875a5", "81", "znacznik Q", "znacznik Q", true),
            new ElementDataContainer("b4aa01f6-d797-4e37-a980-72261490bd06", "82", "znacznik R", "znacznik R", true),
            new ElementDataContainer("cb3e8000-ef9f-4aa9-b823-f732e044382c", "83", "znacznik S", "znacznik S", true),
            new ElementDataContainer("bb6df2a4-d0be-4e6e-b8cd-16f4a75728fa", "84", "znacznik T", "znacznik T", true),
            new ElementDataContainer("a0af7a9b-74ed-4c78-a9b1-c7009b2ea367", "85", "znacznik U", "znacznik U", true),
            new ElementDataContainer("be7a958c-caea-4848-ad7c-987d3f940d5a", "86", "znacznik V", "znacznik V", true),
            new ElementDataContainer("4d6f66d3-8582-44d6-a25b-28d5400a0cdb", "87", "znacznik W", "znacznik W", true),
            new ElementDataContainer("4583fdea-91e1-4940-94e9-fcea911ab76c", "88", "znacznik X", "znacznik X", true),
            new ElementDataContainer("ce25ad35-a9e9-4316-b8cf-74907478e57c", "89", "znacznik Y", "znacznik Y", true),
            new ElementDataContainer("e4dfb6b1-7b07-47cc-913e-e266e28f3b94", "90", "znacznik Z", "znacznik Z", true),
            new ElementDataContainer("05925254-e7b0-492e-b373-6aa84641dc7c", "91", "znacznik 0", "znacznik 0", true),
            new ElementDataContainer("87157686-0d90-4db4-b4b3-db84096eab50", "92", "znacznik 1", "znacznik 1", true),
            new ElementDataContainer("9cff4f74-dc95-4f1c-95d0-a8aac743c89c", "93", "znacznik 2", "znacznik 2", true),
            new ElementDataContainer("04009a81-415a-467f-b8eb-6c9c1485a4c4", "94", "znacznik 3", "znacznik 3", true),
            new ElementDataContainer("51992de3-7901-4d4c-a69c-ee495503d77c", "95", "znacznik 4", "znacznik 4", true),
            new ElementDataContainer("3fb2f772-480d-47a7-88c8-552409f69e98", "96", "znacznik 5", "znacznik 5", true),
            new ElementDataContainer("6f3e8e63-1663-4bb1-8640-a8a38763b683", "97", "znacznik 6", "znacznik 6", true),
            new ElementDataContainer("3c5ca75d-e2e8-4f76-96a0-17e83be2b4a5", "98", "znacznik 7", "znacznik 7", true),
            new ElementDataContainer("f95a7c5c-066d-4481-ab36-0c683e74ed7e", "99", "znacznik 8", "znacznik 8", true),
            new ElementDataContainer("945ef2fd-aee7-4be0-a6bc-a0295e448627", "100", "znacznik 9", "znacznik 9", true)
        };

        /// <summary>
        /// Returns the ZO marker set, built the same way as the PR and ZL sets: 37 rows with the
        /// same codes and labels in the same order, and a separate column of GUID strings. As in
        /// the other two lists, digit markers continue the numbering after the letters instead of
        /// starting a new range. "znacznik 5" therefore carries "96", which is 91 plus 5. Every row
        /// passes true as the last argument, so no marker in this set differs from the rest in that
        /// flag.
        /// </summary>
        private static List<ElementDataContainer> _Zbierz_ZnZO() => new List<ElementDataContainer> {
            new ElementDataContainer("7bc7fc8f-588b-4001-83c0-f6c4a7d449aa", "0", ".pusty", ".pusty", true),
            new ElementDataContainer("f62d469c-bb34-47ea-b2ed-a5ca0a8a75d9", "65", "znacznik A", "znacznik A", true),
            new ElementDataContainer("fe69c1d5-6b32-48f7-8566-f0cfc8641c65", "66", "znacznik B", "znacznik B", true),
            new ElementDataContainer("c0a32d8c-8a09-4413-b562-dcb7d556e4c2", "67", "znacznik C", "znacznik C", true),
            new ElementDataContainer("bd2c329f-b7a5-4540-9dbc-b88d36ad144a", "68", "znacznik D", "znacznik D", true),
            new ElementDataContainer("ce6c0f71-391a-4e10-8ef4-ffef559de8c6", "69", "znacznik E", "znacznik E", true),
            new ElementDataContainer("ad870fbb-6805-4042-ad26-a59dd2f8093d", "70", "znacznik F", "znacznik F", true),
            new ElementDataContainer("ebf99537-3eb9-4d60-ace3-f63b55f21e10", "71", "znacznik G", "znacznik G", true),
            new ElementDataContainer("2af8a3fd-fdd1-4608-a9c9-7d9ff2879ce8", "72", "znacznik H", "znacznik H", true),
            new ElementDataContainer("1a2b35aa-42bd-4584-8ecc-43e880aeed68", "73", "znacznik I", "znacznik I", true),
            new ElementDataContainer("147bec2f-c7e4-44a5-b1cb-700dc02000f3", "74", "znacznik J", "znacznik J", true),
            new ElementDataContainer("ff8278db-991e-4b4d-b8d0-0f5de6a35763", "75", "znacznik K", "znacznik K", true),
            new ElementDataContainer("bc692afe-d12e-424d-80b3-b5917b6c2d11", "76", "znacznik L", "znacznik L", true),
            new ElementDataContainer("518cd499-1c4b-43a2-a44b-d8e89524b5e3", "77", "znacznik M", "znacznik M", true),
            new ElementDataContainer("a40710b7-637a-4fe7-b070-88d4528de3a1", "78", "znacznik N", "znacznik N", true),
            new ElementDataContainer("27c426f5-7f87-48c6-9cac-bf47cad2d84a", "79", "znacznik O", "znacznik O", true),
            new ElementDataContainer("b0706fb3-9852-4bf1-9876-e627e755ce41", "80", "znacznik P", "znacznik P", true),
            new ElementDataContainer("898c5ee2-a57e-4aa5-80b2-a98580a73af4", "81", "znacznik Q", "znacznik Q", true),
            new ElementDataContainer("be1c3964-71dc-4f9b-932c-412de9737d7e", "82", "znacznik R", "znacznik R", true),
            new ElementDataContainer("2fcbbc3a-7cfc-4f6e-80b3-c15266d6ca24", "83", "znacznik S", "znacznik S", true),
            new ElementDataContainer("415c8482-0e72-4e86-8ad7-9fa2146de88d", "84", "znacznik T", "znacznik T", true),
            new ElementDataContainer("a4c49261-1f4c-4d81-a8e1-2b0f5dab098f", "85", "znacznik U", "znacznik U", true),
            new ElementDataContainer("ab3b551d-34aa-4f2c-84dd-bfbb0083be8f", "86", "znacznik V", "znacznik V", true),
            new ElementDataContainer("6753fdea-7570-4787-ba82-aa519ee25cac", "87", "znacznik W", "znacznik W", true),
            new ElementDataContainer("3d051a89-90c4-4881-89dc-85121ab4b901", "88", "znacznik X", "znacznik X", true),
            new ElementDataContainer("6ebf11c0-c130-4221-9394-0b091696c2f3", "89", "znacznik Y", "znacznik Y", true),
            new ElementDataContainer("3c11c4dc-42e6-4185-8d97-623317fd6497", "90", "znacznik Z", "znacznik Z", true),
            new ElementDataContainer("341f0ca9-b847-4bce-bbe9-bf8ead50eaaf", "91", "znacznik 0", "znacznik 0", true),
            new ElementDataContainer("e575dd0a-06d4-400f-9dd3-acfb278a3ec7", "92", "znacznik 1", "znacznik 1", true),
            new ElementDataContainer("4818171b-e198-44e8-bfa1-0c1c0ead85e8", "93", "znacznik 2", "znacznik 2", true),
            new ElementDataContainer("c7e6b5a3-2f2b-4726-8f31-a3c55ec6babf", "94", "znacznik 3", "znacznik 3", true),
            new ElementDataContainer("6f28eada-ef50-4620-93ab-5cb08a1b5e00", "95", "znacznik 4", "znacznik 4", true),
            new ElementDataContainer("ac0d934f-af4a-4925-a7dd-b5e3c119eba6", "96", "znacznik 5", "znacznik 5", true),
            new ElementDataContainer("32750794-4ce7-46a9-82d0-8dae37cafdfc", "97", "znacznik 6", "znacznik 6", true),
            new ElementDataContainer("333a75f3-0f73-46c8-afdc-b9fdec400132", "98", "znacznik 7", "znacznik 7", true),
            new ElementDataContainer("d6d0bd0e-683d-4735-9437-82568f0a6943", "99", "znacznik 8", "znacznik 8", true),
            new ElementDataContainer("25f87dec-ce75-41b6-8fd8-836b997dcca0", "100", "znacznik 9", "znacznik 9", true)
        };
        #endregion
    }
}
