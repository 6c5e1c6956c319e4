namespace PrilaDex.Handel.BusinessLayer.Enums
{
    /// <summary>
    /// Data dokumentu używana jako data rejestracji.
    /// </summary>
    public enum DocumentTypeInRegisterDateEnum : short
    {
        /// <summary>
        /// Numbering starts at 1; zero is not a defined register date.
        /// </summary>
        SaleDate = 1,
        IssueDate = 2,
        ForeignDocumentDate = 3,
        TransferDate = 4,
        PurchaseDate = 5
    }
}
