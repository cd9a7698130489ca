/*
 * Builds the header-column text for the frame at a given row index. It looks the frame up in a
 * DataItemsCollection and finds the FrameDefinition header whose key equals the frame's
 * HeaderType. Low-transmit frames get an "LTX." prefix. Routed headers are drawn as a node path
 * with an arrow marking the current hop. Other known headers show their Text, and unknown ones
 * fall back to fixed labels. The result is null when the inputs don't match or the row is empty.
 */
namespace ZWaveZnifferUI.Converters
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Windows.Data;

    using ZWave.Xml.FrameHeader;
    using ZWave.ZnifferApplication.Data;

    public class DataCellConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            string header = null;

            // Expected order: row index, collection, frame definition.
            if (values != null && values.Length == 3 && values[0] is int && values[1] is DataItemsCollection && values[2] is FrameDefinition)
            {
                int currentIndex = (int)values[0];

                DataItemsCollection collection = (DataItemsCollection)values[1];
                DataItem item = collection.GetItem(currentIndex);

                if (item.IsNotEmpty)
                {
                    FrameDefinition frameDefinition = (FrameDefinition)values[2];

                    // The first header with a matching key wins; no match sends the frame to the
                    // fallback labels below.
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
                            // Acks and errors are drawn from the first destination toward the
                            // source with left arrows. Example: Destination[0]=5, Repeaters {2,3},
                            // DestHop=3, Source=1 gives "Routed:(5) - 2 - 3<-(1)".
                            if (Rheader.IsAck || Rheader.IsError)
                            {
                                // This branch needs Destination to hold at least one node.
                                sb.Append(string.Format("Routed:({0})", item.Destination[0]));
                                // A DestHop of 0 places the arrow directly after the first node,
                                // before any repeater.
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
                                    // The arrow follows every repeater whose id equals DestHop;
                                    // the others are joined with dashes.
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
                                // Other routed frames run from the source to the first destination
                                // with right arrows. Example: Source=1, Repeaters {2,3}, SrcHop=0,
                                // Destination[0]=5 gives "Routed:(1)->2 - 3 - (5)".
                                sb.Append(string.Format("Routed:({0})", item.Source));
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
                                    // A repeater id equal to SrcHop marks where the frame
                                    // currently is.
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
                            // Non-routed headers display the definition's own text.
                            sb.Append(Rheader.Text);
                        }
                    }
                    else
                    {
                        // These labels cover only header types that are missing from the
                        // definition; any other unknown type, but for a wake-up beam, leaves just the
                        // optional prefix.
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

                    // This is an empty string, not null, when neither a label nor the prefix
                    // applied.
                    header = sb.ToString();
                }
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
