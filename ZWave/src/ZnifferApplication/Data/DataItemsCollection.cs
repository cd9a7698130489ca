using System.Collections.Generic;

namespace ZWave.ZnifferApplication.Data
{
    /// <summary>
    /// The frame store: frames in arrival order, found by their 1-based line number.
    /// </summary>
    public class DataItemsCollection
    {
        private readonly List<DataItem> mItems = new List<DataItem>();

        public int Count
        {
            get { lock (mItems) return mItems.Count; }
        }

        public void Add(DataItem item)
        {
            lock (mItems)
                mItems.Add(item);
        }

        public void Clear()
        {
            lock (mItems)
                mItems.Clear();
        }

        /// <summary>
        /// The frame with that line number; DataItem.Empty when there is none.
        /// </summary>
        public DataItem GetItem(int lineNo)
        {
            lock (mItems)
                return lineNo >= 1 && lineNo <= mItems.Count ? mItems[lineNo - 1] : DataItem.Empty;
        }
    }
}
