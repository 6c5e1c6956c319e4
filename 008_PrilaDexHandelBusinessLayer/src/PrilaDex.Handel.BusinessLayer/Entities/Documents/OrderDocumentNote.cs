/*
 * Plain mutable record holding an identifier, an order identifier and note text.
 */
namespace PrilaDex.Handel.BusinessLayer.Entities.Documents
{
    public class OrderDocumentNote
    {
        public int Id { get; set; }
        public int OrderId { get; set; }
        public string Text { get; set; }
    }
}
