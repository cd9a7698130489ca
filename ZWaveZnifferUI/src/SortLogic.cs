/*
 * Orders grid rows for a sortable column. The constructor picks a comparison from the column's
 * SortMemberPath and bakes in the sort direction. IComparer.Compare then resolves each row to a
 * DataItem and applies that comparison. Rows may be DataItems or int row indexes looked up in the
 * shared DataItemsCollection. Columns other than line number, speed, source, destination and home
 * id get no comparison.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Controls;
using ZWave.ZnifferApplication.Data;

namespace ZWaveZnifferUI
{
    public class SortLogic : IComparer
    {
        /// <summary>
        /// Compares two frames and returns a negative, zero or positive result, with the direction
        /// already applied.
        /// </summary>
        public delegate int SortDelegate(DataItem arg1, DataItem arg2);

        /// <summary>
        /// Stays null when the column's sort path is not one of the cases below.
        /// </summary>
        public SortDelegate _compare;

        /// <summary>
        /// Resolves rows that are line numbers to their frames.
        /// </summary>
        private DataItemsCollection mItems;

        public SortLogic(ListSortDirection direction, DataGridColumn column, DataItemsCollection items)
        {
            mItems = items;
            // Multiplying each result by -1 reverses the order for descending sorts.
            int dir = direction == ListSortDirection.Ascending ? 1 : -1;
            switch (column.SortMemberPath)
            {
                case "LineNo":
                    _compare = (x, y) => x.LineNo.CompareTo(y.LineNo) * dir;
                    break;
                // The column's path names Content.Speed, but the comparison reads Speed directly
                // on the item.
                case "Content.Speed":
                    _compare = (x, y) => x.Speed.CompareTo(y.Speed) * dir;
                    break;
                case "Source":
                    _compare = (x, y) => x.Source.CompareTo(y.Source) * dir;
                    break;
                case "Destination":
                    _compare = (x, y) => SortDestination(x, y) * dir;
                    break;
                case "HomeId":
                    _compare = (x, y) => SortHomeId(x, y) * dir;
                    break;
            }
        }

        int IComparer.Compare(object X, object Y)
        {
            // With no comparison chosen, every pair returns -1.
            return _compare != null ? _compare(GetItem(X), GetItem(Y)) : -1;
        }

        private DataItem GetItem(object row)
        {
            // An int is a row index resolved through mItems; any other row is cast to DataItem.
            return row is int ? mItems.GetItem((int)row) : (DataItem)row;
        }

        #region sort algorithm

        /// <summary>
        /// A missing destination sorts after a present one, and a single destination sorts before
        /// multiple ones; two multi-destination items rank equal.
        /// </summary>
        public int SortDestination(DataItem x, DataItem y)
        {
            int result = 0;

            if (x.Destination == null && y.Destination != null)
            {
                result = 1;
            }
            else if (x.Destination != null && y.Destination == null)
            {
                result = -1;
            }
            else if (x.Destination != null && y.Destination != null)
            {
                if (x.Destination.Length == 1 && y.Destination.Length == 1)
                {
                    // Single destinations compare by node id, e.g. 3 before 7.
                    result = x.Destination[0].CompareTo(y.Destination[0]);
                }
                else if (x.Destination.Length == 1)
                {
                    result = -1;
                }
                else if (y.Destination.Length == 1)
                {
                    result = 1;
                }
            }

            return result;
        }

        public int SortHomeId(DataItem x, DataItem y)
        {
            // A missing home id sorts after a present one; pairs that aren't both 4 bytes long
            // rank equal.
            int result = 0;

            if (x.HomeId == null && y.HomeId != null)
            {
                result = 1;
            }
            else if (x.HomeId != null && y.HomeId == null)
            {
                result = -1;
            }
            else if (x.HomeId != null && x.HomeId.Length == 4 && y.HomeId != null && y.HomeId.Length == 4)
            {
                // The 4 bytes are read as a uint in the machine's byte order. Example on a
                // little-endian machine: {1,0,0,0} is 1 and {0,1,0,0} is 256, so the first sorts
                // earlier.
                result = BitConverter.ToUInt32(x.HomeId, 0).CompareTo(BitConverter.ToUInt32(y.HomeId, 0));
            }

            return result;
        }

        #endregion
    }
}
