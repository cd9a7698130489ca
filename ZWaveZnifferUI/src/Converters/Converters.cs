/*
 * Two WPF converters for the trace UI. One maps bool to Visibility and back. The other reports
 * whether a column's filter is active. FilterFieldConverter takes a flag, the FilterObject and a
 * Path whose parent Grid's DataContext names the column. It returns true only when the flag is
 * true and that column's filter fields are set.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;
using ZWave.ZnifferApplication.Data;
using System.Windows.Shapes;
using System.Windows.Controls;

namespace ZWaveZnifferUI.Converters
{
    public class BooleanToVisibilityConverter : IValueConverter
    {
        #region IValueConverter Members
        /// <summary>
        /// Null or non-bool input gives Collapsed. ConvertBack returns true only for Visible, so
        /// Hidden also maps to false.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null && value is bool)
            {
                return ((bool)value) ? Visibility.Visible : Visibility.Collapsed;
            }
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null && value is Visibility)
            {
                return (((Visibility)value)== Visibility.Visible);
            }
            return false;
        }
        #endregion
    }

    public class FilterFieldConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members
        /// <summary>
        /// If any of the three values is missing or of the wrong type, the result is false. Date
        /// needs both bounds, while Source and Destination accept either a node filter or a hop
        /// filter. An unknown tag gives false. For example, tag "Source" with only FilterSourceHop
        /// set gives true.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool data = false;
            if (values != null && values.Length == 3 &&
                values[0] != null && values[0] is bool && ((bool)values[0]) == true &&
                values[1] != null && values[1] is FilterObject &&
                values[2] != null && values[2] is Path && ((Path)values[2]).Parent is Grid)
            {
                string tag = ((Grid)((Path)values[2]).Parent).DataContext as string;
                FilterObject fo = (FilterObject)values[1];

                switch (tag)
                {
                    case "Date":
                        {
                            data = (fo.FilterDate1 != null && fo.FilterDate2 != null);
                            break;
                        }
                    case "Source":
                        {
                            data = (fo.FilterSource != null || fo.FilterSourceHop != null);
                            break;
                        }
                    case "Speed":
                        {
                            data = (fo.FilterSpeed != null);
                            break;
                        }
                    case "Destination":
                        {
                            data = (fo.FilterDestination != null || fo.FilterDestinationHop != null);
                            break;
                        }
                    case "Home Id":
                        {
                            data = (fo.FilterHomeId != null);
                            break;
                        }
                    case "Data":
                        {
                            data = (fo.FilterData != null);
                            break;
                        }
                    case "Application":
                        {
                            data = (fo.FilterPayload != null);
                            break;
                        }
                }
            }
            return data;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // The converter is one-way, so converting back throws NotSupportedException.
            throw new NotSupportedException();
        }

        #endregion

    }


}
