// Stand-in for the trade platform's entities and repositories that the CRM's new-style offer documents (005) read
// (PrilaDex.Handel.BusinessLayer.Entities, PrilaDex.Handel.Interfaces.Repositories.*, PrilaDex.Handel.Core.Interfaces.*):
// the rows live in the in-memory unit of work (TradeDbContext sets of the company database) and the repositories run
// their queries over them. 008's own entities (Contractor, Currency, VatRate) are used where they exist.
namespace PrilaDex.Handel.BusinessLayer.Entities
{
  /// <summary>Rejestr płatności (kasa, bank, inny) z przypisanym kontem bankowym; RegistryType: 0 kasa, 1 bank, 2 inny.</summary>
  public partial class CashRegistry
  {
    public int Id { get; set; }
    public string Name { get; set; }
    public int? RegistryType { get; set; }
    public int BankAccountId { get; set; }
    public bool IsDefault { get; set; }
    public bool VatRegister { get; set; }
    public int? DefaultIdPaymentForm { get; set; }
    /// <summary>Użytkownicy, którym wolno używać rejestru (pusto: wszyscy).</summary>
    public System.Collections.Generic.List<int> UserIds { get; set; } = new System.Collections.Generic.List<int>();
  }

  /// <summary>Forma płatności; dokumenty zapisują jej identyfikator <see cref="Klient"/>.</summary>
  public partial class PaymentForm
  {
    public int Id { get; set; }
    public int Klient { get; set; }
    public string Name { get; set; }
    public int? RegistryType { get; set; }
    public bool IsDefault { get; set; }
    public int Active { get; set; }
    /// <summary>Termin płatności w dniach.</summary>
    public int Long { get; set; }
  }

  /// <summary>Pozycja słownika (np. etykiety dokumentów danego właściciela).</summary>
  public partial class FieldLookup
  {
    public int Id { get; set; }
    public string Owner { get; set; }
    public string Shortcut { get; set; }
    public string Title { get; set; }
  }

  public partial class Country
  {
    public int Id { get; set; }
    public string Symbol { get; set; }
    public string Name { get; set; }
    public bool IsActive { get; set; }
  }

  public partial class City
  {
    public int Id { get; set; }
    public string Title { get; set; }
  }

  /// <summary>Skrócone dane produktu (kartoteka towarów i usług).</summary>
  public partial class ProductsShort
  {
    public int Id { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public string UnitOfMeasurement { get; set; }
    public int VatRateId { get; set; }
    public bool IsReverseCharge { get; set; }
    /// <summary>Rodzaj: 0 towar, 1 usługa, 2 zestaw.</summary>
    public int Type { get; set; }
    /// <summary>Cena bazowa (zakupu) netto.</summary>
    public decimal BasePrice { get; set; }
  }

  /// <summary>Jednostka dodatkowa produktu z przelicznikiem na jednostkę podstawową.</summary>
  public partial class ProductUnitConversion
  {
    public int ProductId { get; set; }
    public string UnitOfMeasurement { get; set; }
    public decimal Factor { get; set; }
  }

  /// <summary>Składnik zestawu (produkt wchodzący w skład zestawu).</summary>
  public partial class ProductSetComponent
  {
    public int SetId { get; set; }
    public int ProductId { get; set; }
  }

  /// <summary>Cena sprzedaży produktu w danym typie ceny (netto i brutto, w złotych).</summary>
  public partial class ProductSellingPrice
  {
    public int ProductId { get; set; }
    public int SellingPriceTypeId { get; set; }
    public decimal Net { get; set; }
    public decimal Gross { get; set; }
  }

  /// <summary>Powiązanie dokumentów (np. zamówienie wygenerowane z oferty).</summary>
  public partial class RelatedDocument
  {
    public int TableId { get; set; }
    public int DocumentId { get; set; }
    public int RelatedTableId { get; set; }
    public int RelatedDocumentId { get; set; }
    public string RelatedDocumentNumber { get; set; }
  }

  /// <summary>Blokada dokumentu otwartego do edycji przez użytkownika.</summary>
  public partial class DocumentLock
  {
    public string DocumentType { get; set; }
    public int DocumentId { get; set; }
    public int UserId { get; set; }
    public string UserLogin { get; set; }
  }

  /// <summary>Wartość pola dodatkowego dokumentu lub pozycji (klasyfikacja, dokument, pozycja, pole).</summary>
  public partial class AdditionalFieldValue
  {
    public System.Guid ClasificationGuid { get; set; }
    public int DocumentId { get; set; }
    public int? PositionId { get; set; }
    public string FieldName { get; set; }
    public object Value { get; set; }
  }

  /// <summary>Płatność rozliczająca dokument.</summary>
  public partial class DocumentPayment
  {
    public int TableId { get; set; }
    public int DocumentId { get; set; }
    public decimal Amount { get; set; }
  }

  /// <summary>Uprawnienie użytkownika do operacji programu.</summary>
  public partial class UserPermission
  {
    public int UserId { get; set; }
    public string Operation { get; set; }
  }

  /// <summary>Dodatkowy adres dostawy kontrahenta.</summary>
  public partial class ContractorPostOfficeAddress
  {
    public int Id { get; set; }
    public int ContractorId { get; set; }
    public bool IsDefault { get; set; }
    public string Street { get; set; }
    public string City { get; set; }
    public string PostalCode { get; set; }
  }
}

namespace PrilaDex.Handel.BusinessLayer.Entities.Pricing
{
  /// <summary>Typ ceny sprzedaży (A, B, C, ...); IsGross: ceny typu zdefiniowane jako brutto.</summary>
  public partial class SellingPriceType
  {
    public int Id { get; set; }
    public string Name { get; set; }
    public string Symbol { get; set; }
    public bool IsActive { get; set; }
    public bool DefinedType { get; set; }
    public bool IsGross { get; set; }
  }

  /// <summary>Cena indywidualna produktu dla kontrahenta.</summary>
  public partial class IndividualSellingPrice
  {
    public int ContractorId { get; set; }
    public int ProductId { get; set; }
    public bool IsActive { get; set; }
    public decimal Net { get; set; }
  }
}

namespace PrilaDex.Handel.Core.BusinessLayer.Entities.WorkParameters
{
  /// <summary>Parametr pracy programu (wartość liczbowa lub tekstowa).</summary>
  public partial class WorkParameter
  {
    public int Id { get; set; }
    public double NumericValue { get; set; }
    public string TextValue { get; set; }
  }
}
