namespace PrilaDex.HandelBusinessLayer.Entities.Documents
{
    /// <summary>
    /// Identyfikacja pozycji dokumentu: dokument, jego typ bazowy, pozycja i jej typ bazowy.
    /// </summary>
    public class DocumentPositionIdentity
    {
        public int? DocumentId { get; set; }

        public int DocumentBaseId { get; set; }

        public int PositionId { get; set; }

        public int PositionBaseId { get; set; }
    }
}
