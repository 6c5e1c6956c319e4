namespace PrilaDex.HandelBusinessLayer.Entities.Products
{
    /// <summary>
    /// Określa czy określony cowiek w intrefejsie posiada możliwosc definiowania 50% odliczeń vat.
    /// </summary>
    public interface IVat50DeductionAble
    {
        /// <summary>
        /// True when the 50% VAT deduction applies to the implementing object.
        /// </summary>
        bool ApplyVat50Deduction { get; set; }
    }
}
