namespace ZWaveZnifferUI.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    using Utils;

    using ZWave.ZnifferApplication.Data;

    /// <summary>
    /// Multi-binding converter for the cells that show one field of the frame: values are the row index
    /// and the frame collection, the parameter names the field (CreatedAt, Speed or HomeId).
    /// </summary>
    public class DataItemCellConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            string dataString = null;

            if (values != null && values.Length == 2 && values[0] is int && values[1] is DataItemsCollection)
            {
                DataItem item = ((DataItemsCollection)values[1]).GetItem((int)values[0]);

                if (item.IsNotEmpty)
                {
                    switch (parameter as string)
                    {
                        case "CreatedAt":
                            dataString = item.CreatedAt.ToString("yyyy-MM-dd HH:mm:ss.fff");
                            break;
                        case "Speed":
                            // The same texts the speed filter reads back.
                            dataString = item.Speed == 0 ? "9.6" : item.Speed == 1 ? "40" : "100";
                            break;
                        case "HomeId":
                            dataString = item.HomeId != null ? Tools.GetHex(item.HomeId, " ", false) : null;
                            break;
                    }
                }
            }

            // Null is returned for an empty item or for values that do not match the expected shape.
            return dataString;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }

        #endregion
    }
}
