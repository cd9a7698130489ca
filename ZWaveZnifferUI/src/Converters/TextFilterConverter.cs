/*
 * Shows a list of filter strings as a single "; "-separated text and parses edited text back into
 * a list of trimmed, non-empty entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Data;
using Utils;

namespace ZWaveZnifferUI.Converters
{
    public class TextFilterConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            List<string> texts = null;
            if (value is List<string>)
            {
                texts = (List<string>)value;
            }
            // A null, empty or non-list value gives an empty string, while ["a", "b"] gives "a;
            // b".
            if (texts != null && texts.Count > 0)
            {
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

                bool first = true;
                foreach (string text in texts)
                {
                    if (first)
                    {
                        first = false;
                    }
                    else
                    {
                        stringBuilder.Append("; ");
                    }
                    stringBuilder.Append(text);
                }

                return stringBuilder.ToString();
            }

            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            List<string> texts = null;
            try
            {

                // Null, empty or non-string input returns null rather than an empty list.
                if (value is string && !String.IsNullOrEmpty((string)value))
                {

                    // Create new list based on the input string
                    string[] texts1 = ((string)value).Split(';');
                    if (texts1 != null)
                    {
                        texts = new List<string>();
                        foreach (string text in texts1)
                        {
                            // Pieces are trimmed and blanks are dropped, so "a; ;b " gives ["a",
                            // "b"]. An entry that itself contains ';' comes back split into
                            // several entries.
                            string newText = text.Trim();
                            if (!String.IsNullOrEmpty(newText))
                            {
                                texts.Add(newText);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
               // Failures are logged, and the list built so far, or null, is returned.
               Tools._writeDebugDiagnosticExceptionMessage(ex.Message);
            }

            return texts;
        }
    }
}
