/*
 * Turns the search panel's optional criteria into one filter string with bracketed field names,
 * dates between # marks and decimals with an m suffix. BuildQuery passes the same QueryResult
 * through the equality, date and value builders in that order. Each present criterion is joined to
 * the text so far with AND. With no criteria set, Query stays null.
 */
using Contacts.ApplicationLayer.ViewModels.Offers;
using Contacts.ApplicationLayer.Managers.Interfaces;

namespace Contacts.ApplicationLayer.Managers
{
    public class OfferSearchQueryBuilder : IOfferSearchQueryBuilder
    {        
        public QueryResult BuildQuery(SearchOffersViewModel vm)
        {
            QueryResult query = new QueryResult();

            query = BuildEqualsExpression(vm, query);

            query = BuildDateExpression(vm, query);

            query = BuildValueExpression(vm, query);

            return query;
        }

        private static QueryResult BuildEqualsExpression(SearchOffersViewModel vm, QueryResult query)
        {
            if (vm.ContactId.HasValue)
            {
                // The contact id is the first possible clause, so it is assigned rather than
                // appended.
                query.Query = $"[ContactId] = {vm.ContactId.ToString()}";
            }

            if (vm.ContractorId.HasValue)
            {
                var expression = $"[ContractorId] = {vm.ContractorId.ToString()}";
                // Each criterion starts a fresh text when nothing is set yet and otherwise appends
                // with AND. With ContactId 7 and ContractorId 3, the text becomes "[ContactId] = 7
                // AND [ContractorId] = 3".
                if (string.IsNullOrEmpty(query.Query))
                {
                    query.Query = expression;
                }
                else
                {
                    query.Query = $"{query.Query} AND {expression}";
                }
            }

            return query;
        }

        private static QueryResult BuildDateExpression(SearchOffersViewModel vm, QueryResult query)
        {
            if (vm.DateFrom.HasValue)
            {
                // Dates are written as year-month-day with no time part, and both bounds are
                // inclusive.
                var expression = $"[OfferDate] >= #{vm.DateFrom.Value.ToString("yyyy-MM-dd")}#";
                if (string.IsNullOrEmpty(query.Query))
                {
                    query.Query = expression;
                }
                else
                {
                    query.Query = $"{query.Query} AND {expression}";
                }
            }

            if (vm.DateTo.HasValue)
            {
                var expression = $"[OfferDate] <= #{vm.DateTo.Value.ToString("yyyy-MM-dd")}#";
                if (string.IsNullOrEmpty(query.Query))
                {
                    query.Query = expression;
                }
                else
                {
                    query.Query = $"{query.Query} AND {expression}";
                }
            }

            return query;
        }

        private static QueryResult BuildValueExpression(SearchOffersViewModel vm, QueryResult query)
        {
            // A dot decimal separator keeps numbers readable by the filter syntax whatever the
            // current culture, so a value shown as 1234,5 under a comma culture is still written
            // 1234.5.
            var culture = new System.Globalization.NumberFormatInfo
            {
                NumberDecimalSeparator = "."
            };

            if (vm.ValueFrom.HasValue)
            {
                // Each offer is compared on its gross total or its net-after-discount total
                // according to its own IsGrossPrice flag. ValueFrom 100 gives "(([IsGrossPrice] =
                // true AND [SummaryGrossPrice] >= 100m) OR ([IsGrossPrice] = false AND
                // [SummaryNetPriceAfterDiscount] >= 100m))". The outer parentheses keep the OR
                // together when it is ANDed with other clauses.
                var expression =
                    $"(([IsGrossPrice] = true AND [SummaryGrossPrice] >= {vm.ValueFrom.Value.ToString(culture)}m)" +
                    $" OR ([IsGrossPrice] = false AND [SummaryNetPriceAfterDiscount] >= {vm.ValueFrom.Value.ToString(culture)}m))";
                if (string.IsNullOrEmpty(query.Query))
                {
                    query.Query = expression;
                }
                else
                {
                    query.Query = $"{query.Query} AND {expression}";
                }
            }

            if (vm.ValueTo.HasValue)
            {
                var expression =
                    $"(([IsGrossPrice] = true AND [SummaryGrossPrice] <= {vm.ValueTo.Value.ToString(culture)}m)"
                    + $" OR ([IsGrossPrice] = false AND [SummaryNetPriceAfterDiscount] <= {vm.ValueTo.Value.ToString(culture)}m))";
                if (string.IsNullOrEmpty(query.Query))
                {
                    query.Query = expression;
                }
                else
                {
                    query.Query = $"{query.Query} AND {expression}";
                }
            }

            return query;
        }
    }

    /// <summary>
    /// Carries the built filter text; NoOffersFound is not set by this builder.
    /// </summary>
    public class QueryResult
    {
        public string Query { get; set; }

        public bool NoOffersFound { get; set; }
    }
}
