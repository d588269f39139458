/*
 * Binding converter that negates a bool on its way to the view. ConvertBack passes the value
 * through without negating it, and a non-bool value throws on the cast.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Numerology.ValueConverter
{
    public class BoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !((bool) value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
