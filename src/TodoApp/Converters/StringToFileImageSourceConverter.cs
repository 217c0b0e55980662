/*
 * Turns a file name into an image source for bindings that carry only a string.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TodoApp.Converters
{
    public class StringToFileImageSourceConverter : IValueConverter
    {
        /// <summary>
        /// Anything that is not a string, null included, becomes null.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is string file ? ImageSource.FromFile(file) : null;

        /// <summary>
        /// Throws, so only one-way bindings may use it.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
