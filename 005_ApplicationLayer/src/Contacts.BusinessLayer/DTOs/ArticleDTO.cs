using Contacts.BusinessLayer.Common;

namespace Contacts.BusinessLayer.DTOs
{
    public partial class ArticleDTO
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public ArticleType ArticleType { get; set; }
    }
}

namespace Contacts.BusinessLayer.Common
{
    /// <summary>
    /// Rodzaj artykułu (rodzaj produktu programu).
    /// </summary>
    public enum ArticleType
    {
        Good,
        Service,
        Set,
        ProductSet,
        ServiceMargin,
        Register
    }
}
