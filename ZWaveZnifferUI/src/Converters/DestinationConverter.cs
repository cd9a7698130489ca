/*
 * Formats a DataItem's destination for a trace column, putting the hop in front of the final node
 * when the frame is routed; other values give an empty string.
 */
using System;
using System.Windows.Data;
using ZWave.ZnifferApplication.Data;
using Utils;

namespace ZWaveZnifferUI.Converters
{
    public class DestinationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            object result = string.Empty;
            try
            {
                if (value is DataItem)
                {
                    DataItem item = (DataItem)value;
                    
                    // A routed frame with a nonzero DestHop shows only the first destination in
                    // brackets: DestHop 5 and Destination[0] 12 give "005(012)". If Destination is
                    // empty here, the failure is logged and the result stays an empty string.
                    if (item.RoutesCount > 0 && item.Destination != null && item.DestHop != 0)
                    {
                        result = string.Format("{0}({1})", item.DestHop.ToString("000"), item.Destination[0].ToString("000"));
                    }
                    else if (item.Destination != null)
                    {
                        // Otherwise all destination ids are joined with ", "; a null Destination
                        // gives an empty string.
                        result = Tools.GetNodeIds(item.Destination, ", ");
                    }
                }
                else
                {
                    result = string.Empty;
                }                
            }
            catch(Exception ex) 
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
