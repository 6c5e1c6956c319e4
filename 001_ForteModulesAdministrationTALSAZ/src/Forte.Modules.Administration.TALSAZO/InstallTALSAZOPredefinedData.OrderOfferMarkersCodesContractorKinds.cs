/*
 * Supplies five fixed lists of ElementDataContainer rows, each built by its own private static
 * method from literal values, with no parameters, no shared state and no required call order.
 * Every row passes a GUID-formatted identifier string, a code string, two text values and the flag
 * true to the constructor. Two lists hold marker entries: an empty placeholder followed by letters
 * and digits. One holds two-digit transaction kind codes with Polish descriptions, one holds
 * six-digit customs chamber codes, and the last holds a single entry. Each call allocates a new
 * list and new rows, so a caller that adds, removes or edits rows does not change what later calls
 * return.
 */
using System.Collections.Generic;
using System.Windows;
using System.Data.Entity;

using PrilaDex;
using PrilaDex.Defs.Validation.Data;

using Lorvomex.Common.StructTree.Struct;

using PrilaDex.DataBaseSupport;
using PrilaDex.DataBaseSupport.MapSupport;
using PrilaDex.Functionality.Exceptions;
using PrilaDex.Handel.Common;
using PrilaDex.Handel.Common.Generators;
using PrilaDex.Handel.Common.Logistic;
using PrilaDex.Forte.Handel.DataAccessProvider.MSSQL.Common;

namespace Forte.Modules.Administration.TALSAZO
{
    internal static partial class InstallTALSAZOPredefinedData
    {
        #region pobranie danych livetable do zainsatalowania
        /// <summary>
        /// Returns 37 rows. The first row has code "0" and ".pusty" in both text arguments. It is
        /// followed by 26 letter markers A to Z with codes 65 to 90, then 10 digit markers 0 to 9
        /// with codes 91 to 100. After the placeholder, each code is one more than the row before
        /// it: "znacznik C" is 65 + 2 = 67, and "znacznik 0" follows "znacznik Z" at 90 + 1 = 91.
        /// Both text arguments repeat the same label, and every identifier in this list is written
        /// in lowercase hexadecimal.
        /// </summary>
        private static List<ElementDataContainer> _Zbierz_ZnZW()
        {
            // The codes are strings, so code that orders by them must parse them first. Compared
            // as text, "100" sorts before "65" because '1' precedes '6', which would put the digit
            // marker 9 ahead of every letter marker.
            return new List<ElementDataContainer>()
            {
   new ElementDataContainer("583c4654-0b12-4b18-bc41-5c65538e493b","0",".pusty",".pusty",true),
   new ElementDataContainer("363f0281-cee1-4c13-bd3f-26e84df7923f","65","znacznik A","znacznik A",true),
   new ElementDataContainer("0bdb5345-3514-4afe-85f1-8ae4e6eb66bc","66","znacznik B","znacznik B",true),
   new ElementDataContainer("d3f77cd4-d1db-465d-aa95-de82ac82e424","67","znacznik C","znacznik C",true),
   new ElementDataContainer("a6aa25bd-9e29-489a-8490-07d70f6b9d97","68","znacznik D","znacznik D",true),
   new ElementDataContainer("2d28de75-3929-4bee-a59e-80863c246b78","69","znacznik E","znacznik E",true),
   new ElementDataContainer("90a6f2a0-3d7d-4b7d-97c9-d736c7b7c2b4","70","znacznik F","znacznik F",true),
   new ElementDataContainer("9d552070-d5ed-4b69-a7bc-4b233f85f50a","71","znacznik G","znacznik G",true),
   new ElementDataContainer("c19ba88d-3cfd-4c9f-b954-4557cff00553","72","znacznik H","znacznik H",true),
   new ElementDataContainer("26c50520-4d4c-4e91-b07f-e1b0e8a51f4c","73","znacznik I","znacznik I",true),
   new ElementDataContainer("ff8b1d66-92d5-4973-920f-204614956828","74","znacznik J","znacznik J",true),
   new ElementDataContainer("3f3988a8-dfcf-481b-b488-f619c5d46478","75","znacznik K","znacznik K",true),
   new ElementDataContainer("152211d6-6394-44da-8da8-33ac8b4c977e","76","znacznik L","znacznik L",true),
   new ElementDataContainer("4e3e33ac-d323-4774-baef-f4e11b3eccdd","77","znacznik M","znacznik M",true),
   new ElementDataContainer("de9eadbf-dae1-496d-906b-aefcbaf96220","78","znacznik N","znacznik N",true),
   new ElementDataContainer("b520b83d-acb0-4d33-a00c-a9490a67bb20","79","znacznik O","znacznik O",true),
   new ElementDataContainer("1455d5cb-eb2d-4296-863c-20f2c7ba25dd","80","znacznik P","znacznik P",true),
   new ElementDataContainer("6c59ecd3-fbce-4836-91b6-9bbb96bc6871","81","znacznik Q","znacznik Q",true),
   new ElementDataContainer("02856f17-41ec-48e3-af2f-8c339ea97507","82","znacznik R","znacznik R",true),
   new ElementDataContainer("540cee78-cc29-42cb-b85e-80a85190e841","83","znacznik S","znacznik S",true),
   new ElementDataContainer("b5c23778-925b-4172-8ed8-362bf7360194","84","znacznik T","znacznik T",true),
   new ElementDataContainer("be6999d3-d47b-4a34-a57e-88e4fec7f199","85","znacznik U","znacznik U",true),
   new ElementDataContainer("55c21662-c345-4837-a59e-d2aec63aef80","86","znacznik V","znacznik V",true),
   new ElementDataContainer("22836ab1-ed07-4669-a89b-57957b9e7007","87","znacznik W","znacznik W",true),
   new ElementDataContainer("9a158a34-58b9-4430-8484-397c34143a6b","88","znacznik X","znacznik X",true),
   new ElementDataContainer("f9e700c6-f3bc-4d13-bd9c-27bebe7587fe","89","znacznik Y","znacznik Y",true),
   new ElementDataContainer("0baa3805-3c6e-4d93-8ff7-12e190e04a3e","90","znacznik Z","znacznik Z",true),
   new ElementDataContainer("8e215ba3-ccd9-4ab2-94b5-f249bca5a37c","91","znacznik 0","znacznik 0",true),
   new ElementDataContainer("29c213fa-e1c9-4870-8f72-b672577ffa03","92","znacznik 1","znacznik 1",true),
   new ElementDataContainer("2a58ef13-8289-437d-a400-a60197f4fa21","93","znacznik 2","znacznik 2",true),
   new ElementDataContainer("4582ec24-4214-4c8a-a0ba-762e70ce8601","94","znacznik 3","znacznik 3",true),
   new ElementDataContainer("8628ed2f-0268-43f1-b6b2-2739ff7e7fe7","95","znacznik 4","znacznik 4",true),
   new ElementDataContainer("35c3e037-dee6-454b-a58f-74ee89b42af1","96","znacznik 5","znacznik 5",true),
   new ElementDataContainer("27da14a2-a295-487c-9204-e7e0a05d3d9e","97","znacznik 6","znacznik 6",true),
   new ElementDataContainer("ff30f6f0-335e-45b2-b768-3eed36189209","98","znacznik 7","znacznik 7",true),
   new ElementDataContainer("d984f6fd-46f2-4629-9de1-5a2eaad2ed9f","99","znacznik 8","znacznik 8",true),
   new ElementDataContainer("f5a4b328-15cd-4979-aa98-eca84249dcf8","100","znacznik 9","znacznik 9",true)
            };
        }

        /// <summary>
        /// Has the same 37-row shape, codes and labels as _Zbierz_ZnZW, with the placeholder first,
        /// letters at 65 to 90 and digits at 91 to 100. Its identifiers are written in uppercase
        /// hexadecimal and none of them repeats an identifier from _Zbierz_ZnZW. Rows with equal
        /// codes in the two marker lists can therefore still be told apart by identifier.
        /// </summary>
        private static List<ElementDataContainer> _Zbierz_ZnOF()
        {
            // As in the other marker list, the placeholder is the only row with code "0" and label
            // ".pusty". Every later row pairs its code with the label "znacznik" plus one letter
            // or digit, and the same label is passed twice.
            return new List<ElementDataContainer>()
            {
   new ElementDataContainer("65336815-B239-43CD-9F62-020E2D5D8110","0",".pusty",".pusty",true),
   new ElementDataContainer("DF681827-9F67-44FA-9F92-C3B9144552C0","65","znacznik A","znacznik A",true),
   new ElementDataContainer("3652932A-BEA2-4E9D-8198-10FEEF1D1F66","66","znacznik B","znacznik B",true),
   new ElementDataContainer("A6BBD7B5-35E5-4DCF-9169-082541152878","67","znacznik C","znacznik C",true),
   new ElementDataContainer("4F2D287D-EC14-4A50-AEA5-64120D0CCC59","68","znacznik D","znacznik D",true),
   new ElementDataContainer("3743D694-C5D5-41A3-93DB-4C88593B6B77","69","znacznik E","znacznik E",true),
   new ElementDataContainer("83641BBD-E25D-4160-AB74-FB287708EF04","70","znacznik F","znacznik F",true),
   new ElementDataContainer("D681DAF7-AF9D-4693-8080-5F2CD1DCBC81","71","znacznik G","znacznik G",true),
   new ElementDataContainer("BA69C017-2606-4F11-9DBB-E1190825E0EF","72","znacznik H","znacznik H",true),
   new ElementDataContainer("67A720F8-8ABF-4D7B-BB72-EB916C31CB82","73","znacznik I","znacznik I",true),
   new ElementDataContainer("A26F12E5-E0FE-4ACA-B58D-97B43DD5854B","74","znacznik J","znacznik J",true),
   new ElementDataContainer("8DFBE05E-84AB-4080-9F21-97BA27D6A24D","75","znacznik K","znacznik K",true),
   new ElementDataContainer("D7A1293B-D3D7-42B1-902C-31C4CA0051E6","76","znacznik L","znacznik L",true),
   new ElementDataContainer("43A28F17-BC03-4AD6-B902-8FA3F5EDC715","77","znacznik M","znacznik M",true),
   new ElementDataContainer("5D01F6C8-7937-4BFF-A182-CD54B97943A6","78","znacznik N","znacznik N",true),
   new ElementDataContainer("B935A188-5727-4457-9A9D-B34A4D1C716F","79","znacznik O","znacznik O",true),
   new ElementDataContainer("E1418DBD-879F-4FDD-939C-1E00B9BDB779","80","znacznik P","znacznik P",true),
   new ElementDataContainer("AE62C6E3-2A69-4E59-B84A-F30070A3C79D","81","znacznik Q","znacznik Q",true),
   new ElementDataContainer("353DEBA3-E5E3-4914-A186-6A732AFB3DEA","82","znacznik R","znacznik R",true),
   new ElementDataContainer("771EB9A5-D183-459A-AAAD-6358C313AFC5","83","znacznik S","znacznik S",true),
   new ElementDataContainer("B4BF86FA-59F9-4451-9B6D-D4FC88CBF643","84","znacznik T","znacznik T",true),
   new ElementDataContainer("C2ED32BA-368C-47DC-A51D-42531F8633E1","85","znacznik U","znacznik U",true),
   new ElementDataContainer("06195D77-9D53-4A8C-B8E9-4D4EA47DC9EE","86","znacznik V","znacznik V",true),
   new ElementDataContainer("D4B2F898-3F36-498F-B3C6-EF3902F87BC8","87","znacznik W","znacznik W",true),
   new ElementDataContainer("0E5036DB-6615-4A96-97A5-CD5F194AE38C","88","znacznik X","znacznik X",true),
   new ElementDataContainer("A2E5E677-0907-4E3E-8155-66FF244F66D5","89","znacznik Y","znacznik Y",true),
   new ElementDataContainer("B01B3AFC-40E8-4901-94CC-5FEB898EB04E","90","znacznik Z","znacznik Z",true),
   new ElementDataContainer("611DC7FA-2864-4C2A-8D86-4D4FB81D75DB","91","znacznik 0","znacznik 0",true),
   new ElementDataContainer("739CC888-F761-460F-A209-7C6BDAF69A45","92","znacznik 1","znacznik 1",true),
   new ElementDataContainer("598A51CB-5347-47E5-A666-9F02FBF832A1","93","znacznik 2","znacznik 2",true),
   new ElementDataContainer("A4B96251-C976-464B-A0AF-3F7428786C43","94","znacznik 3","znacznik 3",true),
   new ElementDataContainer("DF50629E-97E2-4E27-8E46-45C7B5DE423A","95","znacznik 4","znacznik 4",true),
   new ElementDataContainer("8653A0C9-BEEE-4601-B418-B5D575D18159","96","znacznik 5","znacznik 5",true),
   new ElementDataContainer("CBA475BD-C60E-4CE3-9E59-5F98569CA2F3","97","znacznik 6","znacznik 6",true),
   new ElementDataContainer("6AA721EC-AC28-4CFF-9881-DB03FF937885","98","znacznik 7","znacznik 7",true),
   new ElementDataContainer("EB4415F8-8709-4FC6-8B06-9D83C28BA30B","99","znacznik 8","znacznik 8",true),
   new ElementDataContainer("DAEFF47B-1215-4173-BC1E-77D646E659C7","100","znacznik 9","znacznik 9",true)
            };
        }

        /// <summary>
        /// Returns 28 transaction kind rows in which the code and the third argument are the same
        /// two-digit string and the fourth argument is a Polish description. The codes ascend but
        /// are not contiguous. They fall into groups by tens: 11 to 14 and 19, 21 to 23 and 29, 30
        /// to 34, 41 to 42, 51 to 52, 60 to 63, 70 to 72, then 80, 91 and 99. A value such as 15 to
        /// 18 therefore has no row.
        /// </summary>
        private static List<ElementDataContainer> _Zbierz_KodyRodzajowTransakcjiIST()
        {
            // Identifier strings here mix upper and lowercase hex, even within a single value. The
            // first one has "4d61" in its third group and "913F" in its fourth. A plain text
            // comparison of identifiers is sensitive to that case, while parsing them with
            // Guid.Parse is not.
            return new List<ElementDataContainer>()
            {
   new ElementDataContainer("06601064-4986-4d61-913F-C24E642985AF","11","11","Kupno/sprzedaż (nie obarczone żadnymi warunkami)",true),
   new ElementDataContainer("E2B8D5F5-F7B5-44f2-9D7A-6437852A2BBC","12","12","Dostawy z zamiarem sprzedaży po zatwierdzeniu lub wypróbowaniu, przeznaczone do wysyłki lub dostawy za pośrednictwem agenta komisowego",true),
   new ElementDataContainer("5F3D1ED7-DCD6-457a-BE52-7C61B2C2257A","13","13","Handel barterowy (wynagrodzenie w naturze)",true),
   new ElementDataContainer("7CBFF7B5-2506-4a2b-9D91-E6A52AA98A66","14","14","Leasing finansowy (kupno/sprzedaż na raty)",true),
   new ElementDataContainer("55B810BE-8574-4be5-AEBA-941041E62903","19","19","Inne transakcje związane z przeniesieniem prawa własności",true),
   new ElementDataContainer("78473619-FE3F-4b00-9101-F1CB2ED9A146","21","21","Zwrot towarów",true),
   new ElementDataContainer("8D9B4406-3EDC-4727-811B-1CDFE15B71FC","22","22","Wymiana zwróconych towarów",true),
   new ElementDataContainer("3BF4D537-AEE8-4670-9E8C-834614D133B1","23","23","Wymiana (np. w ramach gwarancji) towarów, które nie zostały zwrócone",true),
   new ElementDataContainer("FB2832A9-598E-4134-A1DB-7329F10EB757","29","29","Inne zwroty",true),
   new ElementDataContainer("3A2C99AD-8160-4571-8DCC-F2503FCBD9DC","30","30","Transakcje, z którymi związane jest przeniesienie prawa własności bez rekompensaty finansowej lub innej (np. transporty humanitarne)",true),
   new ElementDataContainer("4E955D4C-4F2E-46D1-8516-7C11E5A5E8A9","31","31","Przemieszczenia do/z magazynu (z wyłączeniem konsygnowania i wysyłki towaru) (od 01.2022)",true),
   new ElementDataContainer("221C807F-9B12-4FEE-9B00-2C5AF578755D","32","32","Dostawy z zamiarem sprzedaży po zatwierdzeniu lub wypróbowaniu(w tym konsygnowanie i wysyłka towaru) (od 01.2022)",true),
   new ElementDataContainer("A6303FA9-9D02-46BF-8871-60B3B5983013","33","33","Leasing finansowy (od 01.2022)",true),
   new ElementDataContainer("DBE1CB27-08ED-4867-81F7-00D13589BB96","34","34","Transakcje obejmujące przeniesienie własności bez rekompensaty finansowej (od 01.2022)",true),
   new ElementDataContainer("CFF20E8E-4268-4748-8FB8-EE3BB80BE86B","41","41","Towary, które mają wrócić do początkowego państwa członkowskiego wysyłki (Dostawy mające na celu uszlachetnianie)",true),
   new ElementDataContainer("FC435DD0-614F-414c-8221-98A931B26EB3","42","42","Towary, które nie mają wrócić do początkowego państwa członkowskiego wysyłki (Dostawy mające na celu uszlachetnianie)",true),
   new ElementDataContainer("FDF8442F-766F-4bb6-BAE2-04A5E4587205","51","51","Towary, które wracają do początkowego państwa członkowskiego wysyłki (Dostawy następujące po uszlachetnianiu)",true),
   new ElementDataContainer("2A8A1C39-56AE-430c-8F4A-DC6B06CAE585","52","52","Towary, które nie wracają do początkowego państwa członkowskiego wysyłki (Dostawy następujące po uszlachetnianiu)",true),
   new ElementDataContainer("067A1B35-2FC5-48db-8D4B-5935A55D2BB3","60","60","Szczególne transakcje kodowane na potrzeby krajowe",true),
   new ElementDataContainer("1A27DD72-AE79-40d8-9C34-08811FF40A26","61","61","Nabycie wewnątrzwspólnotowe biokomponentów",true),
   new ElementDataContainer("D267C8B2-BD50-4a5a-BE30-B0B4846B240C","62","62","Nabycie wewnątrzwspólnotowe biomas",true),
   new ElementDataContainer("3B2DA8FD-91E4-4d3b-A215-B6A55DB3EEC7","63","63","Nabycie wewnątrzwspólnotowe biopaliw",true),
   new ElementDataContainer("30117E9D-2963-430a-8575-6A799E749CDE","70","70","Dostawy w ramach wspólnych programów obronnych lub innych międzyrządowych programów produkcyjnych",true),
   new ElementDataContainer("3D7EB269-6886-4FF0-83CD-302E8AA6BE1D","71","71","Dopuszczenie towarów do obrotu w państwie członkowskim z późniejszym wywozem do innego państwa członkowskiego (od 01.2022)",true),
   new ElementDataContainer("D7758A47-3C6B-4C1E-8DB9-2CC64929C526","72","72","Transport towarów z jednego państwa członkowskiego do innego w celu objęcia ich procedurą wywozu (od 01.2022)",true),
   new ElementDataContainer("BF5CE964-FC15-47c3-85C5-7953251AD55A","80","80","Dostawy materiałów budowlanych i wyposażenia technicznego w ramach umowy o roboty budowlane",true),
   new ElementDataContainer("95A897FF-89EB-4242-94E7-5644A2BF7BBE","91","91","Wynajem, wypożyczenie i leasing operacyjny dłuższy niż 24 miesiące",true),
   new ElementDataContainer("02CA31CC-BE38-4100-9614-B38DAAB60BCB","99","99","Inne rodzaje transakcji niesklasyfikowane pod innymi kodami",true)
            };
        }

        /// <summary>
        /// Returns 16 customs chamber rows with six-digit codes from 300000 to 450000 in steps of
        /// 10000. For example, the fourth row is 300000 + 3 × 10000 = 330000 and the last is 300000
        /// + 15 × 10000 = 450000. Every code ends in four zeros. The code and the third argument
        /// are equal, and the fourth argument carries the chamber's name.
        /// </summary>
        private static List<ElementDataContainer> _Zbierz_KodyIzbCelnych()
        {
            // This list has no placeholder row with code "0", unlike the two marker lists, so
            // every row names a real chamber. Rows appear in ascending code order, one row per
            // code, with no code repeated.
            return new List<ElementDataContainer>()
            {
   new ElementDataContainer("07E99E84-8C88-45b0-9684-CA5841B7C224","300000","300000","Izba Celna w Białej Podlaskiej",true),
   new ElementDataContainer("A2472C3B-A9E8-4e80-A5D1-7D790083A20C","310000","310000","Izba Celna w Białymstoku",true),
   new ElementDataContainer("4F9B0D12-B233-483e-9C52-88F55BE8FD6B","320000","320000","Izba Celna w Gdyni",true),
   new ElementDataContainer("8095F58A-1DDB-4f2f-A323-470B728C474B","330000","330000","Izba Celna w Katowicach",true),
   new ElementDataContainer("B7E420C7-7621-4ed8-95C8-2E85655F3BD8","340000","340000","Izba Celna w Kielcach",true),
   new ElementDataContainer("6243DB1A-E716-415d-BC76-6B6FF02B0E20","350000","350000","Izba Celna w Krakowie",true),
   new ElementDataContainer("B0556265-2607-4135-95C8-E3999B61FE18","360000","360000","Izba Celna w Łodzi",true),
   new ElementDataContainer("375D011F-3324-44cc-B3B4-40B5B6B83FE2","370000","370000","Izba Celna w Olsztynie",true),
   new ElementDataContainer("5BFE714E-EE44-4e8a-A7D0-668B36D00F40","380000","380000","Izba Celna w Opolu",true),
   new ElementDataContainer("F1DD6626-F142-4a04-849F-13894880DEB1","390000","390000","Izba Celna w Poznaniu",true),
   new ElementDataContainer("3A95EC04-0DC5-4678-8D32-2B4557BEC35B","400000","400000","Izba Celna w Przemyślu",true),
   new ElementDataContainer("5E0CB0EB-FB97-4289-B482-F0DBC6948E1B","410000","410000","Izba Celna w Rzepinie",true),
   new ElementDataContainer("451FEBF8-8263-4401-AED9-F5647CC5AF75","420000","420000","Izba Celna w Szczecinie",true),
   new ElementDataContainer("4400E7BE-9816-4383-A180-B0F09DE7CB0F","430000","430000","Izba Celna w Toruniu",true),
   new ElementDataContainer("E8D51BF4-F395-4170-B2AD-59F8A17E1A80","440000","440000","Izba Celna w Warszawie",true),
   new ElementDataContainer("067A1470-77A5-4470-A7F9-917C27C9BA51","450000","450000","Izba Celna we Wrocławiu",true)
            };
        }

        /// <summary>
        /// Returns a one-row list. Its code and third argument are both "Kontrahenci" followed by
        /// U+00A0, a no-break space, not an ordinary space. Its fourth argument is an empty string,
        /// which makes it the only list in this class whose rows have an empty fourth argument.
        /// </summary>
        private static List<ElementDataContainer> _Zbierz_RodzKh()
        {
            // Because of the trailing U+00A0 the string is 11 + 1 = 12 characters long. An ordinal
            // comparison with "Kontrahenci", or with "Kontrahenci " ending in a normal space, does
            // not match. String.Trim in .NET does remove the trailing character, since
            // char.IsWhiteSpace treats U+00A0 as white space.
            return new List<ElementDataContainer>()
            {
   new ElementDataContainer("f72ef25c-d6bb-4362-ab2d-9f89d3fc6a84","Kontrahenci\u00A0","Kontrahenci\u00A0","",true)
            };
        }      
        #endregion
    }
}
