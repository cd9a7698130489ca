using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace ZWaveZnifferUI.Converters
{
    public class IntToDataGridLengthConverter : IValueConverter
    {
        /// <summary>
        /// A positive int becomes a pixel width; 0 leaves the column its own width.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is int && (int)value > 0)
            {
                return new DataGridLength((int)value);
            }
            return DependencyProperty.UnsetValue;
        }

        /// <summary>
        /// A width the user set (pixels) goes back as an int; any other length as 0.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is DataGridLength && ((DataGridLength)value).IsAbsolute)
            {
                return (int)((DataGridLength)value).Value;
            }
            return 0;
        }
    }
}
