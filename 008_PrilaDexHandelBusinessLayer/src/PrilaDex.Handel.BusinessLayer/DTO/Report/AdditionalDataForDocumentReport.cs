/*
 * Gathers the extra data a document report needs: sale positions, net, VAT and gross totals,
 * payment form, account number and bank name, an optional amount to pay, sale date and register
 * type id, and the split-payment flag. Each property's DisplayName attribute supplies the label
 * that consumers reading that attribute show.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel; 

namespace PrilaDex.Handel.BusinessLayer.DTO.Report
{
  public class AdditionalDataForDocumentReport
  {
    /// <summary>
    /// The list is not created here, so it stays null until a caller assigns it.
    /// </summary>
    [DisplayName("Pozycje sprzedaży")]
    public List<PositionDtoForReport> PositionsDtoForReport { get; set; }

    [DisplayName("Wartość VAT")]
    public decimal VatValue { get; set; }

    [DisplayName("Wartość Brutto")]
    public decimal GrossValue { get; set; }

    [DisplayName("Wartość Netto")]
    public decimal NetValue { get; set; }

    [DisplayName("Nazwa formy płatności")]
    public string PaymentFormName { get; set; }

    [DisplayName("Numer konta")]
    public string AccountNumber { get; set; }

    [DisplayName("Nazwa banku")]
    public string BankName { get; set; }

    [DisplayName("Do zapłaty")]
    public decimal? AmountToPay { get; set; }

    [DisplayName("Okres sprzedaży")]
    public DateTime? SaleDate { get; set; }

    [DisplayName("Id rodzaju rejsetru")]
    public int? RegisterTypeId { get; set; }

    /// <summary>
    /// Wartość boolowska odpowiadająca za to czy dokument jest objęty mechanizmem podzielonej płatności
    /// </summary>
    [DisplayName("Podzielona płatność")]
    public Boolean SplitPayment { get; set; }
  }
}
