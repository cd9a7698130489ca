/*
 * Models a collapsible container with a name and a collection of untyped items. Height is derived:
 * it returns the stored value, 200 by default, only while IsVisible and IsExpanded are both true,
 * and 0 otherwise. For that reason both flag setters also raise a Height notification.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace ZWaveZniffer.Models
{
    public class TabbedModelObject : INotifyPropertyChanged
    {
        private string mName;
        private bool mIsVisible;
        private bool mIsExpanded;
        private int mHeight = 200;

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name
        {
            get
            {
                return mName;
            }
            set
            {
                mName = value;
                RaisePropertyChanged("Name");
            }
        }

        public bool IsVisible
        {
            get { return mIsVisible; }
            set
            {
                mIsVisible = value;
                RaisePropertyChanged("IsVisible");
                RaisePropertyChanged("Height");
            }
        }

        public bool IsExpanded
        {
            get { return mIsExpanded; }
            set
            {
                mIsExpanded = value;
                RaisePropertyChanged("IsExpanded");
                RaisePropertyChanged("Height");
            }
        }

        public int Height
        {
            get
            {
                if (IsVisible && IsExpanded)
                {
                    return mHeight;
                }
                return 0;
            }
            // Stores the height even while collapsed; the getter reports it only once both flags
            // are true.
            set
            {
                mHeight = value;
                RaisePropertyChanged("Height");
            }
        }

        /// <summary>
        /// Created up front, so Items is never null unless a caller assigns null. Adding or
        /// removing items raises the collection's own CollectionChanged event, while replacing the
        /// whole collection raises PropertyChanged for Items.
        /// </summary>
        private ObservableCollection<object> mItems = new ObservableCollection<object>();
        public ObservableCollection<object> Items
        {
            get { return mItems; }
            set
            {
                mItems = value;
                RaisePropertyChanged("Items");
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
