/*
 * Holds a list of integer/bool pairs and can refill it from another instance as exactly 20 fresh
 * pairs, filling any gap with (0, true).
 */
using System.Collections.Generic;
using System.ComponentModel;
using Utils;

namespace ZWaveZniffer.Models
{
    public class GridStatusObject : INotifyPropertyChanged
    {
        private List<Pair<int, bool>> mItems;

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        public List<Pair<int, bool>> Items
        {
            get { return mItems; }
            set
            {
                mItems = value;
                RaisePropertyChanged("Items");
            }
        }

        /// <summary>
        /// If src or its list is null, Items is only created when missing and is otherwise left as
        /// it was. Otherwise Items is cleared and rebuilt in place with 20 new Pair objects, so
        /// later edits to src's pairs do not reach this list. Example: src with 3 pairs gives those
        /// 3 copies followed by 17 defaults, and src with 25 gives only its first 20. Clear and Add
        /// raise no PropertyChanged because Items itself is not replaced.
        /// </summary>
        public void FillFrom(GridStatusObject src)
        {
            if (Items == null)
            {
                Items = new List<Pair<int, bool>>();
            }

            if (src != null && src.Items != null)
            {
                Items.Clear();
                for (int i = 0; i < 20; i++)
                {
                    if (src.Items.Count > i)
                    {
                        if (src.Items[i] != null)
                        {
                            Items.Add(new Pair<int, bool> { First = src.Items[i].First, Second = src.Items[i].Second });
                        }
                        else
                        {
                            Items.Add(new Pair<int, bool>{First = 0, Second = true});
                        }
                    }
                    else
                    {
                        Items.Add(new Pair<int, bool>{First = 0, Second = true});
                    }
                }
            }

        }
        protected void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }

}
