/*
 * Formats a DataItem's source node as a three-digit number for a trace column, putting the hop in
 * front when the frame is routed. Any other value gives an empty string.
 */
using System;
using System.Windows.Data;
using ZWave.ZnifferApplication.Data;
using Utils;

namespace ZWaveZnifferUI.Converters
{
    public class SourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            object result = string.Empty;
            try
            {
                if (value is DataItem)
                {
                    DataItem item = (DataItem)value;

                    // A routed frame with a nonzero SrcHop shows the hop, then the source: SrcHop
                    // 3 and Source 7 give "003(007)". Otherwise only the source is shown, as
                    // "007".
                    if (item.RoutesCount > 0 && item.SrcHop != 0)
                    {
                        result = string.Format("{0}({1})", item.SrcHop.ToString("000"), item.Source.ToString("000"));
                    }
                    else
                    {
                        result = item.Source.ToString("000");
                    }
                }
                else
                {
                    result = string.Empty;
                }
            }
            catch (Exception ex)
            {
                Tools._writeDebugDiagnosticExceptionMessage(ex.Message);
            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
