/*
 * Maps an article type to a Polish display label by comparing the value's text with the
 * ArticleType member names, so both enum values and name strings match. Unknown values come back
 * unchanged, and only the forward direction is supported.
 */
using System;
using System.Windows.Data;
using Contacts.BusinessLayer.Common;

namespace Contacts.ApplicationLayer.Converters
{
    public class ArticleTypeTranslate : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {            
            // Null, or a value whose text is "0", yields null, so nothing is shown.
            if (value == null || value.ToString() == "0")
            {
                return null;
            }
                        
            if (value.ToString() == Enum.GetName(typeof(ArticleType), ArticleType.Set))
            {
                return "Zestaw";
            }

            if (value.ToString() == Enum.GetName(typeof(ArticleType), ArticleType.Good))
            {
                return "Towar";
            }

            if (value.ToString() == Enum.GetName(typeof(ArticleType), ArticleType.Service))
            {
                return "Usługa";
            }

            if (value.ToString() == Enum.GetName(typeof(ArticleType), ArticleType.ProductSet))
            {
                return "Komplet";
            }

            if (value.ToString() == Enum.GetName(typeof(ArticleType), ArticleType.ServiceMargin))
            {
                return "Usługa marża";
            }

            // Any other text passes through as the original object.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
