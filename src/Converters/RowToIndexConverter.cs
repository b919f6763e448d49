/*
 * Turns a DataGridRow into its one-based position for display, and as a markup extension gives
 * XAML one shared converter instance.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

namespace FillBlank.Converters
{
    public class RowToIndexConverter : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// Shared by every ProvideValue call and created on first use.
        /// </summary>
        static RowToIndexConverter  converter;
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            DataGridRow dgr = value as DataGridRow;

            if (dgr != null)
            {
                // GetIndex is zero-based, so the first row shows 1.
                return dgr.GetIndex() + 1;
            }

            // Any other value, including null, yields -1.
            return -1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (converter == null)
            {
                converter = new RowToIndexConverter();
            }
            return converter;
        }
    }
}
