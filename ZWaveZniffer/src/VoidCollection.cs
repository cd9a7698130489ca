/*
 * Presents a virtual list of consecutive integers starting at Offset, holding only the offset and
 * a count rather than any elements. The element at index i is i + Offset. Add does not append: it
 * sets Count so the sequence ends at the added value. Changing Offset first clears the count.
 * Enumeration yields Offset through Offset + Count - 1. For example, with Offset 10, Add(14) gives
 * Count 5 and the items 10 to 14. Add, Clear and the Offset setter raise CollectionChanged, so a
 * bound view can refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel.Design;
using System.Linq;

namespace ZWaveZniffer
{
    public partial class VoidCollection : IList<int>, IList, INotifyCollectionChanged
    {
        /// <summary>
        /// Writing this field directly skips the Clear and Reset notification that the Offset
        /// setter performs.
        /// </summary>
        public int mOffset;
        private int mCount;
        public Object locker = new Object();

        public VoidCollection()
        {
        }

        /// <summary>
        /// Offset of garbage at collection beginning.
        /// After change of this property all garbage will be cleared.
        /// </summary>
        public int Offset
        {
            get
            {
                return mOffset;
            }
            set
            {
                // Clearing before assigning means listeners get a Reset and Count is 0 before the
                // new offset takes effect.
                Clear();
                mOffset = value;
            }
        }

        #region IList<int> Members

        public int IndexOf(int item)
        {
            // With Offset 10, IndexOf(13) gives 3 and IndexOf(7) gives -1; values at or above
            // Offset + Count still get an index.
            int val = item - mOffset;            
            if(val < 0) val = -1;
            return val;
        }

        public void Insert(int index, int item)
        {
            throw new NotImplementedException();
        }

        public void RemoveAt(int index)
        {
            throw new NotImplementedException();
        }

        public int this[int index]
        {
            get
            {
                // No bounds check here, so any index maps to index + Offset.
                return index + mOffset;
            }
            // Assignments are discarded because each value is derived from its index.
            set
            {
            }
        }

        #endregion

        #region ICollection<int> Members

        public void Add(int item)
        {
            // Count is reset from the item, not incremented. With Offset 10, Add(14) gives 5, and
            // a later Add(12) gives 3.
            mCount = item - mOffset + 1;
            if (CollectionChanged != null)
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item));
        }

        public void Clear()
        {
            mCount = 0;
            if (CollectionChanged != null)
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            
        }

        public bool Contains(int item)
        {
            // True for Offset <= item < Offset + Count; with Offset 10 and Count 5, that is 10 to
            // 14.
            return ((item > mOffset - 1) && (item < (mCount + mOffset)));
        }

        public void CopyTo(int[] array, int arrayIndex)
        {
            throw new NotImplementedException();
        }

        public int Count
        {
            get
            {
                return mCount;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return true;
            }
        }

        public bool Remove(int item)
        {
            throw new NotImplementedException();
        }

        public IEnumerator<int> GetEnumerator()
        {
            // Count and Offset are copied at creation, so a later Add does not change an
            // enumeration already under way.
            return new Enumerator(this.Count, this.Offset);
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return new Enumerator(this.Count, this.Offset);
        }

        #endregion

        [Serializable]
        public struct Enumerator: IEnumerator<int>
        {
            private int mCurrent;
            private int mOffset;
            private int mCount;

            public Enumerator(int count, int offset)
            {
                mCount = count;
                mOffset = offset;
                // Starts one below Offset so that the first MoveNext lands on Offset itself.
                mCurrent = offset - 1;
            }


            #region IEnumerator<int> Members

            public int Current
            {
                get
                {
                    return mCurrent;
                }
            }

            public bool MoveNext()
            {
                mCurrent = mCurrent + 1;
                // With count 3 and offset 10, this yields 10, 11, 12, then returns false at 13.
                return (mCurrent < (mCount + mOffset));
            }

            public void Reset()
            {
                mCurrent = mOffset - 1;
            }

            public void Dispose()
            {

            }
            #endregion

            #region IEnumerator Members

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    return mCurrent;
                }
            }
            #endregion
        }

        #region INotifyCollectionChanged Members

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        #endregion
    }
}
