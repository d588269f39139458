/*
 * Binding converter that turns an integer count into that many X characters, so 3 becomes "XXX"
 * and 0 or a negative value gives an empty string. ConvertBack returns the value unchanged.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Numerology.ValueConverter
{
    public class ChakraValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string str = "";
            for (int a = 0; a < (int)value; a++)
            {
                str += "X";
            }

            return str;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
