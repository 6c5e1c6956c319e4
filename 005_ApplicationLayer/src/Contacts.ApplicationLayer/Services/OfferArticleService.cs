using System.Collections.Generic;
using System.Linq;
using Contacts.BusinessLayer.Common;
using Contacts.BusinessLayer.DTOs;
using Contacts.Interfaces.ApplicationServices;
using PrilaDex.Handel.Core.Interfaces.Repositories.Products;

namespace Contacts.ApplicationLayer.ApplicationServices
{
    /// <summary>
    /// Towary i usługi z kartoteki produktów programu.
    /// </summary>
    public class OfferArticleService : IOfferArticleService
    {
        private readonly IProductRepository productRepository;

        public OfferArticleService(IProductRepository productRepository)
        {
            this.productRepository = productRepository;
        }

        public List<ArticleDTO> GetArticleDtosAll()
        {
            return productRepository.GetProductsShortIQueryable().OrderBy(x => x.Code).ToList()
                .Select(x => new ArticleDTO { Id = x.Id, Code = x.Code, Name = x.Name, ArticleType = x.Type == 1 ? ArticleType.Service : x.Type == 2 ? ArticleType.Set : ArticleType.Good })
                .ToList();
        }
    }
}
