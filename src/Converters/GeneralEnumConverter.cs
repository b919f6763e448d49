/*
 * Convert parses the bound value's text into a member of the enum type passed as the converter
 * parameter, and ConvertBack parses the same way and returns the member's integer value. Without a
 * Type parameter they return null and 0.
 */
using System;
using System.Windows.Data;

namespace FillBlank.Converters
{
   public class GeneralEnumConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Enum enuminstance = null;
            if (parameter is Type)
            {
                enuminstance = (Enum)Enum.Parse((Type)parameter, value.ToString());
            }
            return enuminstance;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int enumval = 0;
            if (parameter is Type)
            {
                // Unboxing to int requires the enum's underlying type to be int.
                enumval = (int)Enum.Parse((Type)parameter, value.ToString());
            }
            return enumval;
        }
    }
}
