/*
 * Gives the same virtual integer list the non-generic IList surface. Integer arguments are
 * forwarded to the typed members, and any other type is rejected with ArgumentException. SyncRoot
 * hands out the shared locker object from the other half of the class.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ZWaveZniffer
{
    public partial class VoidCollection: IList
    {
        /// <summary>
        /// Returns the added value's row index, which is value - Offset.
        /// </summary>
        public int Add(object value)
        {
            // Only a boxed int passes, so a long or short holding the same number is rejected.
            if (value is int)
            {
                this.Add((int)value);
                // Returns value - Offset; with Offset 10, adding 14 returns 4.
                return this.IndexOf((int)value);
            }
            else
            {                
                throw new System.ArgumentException("not supported data type");
            }
        }

        public bool Contains(object value)
        {
            if (value is int)
            {
                return this.Contains((int)value);                
            }
            else
            {
                throw new System.ArgumentException("not supported data type");
            }           
        }

        public int IndexOf(object value)
        {
            if (value is int)
            {
                return this.IndexOf((int)value);
            }
            else
            {                
                throw new System.ArgumentException("not supported data type");
            }           
        }

        public void Insert(int index, object value)
        {
            throw new System.NotImplementedException();
        }

        public bool IsFixedSize
        {
            // Reported as not fixed because Add can change Count.
            get { return false; }
        }

        public void Remove(object value)
        {
            throw new System.NotImplementedException();
        }

        object IList.this[int index]
        {
            get
            {
                // Boxes the computed index + Offset.
                return this[index];
            }
            set
            {
                // Unboxing throws for non-int values, including null; an int is then discarded by
                // the typed setter.
                this[index] = (int)value;
            }
        }

        public void CopyTo(Array array, int index)
        {
            throw new NotImplementedException();
        }

        public bool IsSynchronized
        {
            get { throw new NotImplementedException(); }
        }

        public object SyncRoot
        {
            // The same public locker field, so external code can lock on it too.
            get { return this.locker; }
            
        }
    }
}
