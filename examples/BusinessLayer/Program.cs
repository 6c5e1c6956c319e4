/*
 * Runs a console demonstration: it lists numeration macros and generates a document number from a
 * template and serial taken from the command line or from defaults, then builds an article through
 * a product factory backed by in-memory kinds and selling price types, converts it to a service
 * and to a set, and prints each product's fields and prices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrilaDex.Handel.BusinessLayer.Services;
using PrilaDex.HandelBusinessLayer.Converters;
using PrilaDex.HandelBusinessLayer.Entities;
using PrilaDex.HandelBusinessLayer.Entities.Prices;
using PrilaDex.HandelBusinessLayer.Entities.Products;
using PrilaDex.HandelBusinessLayer.Enums;
using PrilaDex.HandelBusinessLayer.Fabrics;
using PrilaDex.HandelBusinessLayer.Interfaces.Navigators;

namespace BusinessLayerExample
{
    /// <summary>
    /// Kartoteki, które w programie podaje jego warstwa danych: kategorie produktów i typy cen sprzedaży (w pamięci).
    /// </summary>
    internal class Navigators : IProductKindsNavigator, ISellingPriceTypesNavigator
    {
        /// <summary>
        /// One kind with identifier 3200 and a VAT rate value of 0.23, given as a fraction.
        /// </summary>
        private readonly List<ProductKind> kinds = new List<ProductKind>
        {
            new ProductKind { Id = 3200, Shortcut = "Towary", Name = "Towary", VatRateId = 1, VatRate = new VatRate { Id = 1, Value = 0.23 } }
        };

        private readonly List<SellingPriceType> priceTypes = new List<SellingPriceType>
        {
            new SellingPriceType { Id = 1, Kind = PriceKind.Net },
            new SellingPriceType { Id = 2, Kind = PriceKind.Gross }
        };

        /// <summary>
        /// Public; the selling price type lookup with the same parameter list is explicit, since C#
        /// cannot have two members that differ only in return type. An unknown identifier gives
        /// null.
        /// </summary>
        public ProductKind GetById(int id) => kinds.FirstOrDefault(k => k.Id == id);

        List<ProductKind> IProductKindsNavigator.GetAll() => kinds;

        SellingPriceType ISellingPriceTypesNavigator.GetById(int id) => priceTypes.FirstOrDefault(t => t.Id == id);

        List<SellingPriceType> ISellingPriceTypesNavigator.GetAll() => priceTypes;
    }

    internal static class Program
    {
        private static void Main(string[] args)
        {
            // The first argument, if present, replaces the default template.
            var template = args.Length > 0 ? args[0] : "FS #N4/#M/#R/#u";
            // int.Parse throws FormatException when the second argument is not a whole number.
            var serial = args.Length > 1 ? int.Parse(args[1]) : 1;

            Console.WriteLine("Makra numeracji:");
            foreach (var macro in new NumerationService().GetAvaialbleMacros())
            {
                Console.WriteLine("  {0}  {1}", macro.Value, macro.Description);
            }
            // The remaining arguments are fixed values passed as they stand.
            var number = NumerationService.GenerateDocumentNumber(template, serial, "ADM", DateTime.Today, false, "PLN", "1", "CENTR", 0);
            Console.WriteLine("Numer dokumentu wg \"{0}\" (kolejny {1}): {2}", template, serial, number);

            var navigators = new Navigators();
            // The same object is passed twice, once for each of the two navigator interfaces it
            // implements.
            var fabric = new ProductFabric(navigators, navigators);
            var article = fabric.CreateArticle(new ProductFlatView { Shortcut = "KLAWIATURA", Name = "Klawiatura USB", UnitOfMeassure = "szt." });
            // The Price setter raises PropertyChanged only if 100 differs from the current value.
            article.BasePrice.Value = 100;
            Print("Nowy artykuł", article);

            var service = new ArticleToServiceConverter().Convert(article);
            Print("Artykuł -> usługa (kopia pól)", service);

            // This converter uses the factory, while the service conversion above builds its
            // result without it.
            var set = new ProductsConverter(fabric).ArticleToProductsSetWithPrice(article);
            Print("Artykuł -> komplet (fabryka)", set);
        }

        private static void Print(string title, Product product)
        {
            // Products that do not implement IProductVat give null here, and the null-conditional
            // chain then prints an empty VAT value.
            var vat = product as IProductVat;
            Console.WriteLine("{0}: {1} {2}, typ {3}, kategoria {4}, katalog {5}, aktywny {6}, VAT {7}", title, product.Shortcut,
                product.Name, product.ProductFlatView.Type, product.KindId, product.CatalogId, product.IsActive, vat?.VatRate?.Value);
            // Prints each price's runtime class name, price type identifier and value, for example
            // a selling price of type 1 as SellingPrice(1)=value.
            Console.WriteLine("  ceny: {0}", string.Join(", ", product.Prices.Select(p => p.GetType().Name + "(" + p.PriceTypeId + ")=" + p.Value)));
        }
    }
}
