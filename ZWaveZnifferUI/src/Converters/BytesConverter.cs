/*
 * Shows byte data (a List<byte>, a byte[] or a LINQ to SQL Binary) as hex text with bytes
 * separated by spaces, using Tools.GetHex. It parses edited text back with Tools.GetBytes.
 * Unsupported types, empty data and formatting errors all display as an empty string.
 */
namespace ZWaveZnifferUI.Converters
{
    using System;
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.Globalization;
    using System.Windows.Data;

    using Utils;

    public class BytesConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            byte[] bytes = null;

            if (value is List<byte>)
            {
                bytes = ((List<byte>)value).ToArray();
            }
            else if (value is byte[])
            {
                bytes = (byte[])value;
            }
            else if (value is Binary)
            {
                bytes = ((Binary)value).ToArray();
            }

            if (bytes != null && bytes.Length > 0)
            {
                try
                {
                    return Tools.GetHex(bytes, " ", false);
                }
                catch (Exception ex)
                {
                    // The formatting error is logged and shown as blank instead of reaching the
                    // binding engine.
                    Tools._writeDebugDiagnosticExceptionMessage(ex.Message);
                    return string.Empty;
                }
            }
            else if (bytes != null && bytes.Length == 0)
            {
                return string.Empty;
            }


            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            byte[] bytes = null;

            if (value is string)
            {
                // Any non-string value converts back to null.
                bytes = Tools.GetBytes((string)value);
            }

            return bytes;
        }

        #endregion
    }
}
