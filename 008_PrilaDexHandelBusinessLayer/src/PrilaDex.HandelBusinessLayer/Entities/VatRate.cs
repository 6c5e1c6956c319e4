namespace PrilaDex.HandelBusinessLayer.Entities
{
    /// <summary>
    /// Stawka VAT; <see cref="Value"/> jako ułamek (0,23 dla 23%).
    /// </summary>
    public class VatRate
    {
        public int Id { get; set; }

        public double Value { get; set; }

        public string Name { get; set; }

        public int OrderNumber { get; set; }
    }
}
