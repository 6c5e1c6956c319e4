using System;

namespace Forte.Modules.Administration.TALSAZO
{
    /// <summary>
    /// Internal to this assembly. Members declared const are copied into each call site at compile
    /// time, so changing one needs every user recompiled. Static readonly members are read at run
    /// time.
    /// </summary>
    static class Constants
    {
        public const string CsAdressName = "adres domyślny";
        public const string CsDepartmentsPerm = "Dostęp do działów";
        /// <summary>
        /// Joined at compile time from CsDepartmentsPerm, which is why both are const. For example,
        /// "doc_sec_" + "Dostęp do działów" gives "doc_sec_Dostęp do działów". Renaming the
        /// permission text also changes this key.
        /// </summary>
        public const string CsDepartmentsPermShortcut = "doc_sec_" + CsDepartmentsPerm;

        /// <summary>
        /// Static readonly rather than const, so a changed value reaches callers at run time
        /// instead of being fixed into their compiled code.
        /// </summary>
        public static readonly string CsAPPLICATION_NAME = "TALSAZO";
        /// <summary>
        /// The promotion classification table names further down start with this same "CMF" text.
        /// </summary>
        public static readonly string Cs_CMF_APPLICATION = "CMF";

        #region Dictionaries

        /// <summary>
        /// Every GUID in this class is parsed from text when the type is initialized. Parsing
        /// ignores letter case, so upper- and lower-case literals like the next line give ordinary
        /// values. A malformed literal throws, and then the first access to any member of this
        /// class fails.
        /// </summary>
        public static readonly Guid dictJM = new Guid("C4C56D52-BF50-4344-8B23-E7A41160DC06");
        public static readonly Guid dictPKWIU = new Guid("57291ce5-ec2a-4b53-a283-674d4717a443");

        /// <summary>
        /// Taken from PrilaDex.DictionaryResources rather than written here, so this value follows
        /// that class and is read when this class is initialized.
        /// </summary>
        public static readonly Guid dictRejony = PrilaDex.DictionaryResources.dictRegions;

        public static readonly Guid dictKodyCN = new Guid("ad28b93d-9986-42e3-9f26-5fe8849cb7b7");
        /// <summary>
        /// Like dictRejony, the value comes from PrilaDex.DictionaryResources.
        /// </summary>
        public static readonly Guid dictKraje = PrilaDex.DictionaryResources.dictCountries;
        public static readonly Guid dictMiejscaPrzezn = new Guid("8006B30D-427C-4041-B385-2B6184488918");
        public static readonly Guid dictznacznSp = new Guid("8D3C2002-08DA-4C43-AE0E-FAAA7B6959BA");

        public static readonly Guid dictznacznZk = new Guid("BAA96808-20C7-4AA4-9320-C41D0D574A64");

        public static readonly Guid dictznacznMg = new Guid("6F811E2E-1725-4AD4-A56B-92B910AA2F12");
        public static readonly Guid dictznacznKh = new Guid("4EFBA075-F67F-427A-BB3A-F98CEAF63101");
        public static readonly Guid dictznacznTw = new Guid("52F63814-C0B7-48DA-86BA-B6AAB7EFACAA");

        public static readonly Guid dictznacznPl = new Guid("D40B113A-140D-4EE1-9831-5E6B2B74374A");

        public static readonly Guid dictznacznUr = new Guid("06085A36-9CCF-4564-8E82-00C40AF8D057");
        public static readonly Guid dictznacznPr = new Guid("BC5A1A3F-7A11-4A38-AEF8-5A82E5F26604");

        public static readonly Guid dictznacznZo = new Guid("8EB53934-43EE-4C0E-A5A2-DF1D3D2F9AB4");
        public static readonly Guid dictznacznZw = new Guid("B6CE9445-196F-464D-A9A0-5839FB01ED18");

        public static readonly Guid dictznacznZl = new Guid("DDB77E46-43F7-4F01-93D4-6AD04A3D1CAC");
        public static readonly Guid dictznacznCn = new Guid("9432B4FB-A1AC-4229-8453-0988413E092C");

        public static readonly Guid dictznacznOf = new Guid("186D4775-52E5-4DE5-B590-C13CB7426737");

        public static readonly Guid dictrodzKh = new Guid("0CE26851-5729-4533-99B0-37E08B06D68B");

        public static readonly Guid dictrodzPr = new Guid("24D9094C-6859-4517-9276-45BA0B209DB1");

        public static readonly Guid dictkatalKh = new Guid("B110FADC-0C5A-4B2A-8C97-BF5CF40ACFF9");
        public static readonly Guid dictkatalPr = new Guid("E0C6A059-D4A1-4A50-A9FA-B60663EF464E");

        public static readonly Guid dictTW = new Guid("e9bd9eff-1d12-46a5-94ae-56a4805af519");

        public static readonly Guid dictFPR = new Guid("B0495178-45CA-45C3-880F-3E0579A17AE1");

        public static readonly Guid dictDzialy = new Guid("47DB7F52-8190-4ad7-A8F4-F54AA6A5B1D5");

        public static readonly Guid treeDzialy = new Guid("1F4699E1-4553-4d15-8FD8-D3F8DE3F84AF");

        public static readonly Guid dictKodyRodzajowIST = new Guid("81461C25-57E4-4a1c-9CD5-EEB1FB5F4435");

        public static readonly Guid dictIzbyCelne = new Guid("04FE3D5C-61F8-4220-ABE7-EFF2AFDCF35F");

        public static readonly Guid dictTowaryMarza = new Guid("AC2D50AF-016B-4F37-9D4A-516D6C9234AA");

        #endregion

        #region Klasyfikacje wstępnie zdefiniowane
        #region Components clasification

        /// <summary>
        /// "0D41BB24-3E3A-4e59-A5BC-E1824669653B"
        /// <para></para>
        /// Definicja klasyfikacji dla kart kontrahentów.
        /// </summary>
        public static readonly Guid m_GuidClasificationDefKhGuid = new Guid("0D41BB24-3E3A-4e59-A5BC-E1824669653B");

        /// <summary>
        /// "535C373F-ACA4-4fff-9E94-8C4B8F01FA18"
        /// <para></para>
        /// Definicja klasyfikacji dla kart towarowych.
        /// </summary>
        public static readonly Guid m_GuidClasificationDefPrGuid = new Guid("535C373F-ACA4-4fff-9E94-8C4B8F01FA18");

        /// <summary>
        /// "2A9DEAAA-3A70-4eee-AED7-DAB3F7ED614E"
        /// <para></para>
        /// Definicja klasyfikacji dla kart towarowych.
        /// </summary>
        public static readonly Guid m_GuidClasificationDefTwGuid = new Guid("2A9DEAAA-3A70-4eee-AED7-DAB3F7ED614E");

        #endregion

        #region Documents clasification definitions

        /// <summary>
        /// These are definition GUIDs for document and position classifications. Each suffix
        /// (DocPurchasingInvoice, PosSalesOrder, WarehouseDelivery and so on) recurs in a register
        /// GUID and a table name further down. A new kind needs an entry in all three lists.
        /// </summary>
        public static readonly Guid m_GuidClassificationDefDocPurchasingInvoiceGuid = new Guid("DD4A4C7C-6F28-409E-B915-FC60739B3CAE");
        public static readonly Guid m_GuidClassificationDefDocPurchasingOrderGuid = new Guid("AEF1DE1B-30D6-4ED7-A60F-BA921A7D6FB0");
        public static readonly Guid m_GuidClassificationDefDocSalesInvoiceGuid = new Guid("3DA34DE1-F537-4110-949F-8F3A5947B0E1");
        public static readonly Guid m_GuidClassificationDefDocSalesOrderGuid = new Guid("5359CADE-FBC1-4F7F-A6C1-D373AA6FD631");
        public static readonly Guid m_GuidClassificationDefDocWarehouseDocumentGuid = new Guid("DD5FF219-90B1-49EC-AFB2-C91B32567812");

        /// <summary>
        /// The Pos entries mirror the Doc entries above one for one. WarehouseDelivery is added and
        /// has no Doc counterpart.
        /// </summary>
        public static readonly Guid m_GuidClassificationDefPosPurchasingInvoiceGuid = new Guid("C0A06B43-745F-47FD-B0D0-90EC4490A8D0");
        public static readonly Guid m_GuidClassificationDefPosPurchasingOrderGuid = new Guid("8727349E-4B59-4EE4-931F-5569F6291B45");
        public static readonly Guid m_GuidClassificationDefPosSalesInvoiceGuid = new Guid("EBB1D234-C22B-4053-BE18-A95767A9BB4A");
        public static readonly Guid m_GuidClassificationDefPosSalesOrderGuid = new Guid("C1BAABCA-B0BB-4CB9-BB94-22EE5BB128BC");
        public static readonly Guid m_GuidClassificationDefPosWarehouseDocumentGuid = new Guid("692D757D-099C-440D-9A70-8DC42F1731E9");
        public static readonly Guid m_GuidClassificationDefWarehouseDeliveryGuid = new Guid("E1EC8883-0A15-4528-8EE5-2E3486758577");
        #endregion
        
        #region GUID REJESTRU KLASYFIKACJI

        /// <summary>
        /// "A3E4DB54-2E5D-4add-B420-A7D38B855518"
        /// <para></para>
        /// Rejestr klasyfikacji otwartej wstępnie zdefiniowany dla kontrahentów.
        /// </summary>
        public static readonly Guid m_GuidClasificationKhGuid = new Guid("A3E4DB54-2E5D-4add-B420-A7D38B855518");

        /// <summary>
        /// "6418556B-0994-494e-BABE-1D1EE4358F16"
        /// <para></para>
        /// Rejestr klasyfikacji otwartej wstępnie zdefiniowany dla kart towarowych.
        /// </summary>
        public static readonly Guid m_GuidClasificationPrGuid = new Guid("6418556B-0994-494e-BABE-1D1EE4358F16");

        /// <summary>
        /// "A084A74F-D016-46ac-842E-E5D6424E40F8"
        /// <para></para>
        /// Rejestr klasyfikacji otwartej wstępnie zdefiniowany dla kart towarowych .
        /// </summary>
        public static readonly Guid m_GuidClasificationTwGuid = new Guid("A084A74F-D016-46ac-842E-E5D6424E40F8");

        /// <summary>
        /// {"FF1153C3-3880-4CC5-B2C4-95E2D559E16E"}
        /// <para></para>
        /// Rejestr klasyfikacji otwartej wstępnie zdefiniowany dla dokuemntów zakupu - faktura.
        /// </summary>
        public static readonly Guid m_GuidClassificationDocPurchasingInvoiceGuid = new Guid("FF1153C3-3880-4CC5-B2C4-95E2D559E16E");
        /// <summary>
        /// {"762AA3DB-785B-4590-82F2-1844F043E431"}
        /// <para></para>
        /// Rejestr klasyfikacji otwartej wstępnie zdefiniowany dla dokumentów zakupu - zamówienie.
        /// </summary>
        public static readonly Guid m_GuidClassificationDocPurchasingOrderGuid = new Guid("762AA3DB-785B-4590-82F2-1844F043E431");
        /// <summary>
        /// {"FD6D6B23-3792-4FE7-BCF7-D614D6CFD41E"}
        /// <para></para>
        /// Rejestr klasyfikacji otwartej wstępnie zdefiniowany dla dokumentów sprzedaży - faktura.
        /// </summary>
        public static readonly Guid m_GuidClassificationDocSalesInvoiceGuid = new Guid("FD6D6B23-3792-4FE7-BCF7-D614D6CFD41E");
        /// <summary>
        /// {"B0086A7A-33C0-4149-AEEC-446FBBA2277D"}
        /// <para></para>
        /// Rejestr klasyfikacji otwartej wstępnie zdefiniowany dla dokumentów sprzedaży - zamówienie.
        /// </summary>
        public static readonly Guid m_GuidClassificationDocSalesOrderGuid = new Guid("B0086A7A-33C0-4149-AEEC-446FBBA2277D");
        /// <summary>
        /// {"2B76A77D-0001-4918-ACD8-E00B7293A88B"}
        /// <para></para>
        /// Rejestr klasyfikacji otwartej wstępnie zdefiniowany dla dokumentów magazynowych.
        /// </summary>
        public static readonly Guid m_GuidClassificationDocWarehouseDocumentGuid = new Guid("2B76A77D-0001-4918-ACD8-E00B7293A88B");

        /// <summary>
        /// {"986387A0-EA4F-4FC5-B68E-E09A89E213FB"}
        /// <para></para>
        /// Rejestr klasyfikacji otwartej wstępnie zdefiniowany dla pozycji zakupowych - faktura.
        /// </summary>
        public static readonly Guid m_GuidClassificationPosPurchasingInvoiceGuid = new Guid("986387A0-EA4F-4FC5-B68E-E09A89E213FB");
        /// <summary>
        /// {"5A219410-FE21-4BA0-A44E-B75603DD8ACF"}
        /// <para></para>
        /// Rejestr klasyfikacji otwartej wstępnie zdefiniowany dla pozycji zakupowych - zamówienie.
        /// </summary>
        public static readonly Guid m_GuidClassificationPosPurchasingOrderGuid = new Guid("5A219410-FE21-4BA0-A44E-B75603DD8ACF");
        /// <summary>
        /// {"1E232F87-E89F-4040-995D-14CAEE0C5F40"}
        /// <para></para>
        /// Rejestr klasyfikacji otwartej wstępnie zdefiniowany dla pozycji sprzedaży - faktura.
        /// </summary>
        public static readonly Guid m_GuidClassificationPosSalesInvoiceGuid = new Guid("1E232F87-E89F-4040-995D-14CAEE0C5F40");
        /// <summary>
        /// {"5372517A-209B-4692-A7AD-4B40E57D8B2C"}
        /// <para></para>
        /// Rejestr klasyfikacji otwartej wstępnie zdefiniowany dla pozycji sprzedaży - zamówienie.
        /// </summary>
        public static readonly Guid m_GuidClassificationPosSalesOrderGuid = new Guid("5372517A-209B-4692-A7AD-4B40E57D8B2C");
        /// <summary>
        /// {"655352F2-D710-43D8-A5D6-78D4C071DFDC"}
        /// <para></para>
        /// Rejestr klasyfikacji otwartej wstępnie zdefiniowany dla pozycji magazynowych.
        /// </summary>
        public static readonly Guid m_GuidClassificationPosWarehouseDocumentGuid = new Guid("655352F2-D710-43D8-A5D6-78D4C071DFDC");
        /// <summary>
        /// {"3B731AD4-F522-45BB-A830-92E7965168E2"}
        /// <para></para>
        /// Rejestr klasyfikacji otwartej wstępnie zdefiniowany dla dostaw.
        /// </summary>
        public static readonly Guid m_GuidClassificationWarehouseDeliveryGuid = new Guid("3B731AD4-F522-45BB-A830-92E7965168E2");

        /// <summary>
        /// Renaming a string here does not rename the table itself. The two card tables carry no
        /// prefix, while the document and position tables start with "TALSAZO_", the same text as
        /// CsAPPLICATION_NAME.
        /// </summary>
        public static readonly string CsClasificationKhTableName = "ContractorClassification";
        public static readonly string CsClasificationTwTableName = "ProductClassification";
        /// <summary>
        /// A Doc entry drops "Doc" from its suffix. For example, DocSalesOrder maps to
        /// "TALSAZO_SalesOrderClassification".
        /// </summary>
        public static readonly string CsClassificationDocPurchasingInvoiceTableName = "TALSAZO_PurchasingInvoiceClassification";
        public static readonly string CsClassificationDocPurchasingOrderTableName = "TALSAZO_PurchasingOrderClassification";
        public static readonly string CsClassificationDocSalesInvoiceTableName = "TALSAZO_SalesInvoiceClassification";
        public static readonly string CsClassificationDocSalesOrderTableName = "TALSAZO_SalesOrderClassification";
        public static readonly string CsClassificationDocWarehouseDocumentTableName = "TALSAZO_WarehouseDocumentClassification";
        /// <summary>
        /// Position tables insert "Position" before "Classification". For example, PosSalesOrder
        /// maps to "TALSAZO_SalesOrderPositionClassification".
        /// </summary>
        public static readonly string CsClassificationPosPurchasingInvoiceTableName = "TALSAZO_PurchasingInvoicePositionClassification";
        public static readonly string CsClassificationPosPurchasingOrderTableName = "TALSAZO_PurchasingOrderPositionClassification";
        public static readonly string CsClassificationPosSalesInvoiceTableName = "TALSAZO_SalesInvoicePositionClassification";
        public static readonly string CsClassificationPosSalesOrderTableName = "TALSAZO_SalesOrderPositionClassification";
        public static readonly string CsClassificationPosWarehouseDocumentTableName = "TALSAZO_WarehouseDocumentPositionClassification";
        public static readonly string CsClassificationWarehouseDeliveryTableName = "TALSAZO_WarehouseDeliveryClassification";
        #endregion

        #region promotions

        /// <summary>
        /// {"EE404B8A-9B48-4A8F-8DA7-AA744A5EAAD8"}
        /// <para></para>
        /// Definicja klasyfikacji dla nagłówka promocji.
        /// </summary>
        public static readonly Guid m_GuidClassificationDefOfferGuid = new Guid("EE404B8A-9B48-4A8F-8DA7-AA744A5EAAD8"); 
        /// <summary>
        /// {"2DDC10D4-8C36-4391-8B37-F01B56261969"}
        /// <para></para>
        /// Definicja klasyfikacji dla pozycji promocyjnych.
        /// </summary>
        public static readonly Guid m_GuidClassificationDefOfferPosGuid = new Guid("2DDC10D4-8C36-4391-8B37-F01B56261969"); 

        /// <summary>
        /// {"BF538090-E157-4B54-96CC-6C094485BF44"}
        /// <para></para>
        /// Rejestr klasyfikacji otwartej wstępnie zdefiniowany dla promocji.
        /// </summary>
        public static readonly Guid m_GuidClassificationOfferGuid = new Guid("BF538090-E157-4B54-96CC-6C094485BF44"); 
        /// <summary>
        /// {"6612FC2C-9964-4DA3-BDA8-602E7FFB20E5"}
        /// <para></para>
        /// Rejestr klasyfikacji otwartej wstępnie zdefiniowany dla pozycji promocyjnych.
        /// </summary>
        public static readonly Guid m_GuidClassificationOfferPosGuid = new Guid("6612FC2C-9964-4DA3-BDA8-602E7FFB20E5"); 

        /// <summary>
        /// "CMF_OfferClassification"
        /// <para></para>
        /// Nazwa tabeli związanej z klasyfikacją nagłówków promocji.
        /// </summary>
        public static readonly string CsClassificationOfferTableName = "CMF_OfferClassification";
        /// <summary>
        /// "CMF_OfferPositionClassification"
        /// <para></para>
        /// Nazwa tabeli związanej z klasyfikacją pozycji promocyjnych.
        /// </summary>
        public static readonly string CsClassificationOfferPosTableName = "CMF_OfferPositionClassification"; 



        #endregion
        #endregion
    }
}
