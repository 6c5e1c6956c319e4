/*
 * Holds what an offers list view binds to: the command plugins that act on an offer and a
 * queryable source of offer rows. Both are injected and can be replaced through setters that raise
 * no change notification.
 */
using System.Collections.Generic;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.Sources;
using PrilaDex.App.Interfaces.Commands;
using PrilaDex.Common.Wpf.Commands;
using PrilaDex.Common.Wpf.ViewModel;

namespace Contacts.ApplicationLayer.ViewModels.Offers
{
    public class OffersCardIndexViewModel : ViewModelBase
    {
        #region Fields

        private IEnumerable<ICommandPlugin<Offer>> _commands;
        private IOffersListQueryableSource _source;

        #endregion Fields

        #region Ctor

        public OffersCardIndexViewModel(IEnumerable<ICommandPlugin<Offer>> commands, IOffersListQueryableSource source)
        {
            _commands = commands;
            _source = source;
        }

        #endregion Ctor

        #region Properties

        public IOffersListQueryableSource Source
        {
            get
            {
                return _source;
            }
            set
            {
                _source = value;
            }
        }

        public IEnumerable<ICommandPlugin<Offer>> Commands
        {
            get
            {
                return _commands;
            }
            set
            {
                _commands = value;
            }
        }

        public string HeaderInfo
        {
            get { return "Oferty (klasyczny)"; }
        }

        /// <summary>
        /// Stores nothing itself; reads and writes go straight to the current source, so they
        /// require Source to be non-null and act on whichever source is assigned at the time.
        /// </summary>
        public int? ArticleId
        {
            get
            {
                return _source.ArticleId;
            }
            set
            {
                _source.ArticleId = value;
            }
        }

        /// <summary>
        /// Passes through to the source in the same way as ArticleId.
        /// </summary>
        public string ArticleCode
        {
            get { return _source.ArticleCode; }
            set { _source.ArticleCode = value; }
        }

        #endregion Properties
    }
}
