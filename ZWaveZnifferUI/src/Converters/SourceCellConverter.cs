/*
 * Builds the source-column text for the frame at a row index. Node ids are zero-padded to three
 * digits. A routed frame with a nonzero SrcHop shows "hop(source)"; for example, SrcHop 3 and
 * Source 7 give "003(007)". Any other frame shows only the source, so Source 7 gives "007".
 */
namespace ZWaveZnifferUI.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    using ZWave.ZnifferApplication.Data;

    public class SourceCellConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            string dataString = null;

            // Expected order: row index, then collection; anything else yields null.
            if (values != null && values.Length == 2 && values[0] is int && values[1] is DataItemsCollection)
            {
                int currentIndex = (int)values[0];

                DataItemsCollection collection = (DataItemsCollection)values[1];
                DataItem item = collection.GetItem(currentIndex);

                if (item.IsNotEmpty)
                {
                    // A SrcHop of 0 means no hop is shown, even on a routed frame.
                    if (item.RoutesCount > 0 && item.SrcHop != 0)
                    {
                        dataString = string.Format("{0}({1})", item.SrcHop.ToString("000"), item.Source.ToString("000"));
                    }
                    else
                    {
                        dataString = item.Source.ToString("000");
                    }
                }
            }

            return dataString;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }

        #endregion
    }
}
