/*
 * Used by bindings only to display bytes, since ConvertBack throws. Bits are numbered from 1
 * across the whole array, least significant bit first within each byte.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Data;

namespace ZWaveZnifferUI.Converters
{
    /// <summary>
    /// Shows byte data from a List&lt;byte&gt;, a byte array or a LINQ to SQL Binary as the
    /// comma-separated numbers of its set bits.
    /// </summary>
    public class BitMaskConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            byte[] data = null;
            if (value is List<byte>)
            {
                data = ((List<byte>)value).ToArray();
            }
            else if (value is byte[])
            {
                data = (byte[])value;
            }
            else if (value is System.Data.Linq.Binary)
            {
                data = ((System.Data.Linq.Binary)value).ToArray();
            }
            // Empty input gives "[Empty]", and any other type or null gives "NULL". Only non-empty
            // data reaches the bit listing.
            if (data != null && data.Length > 0)
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    // Despite its name, the flag is true while nothing has been written yet, which
                    // suppresses the separator before the first number.
                    bool comma = true;
                    for (int i = 0; i < data.Length; i++)
                    {
                        byte b = data[i];
                        byte mask = 1;
                        for (byte n = 0; n < 8; n++)
                        {
                            // Example: data {0x05, 0x80} sets bits 0 and 2 of byte 0, giving 1 and
                            // 3, and bit 7 of byte 1, giving 8 + 7 + 1 = 16, so the text is "1, 3,
                            // 16".
                            if ((b >> n & mask) > 0)
                            {
                                if (!comma)
                                {
                                    sb.Append(", ");
                                }
                                sb.Append((i * 8 + n + 1).ToString());
                                comma = false;
                            }
                        }
                    }
                    // Non-empty data with no set bits, such as {0x00}, returns an empty string
                    // rather than "[Empty]".
                    return sb.ToString();
                }
                catch (Exception e)
                {
                    // Any exception is passed to the debug diagnostic helper and shown as an empty
                    // string.
                    Utils.Tools._writeDebugDiagnosticExceptionMessage(e.Message);
                    return "";
                }
            }
            if (data != null && data.Length == 0) return "[Empty]";
            return "NULL";
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any binding that uses this converter must be one-way.
            throw new NotSupportedException();
        }
    }
}
