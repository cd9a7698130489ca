/*
 * Wraps a private List<T> and implements IList<T> by forwarding each member straight to it, so
 * indexing, searching, copying and enumeration behave as they do on List<T>, including its
 * exceptions for out-of-range indexes.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZWaveZniffer
{
    public class ListEx<T> : IList<T>
    {
        /// <summary>
        /// Created once in the constructor and never reassigned, so every forwarded call reaches a
        /// non-null list.
        /// </summary>
        private List<T> mInnerList;

        public ListEx()
        {
            mInnerList = new List<T>();
        }
        #region Implementation of IList<T>

        public int IndexOf(T item)
        {
            return mInnerList.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            mInnerList.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            mInnerList.RemoveAt(index);
        }

        public T this[int index]
        {
            get { return mInnerList[index]; }
            set { mInnerList[index] = value; }
        }

        public void Add(T item)
        {
            mInnerList.Add(item);
        }

        public void Clear()
        {
            mInnerList.Clear();
        }

        public bool Contains(T item)
        {
            return mInnerList.Contains(item);
        }

        /// <summary>
        /// Copies all items into the array starting at arrayIndex; List&lt;T&gt; throws if the
        /// array has too little room from that index onward.
        /// </summary>
        public void CopyTo(T[] array, int arrayIndex)
        {
            mInnerList.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return mInnerList.Count; }
        }

        public bool IsReadOnly
        {
            get { return true; }
        }

        public bool Remove(T item)
        {
            return mInnerList.Remove(item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return mInnerList.GetEnumerator();
        }

        /// <summary>
        /// The non-generic enumerator comes from the same inner list, so both forms yield the same
        /// items in the same order.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return mInnerList.GetEnumerator();
        }

        #endregion
    }
}
