/*
 * Checks how an order position set element recalculates its own price and totals, its owning set
 * and the document when quantity or discount changes. It also checks that values set inside
 * ReadOrderDocumentScope are stored without recalculation.
 */
using System.Collections.Generic;
using PrilaDex.HandelBusinessLayer.Entities;
using PrilaDex.HandelBusinessLayer.Entities.Documents;
using PrilaDex.HandelBusinessLayer.Entities.Prices;
using PrilaDex.HandelBusinessLayer.Entities.Products;
using Xunit;

namespace PrilaDex.Handel.BusinessLayer.Tests
{
    public class OrderPositionSetElementTests
    {
        /// <summary>
        /// Article with 23% VAT and one base price; the element takes its price from it.
        /// </summary>
        private static Article Article(double basePrice)
        {
            var article = new Article { VatRate = new VatRate { Value = 0.23 } };
            article.Prices.Add(new BasePrice { PriceTypeId = 8, Product = article, Value = basePrice });
            return article;
        }

        private static OrderPositionSetElement Element(OrderDocument document, OrderPositionSet set, double basePrice)
        {
            var element = new OrderPositionSetElement { Document = document, OwnerSet = set, Product = Article(basePrice) };
            set.Elements.Add(element);
            return element;
        }

        [Fact]
        public void Element_RecalculatesItselfItsSetAndDocument()
        {
            var document = new OrderDocument { PricesGroup = 1 };
            var set = new OrderPositionSet { Quantity = 2 };
            document.Positions.Add(set);
            var element = Element(document, set, 100);

            // Worked numbers: count in package 4 / 2 = 2, price 100 less 10% = 90, netto 90 × 4 =
            // 360, VAT 360 × 0.23 = 82.8 and brutto 442.8. The set price is per set, 90 × 2 = 180,
            // and the set's brutto carries up to the document.
            element.Quantity = 4;
            element.Discount = 10;

            Assert.Equal(2, element.CountInPackage);
            Assert.Equal(90, element.Price);
            Assert.Equal(360, element.Netto);
            Assert.Equal(82.8, element.Vat);
            Assert.Equal(442.8, element.Brutto);
            Assert.Equal(180, set.Price);
            Assert.Equal(442.8, set.Brutto);
            Assert.Equal(442.8, document.Brutto);
        }

        [Fact]
        public void Set_SumsItsElementsAndPriceIsPerSet()
        {
            var document = new OrderDocument { PricesGroup = 1, CurrencyRate = 4 };
            var set = new OrderPositionSet { Quantity = 3 };
            var first = Element(document, set, 10);
            var second = Element(document, set, 2.5);

            // Counts are 3 / 3 = 1 and 6 / 3 = 2. Set netto is 10 × 3 + 2.5 × 6 = 45, with VAT
            // 10.35, and set price is 10 × 1 + 2.5 × 2 = 15. The first element's netto 30 × rate 4
            // gives 120 in currency.
            first.Quantity = 3;
            second.Quantity = 6;

            Assert.Equal(1, first.CountInPackage);
            Assert.Equal(2, second.CountInPackage);
            Assert.Equal(45, set.Netto);
            Assert.Equal(10.35, set.Vat);
            Assert.Equal(15, set.Price);
            Assert.Equal(120, first.NettoInCurrency);
        }

        [Fact]
        public void Element_LoadingTakesValuesWithoutRecalculation()
        {
            var set = new OrderPositionSet { Quantity = 1 };
            var element = Element(new OrderDocument(), set, 100);
            var changed = new List<string>();
            element.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            // Inside the scope values are stored as given. After disposal the next change
            // recalculates, giving price 100 less 20% = 80, and raises property changes that
            // include Vat.
            using (new ReadOrderDocumentScope())
            {
                element.Quantity = 5;
                element.Discount = 50;
            }
            element.Discount = 20;

            Assert.Equal(5, element.Quantity);
            Assert.Equal(80, element.Price);
            // The quantity set while loading does not reach UserProductQuantity.
            Assert.Equal(0, element.UserProductQuantity);
            Assert.False(ReadOrderDocumentScope.Loading);
            Assert.Contains("Vat", changed);
        }
    }
}
