/*
 * Holds the product filter for the offers card index. It lists all articles except services,
 * starts with the ArticleId of the filter service's active filter, and lets the user pick or clear
 * an article. Apply publishes the selection as a new OfferProductFilter on the shared filter
 * service. ClearData only resets the local selection, so the active filter changes only once Apply
 * runs.
 */
namespace Contacts.ApplicationLayer.ViewModels.NewOffers
{
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;
    using global::Contacts.BusinessLayer.Common;
    using global::Contacts.BusinessLayer.DTOs;
    using global::Contacts.Interfaces.ApplicationServices;
    using global::Contacts.Interfaces.Managers;
    using DevExpress.Mvvm;

    public class OffersCustomFiltersViewModel : PrilaDex.Common.Wpf.ViewModel.ViewModelBase
    {
        private readonly IOfferArticleService offerArticleService;
        private readonly IOffersCardIndexCustomFiltersService filtersService;
        private ICommand clearCommand;
        private ICommand applyCommand;
        private int? articleId;

        public OffersCustomFiltersViewModel(IOfferArticleService offerArticleService, IOffersCardIndexCustomFiltersService filtersService)
        {
            this.offerArticleService = offerArticleService;
            this.filtersService = filtersService;

            this.InitializeViewModel();
        }

        private void InitializeViewModel()
        {
            this.clearCommand = new DelegateCommand(this.ClearData);
            this.applyCommand = new DelegateCommand(this.Apply);

            // Services are excluded, so only non-service articles can be chosen.
            this.ArticlesSource = new ObservableCollection<ArticleDTO>(
                this.offerArticleService.GetArticleDtosAll().Where(x => x.ArticleType != ArticleType.Service));

            var activeFilter = this.filtersService.ActiveFilter;

            // Assigned through the setter so the view is notified of the preloaded value.
            this.ArticleId = activeFilter.ArticleId;
        }

        private void ClearData()
        {
            this.ArticleId = null;
        }

        private void Apply()
        {
            // Replaces the active filter with a new instance; a null ArticleId is passed through
            // as is.
            this.filtersService.ActiveFilter = 
                new OfferProductFilter(this.ArticleId);
        }

        public ICommand ClearCommand => this.clearCommand;

        public ICommand ApplyCommand => this.applyCommand;

        public ObservableCollection<ArticleDTO> ArticlesSource { get; private set; }

        public int? ArticleId
        {
            get => this.articleId;

            set
            {
                if (this.articleId != value)
                {
                    this.articleId = value;

                    this.OnPropertyChanged(nameof(this.ArticleId));
                }
            }
        }
    }
}
