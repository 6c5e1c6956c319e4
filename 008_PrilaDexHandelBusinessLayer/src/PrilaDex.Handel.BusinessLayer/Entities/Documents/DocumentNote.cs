/*
 * Carries a note's text with its table and document ids; no logic.
 */
namespace PrilaDex.Handel.BusinessLayer.Entities.Documents
{
    public class DocumentNote
    {
        public int Id { get; set; }
        public int TableId { get; set; }
        public int DocumentId { get; set; }
        public string Text { get; set; }
    }
}
