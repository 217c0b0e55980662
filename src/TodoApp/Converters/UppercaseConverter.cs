/*
 * Upper-cases a bound value for display, e.g. "Today" becomes "TODAY".
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TodoApp.Converters
{
    public class UppercaseConverter : IValueConverter
    {
        /// <summary>
        /// Null stays null; the casing follows the binding's culture.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value?.ToString().ToUpper(culture);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
