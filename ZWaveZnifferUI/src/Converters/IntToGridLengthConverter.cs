/*
 * Converts a stored integer width to a GridLength and back, with 0 standing for Auto.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace ZWaveZnifferUI.Converters
{
    public class IntToGridLengthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null && value is int)
            {
                // Only positive ints become pixel lengths; 0, negatives, null and non-int values
                // all give Auto.
                if ((int)value > 0)
                {
                    return new GridLength((int)value);
                }
                else
                {
                    return GridLength.Auto;
                }
            }
            else
            {
                return GridLength.Auto;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null && value is GridLength)
            {
                // Any non-Auto length returns its Value truncated: 120.7 pixels gives 120, and a
                // 2* star length gives 2.
                if ((GridLength)value != GridLength.Auto)
                {
                    return (int)((GridLength)value).Value;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
    }
}
