/*
 * Formats a frame's header as text, like the grid cell converter, but it takes the DataItem itself
 * instead of a row index. The frame's HeaderType selects the matching FrameDefinition header. An
 * "LTX." prefix, a routed path, the header's Text or a fallback label then builds the string. Any
 * exception is logged and the result stays an empty string. Bad input also yields an empty string,
 * never null.
 */
namespace ZWaveZnifferUI.Converters
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Data;

    using Utils;

    using ZWave.Xml.Application;
    using ZWave.Xml.FrameHeader;
    using ZWave.ZnifferApplication.Data;

    public class DataConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Starts as an empty string so bad input or a thrown exception still binds to text.
            object header = string.Empty;
            try
            {
                // Expected order: the frame, then the frame definition.
                if (values != null && values.Length == 2 && values[0] is DataItem && values[1] is FrameDefinition)
                {
                    DataItem item = (DataItem)values[0];

                    FrameDefinition frameDefinition = (FrameDefinition)values[1];

                    // The first header whose key equals HeaderType is used; null means the header
                    // is unknown.
                    Header Rheader = frameDefinition.Header.FirstOrDefault(x => x.Key == item.HeaderType);

                    StringBuilder sb = new StringBuilder();

                    if (item.IsLow)
                    {
                        sb.Append("LTX.");
                    }

                    if (Rheader != null)
                    {
                        if (Rheader.IsRouted)
                        {
                            // Acks and errors go from Destination[0] to Source with left arrows.
                            // Example: Destination[0]=9, Repeaters {4,6}, DestHop=4, Source=2
                            // gives "Routed:(9) - 4<-6 - (2)".
                            if (Rheader.IsAck || Rheader.IsError)
                            {
                                sb.Append(string.Format("Routed:({0})", item.Destination[0]));
                                // A DestHop of 0 puts the arrow right after the first node.
                                if (item.DestHop == 0)
                                {
                                    sb.Append("<-");
                                }
                                else
                                {
                                    sb.Append(" - ");
                                }

                                foreach (byte b in item.Repeaters)
                                {
                                    // Each repeater equal to DestHop is followed by an arrow
                                    // instead of a dash.
                                    if (b == item.DestHop)
                                    {
                                        sb.Append(string.Format("{0}<-", b));
                                    }
                                    else
                                    {
                                        sb.Append(string.Format("{0} - ", b));
                                    }
                                }

                                sb.Append(string.Format("({0})", item.Source));
                            }
                            else
                            {
                                // Forward routed frames go from Source to Destination[0] with
                                // right arrows. Example: Source=2, Repeaters {4,6}, SrcHop=6,
                                // Destination[0]=9 gives "Routed:(2) - 4 - 6->(9)".
                                sb.Append(string.Format("Routed:({0})", item.Source));
                                // A SrcHop of 0 puts the arrow before the first repeater.
                                if (item.SrcHop == 0)
                                {
                                    sb.Append("->");
                                }
                                else
                                {
                                    sb.Append(" - ");
                                }

                                foreach (byte b in item.Repeaters)
                                {
                                    // Each repeater equal to SrcHop is followed by an arrow
                                    // instead of a dash.
                                    if (b == item.SrcHop)
                                    {
                                        sb.Append(string.Format("{0}->", b));
                                    }
                                    else
                                    {
                                        sb.Append(string.Format("{0} - ", b));
                                    }
                                }

                                sb.Append(string.Format("({0})", item.Destination[0]));
                            }
                        }
                        else
                        {
                            // Non-routed known headers use the definition text as is.
                            sb.Append(Rheader.Text);
                        }
                    }
                    else
                    {
                        // These labels cover only header types missing from the definition; any
                        // other type, but for a wake-up beam, leaves at most the "LTX." prefix.
                        if (item.HeaderType == HeaderStore.H_CRC_FALSE)
                        {
                            sb.Append("CRC_ERROR");
                        }
                        else if (item.HeaderType == HeaderStore.H_UNKNOWN && !item.IsWakeupBeam)
                        {
                            sb.Append("PARSE_ERROR");
                        }
                        else if (item.IsWakeupBeam)
                        {
                            sb.Append("Wake UP beam");
                        }                       
                    }

                    header = sb.ToString();
                }
            }
            catch (Exception ex)
            {
                // A thrown exception, such as an empty Destination in a routed frame, is logged
                // and the partial text is discarded.
                Tools._writeDebugDiagnosticExceptionMessage(ex.Message);
            }
            return header;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }

        #endregion
    }
}
