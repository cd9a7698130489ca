/*
 * Translates between a frame's data-index pair and the display text of a Z-Wave command, in both
 * directions. Both methods scan the items of the CollectionViewSource passed as the converter
 * parameter and look only at CommandClass entries. Convert matches the class key and then the
 * command key to reach the command's Text. ConvertBack searches the command texts for the typed
 * string and builds the two-entry index array that Convert expects. Wrong input types give null
 * from Convert and Binding.DoNothing from ConvertBack.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using ZWave.Xml.Application;

namespace ZWaveZnifferUI.Converters
{
    public class ApplicationFilterConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            object result = null;
            if (value != null && value is ZWave.Xml.FrameHeader.DataIndex[] && parameter is System.Windows.Data.CollectionViewSource)
            {
                var indexes = (ZWave.Xml.FrameHeader.DataIndex[]) value;
                var cvs = (System.Windows.Data.CollectionViewSource) parameter;

                // The entry with IndexInData 0 carries the command class key in OffsetInData, and
                // entry 1 carries the command key. This is the same layout ConvertBack builds.
                var diClass = indexes.FirstOrDefault(x => x.IndexInData == 0);
                var diCmd = indexes.FirstOrDefault(x => x.IndexInData == 1);
                if (diClass != null && diCmd != null)
                {
                    // The loop does not stop at a match, so if several classes in the view share
                    // the key, the text from the last one wins.
                    foreach (var item in cvs.View)
                    {
                        if (item is CommandClass)
                        {
                            var cmdClass = (CommandClass)item;
                            if (cmdClass.KeyId == diClass.OffsetInData)
                            {
                                if (cmdClass.Command != null)
                                {
                                    var cmd = cmdClass.Command.FirstOrDefault(x => x.KeyId == diCmd.OffsetInData);
                                    if (cmd != null)
                                    {
                                        result = cmd.Text;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Null is returned when either index entry is missing or no class and command in the
            // view match.
            return result;
        }

        private bool FilterIt(object item, ZWave.Xml.FrameHeader.DataIndex[] indexes)
        {
            bool result = false;
            return result;
        }


        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = new List<ZWave.Xml.FrameHeader.DataIndex>();
            if (value is string && parameter is System.Windows.Data.CollectionViewSource)
            {
                var textValue = (string)value;
                // Empty text skips the search and returns an empty index array, not DoNothing.
                if (textValue != string.Empty)
                {
                    var cvs = (System.Windows.Data.CollectionViewSource)parameter;
                    foreach (var item in cvs.View)
                    {
                        if (item is CommandClass)
                        {
                            var cmdClass = (CommandClass)item;
                            if (cmdClass.Command != null)
                            {
                                // The match is a case-insensitive substring test, so typing "set"
                                // finds a command whose Text contains "Set" or "SET".
                                var cmd = cmdClass.Command.FirstOrDefault(x => x.Text.IndexOf(textValue, StringComparison.OrdinalIgnoreCase) >= 0);
                                if (cmd != null)
                                {
                                    result.Add(new ZWave.Xml.FrameHeader.DataIndex() { IndexInData = 0, MaskInData = 0xFF, OffsetInData = cmdClass.KeyId });
                                    result.Add(new ZWave.Xml.FrameHeader.DataIndex() { IndexInData = 1, MaskInData = 0xFF, OffsetInData = cmd.KeyId });
                                    // The break keeps only the first class in view order with a
                                    // matching command, so the result holds either zero or two
                                    // entries.
                                    break;
                                }
                            }
                        }
                    }
                }
                return result.ToArray();
            }
            // DoNothing tells the binding to leave its source value unchanged.
            return System.Windows.Data.Binding.DoNothing;
        }
    }
}
