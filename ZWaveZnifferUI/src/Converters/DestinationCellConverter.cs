/*
 * Builds the destination-column text for the frame at a row index. Routed frames with a nonzero
 * DestHop show the hop and the first destination padded to three digits. For example, DestHop 4
 * and Destination[0]=12 give "004(012)". Otherwise all destination ids are joined with ", " by
 * Tools.GetNodeIds.
 */
namespace ZWaveZnifferUI.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    using Utils;

    using ZWave.ZnifferApplication.Data;

    public class DestinationCellConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            string dataString = null;

            if (values != null && values.Length == 2 && values[0] is int && values[1] is DataItemsCollection)
            {
                int currentIndex = (int)values[0];

                DataItemsCollection collection = (DataItemsCollection)values[1];
                DataItem item = collection.GetItem(currentIndex);

                if (item.IsNotEmpty)
                {
                    // All three checks must pass for the hop form; a DestHop of 0 falls through to
                    // the plain list.
                    if (item.RoutesCount > 0 && item.Destination != null && item.DestHop != 0)
                    {
                        dataString = string.Format("{0}({1})", item.DestHop.ToString("000"), item.Destination[0].ToString("000"));
                    }
                    else if (item.Destination != null)
                    {
                        // A null Destination matches neither branch and leaves the cell null.
                        dataString = Tools.GetNodeIds(item.Destination, ", ");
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
