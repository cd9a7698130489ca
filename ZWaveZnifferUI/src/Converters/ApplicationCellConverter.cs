/*
 * Turns a grid row index into the application-level label for that captured frame. It fetches the
 * frame from a DataItemsCollection and names its payload from a ZWaveDefinition. Wake-up beams and
 * header types 25–30 get fixed labels. For other frames, the first payload byte picks a command
 * class and the second picks a command within it. Conversion back is not supported.
 */
namespace ZWaveZnifferUI.Converters
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Data;

    using Utils;

    using ZWave.Xml.Application;
    using ZWave.ZnifferApplication.Data;

    public class ApplicationCellConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Stays null when the bound values have the wrong shape or the row holds no frame.
            string content = null;

            // The three values must arrive in this order: row index, collection, definition.
            if (values != null && values.Length == 3 && values[0] is int && values[1] is DataItemsCollection && values[2] is ZWaveDefinition)
            {
                int currentIndex = (int)values[0];

                DataItemsCollection collection = (DataItemsCollection)values[1];
                DataItem item = collection.GetItem(currentIndex);

                if (item.IsNotEmpty)
                {
                    ZWaveDefinition definition = (ZWaveDefinition)values[2];

                    // This default survives if no command class key matches the first payload
                    // byte, or if the lookup throws.
                    content = "PARSE_ERROR";

                    if (item.IsWakeupBeam)
                    {
                        content = string.Format("WakeUp Beam({0}).", item.WakeupCounter);
                    }
                    else if (item.HeaderType == 25 ||
                            item.HeaderType == 26 ||
                            item.HeaderType == 27)
                    {
                        content = "Routed Ack";
                    }
                    else if (item.HeaderType == 28 || 
                        item.HeaderType == 29 ||
                        item.HeaderType == 30)
                    {
                        content = "Routed Error";
                    }
                    else
                    {
                        if (item.Payload != null && item.Payload.Length > 0)
                        {
                            try
                            {
                                // The query is lazy, so Tools.GetByte runs on each key during the
                                // foreach below, inside the try.
                                IEnumerable<CommandClass> source = from x in definition.CommandClasses
                                    where x != null && Tools.GetByte(x.Key) == item.Payload[0]
                                    select x;
                                if (source != null)
                                {
                                    // There is no break here, so if several command classes share
                                    // a key, the last one's text wins. Example: for payload {a,
                                    // b}, the class whose key equals a sets its Text, then a
                                    // command keyed b replaces it.
                                    foreach (CommandClass commandClass in source)
                                    {
                                        content = commandClass.Text;
                                        // A one-byte payload keeps the command class name as the
                                        // label.
                                        if (item.Payload.Length > 1 && commandClass.Command != null)
                                        {
                                            IEnumerable<ZWave.Xml.Application.Command> ecommand = from x in commandClass.Command
                                                where x != null && Tools.GetByte(x.Key) == item.Payload[1]
                                                select x;
                                            if (ecommand != null)
                                            {
                                                // The break keeps only the first command whose key
                                                // matches the second payload byte.
                                                foreach (ZWave.Xml.Application.Command command in ecommand)
                                                {
                                                    content = command.Text;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else
                        {
                            // An empty or null payload shows as blank rather than as a parse
                            // error.
                            content = string.Empty;
                        }
                    }
                }
            }

            return content;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // The cell is display-only, so editing back is refused.
            throw new System.NotSupportedException();
        }

        #endregion
    }
}
