/*
 * Models a collapsible panel with a name, an attached item and a height that drops to zero unless
 * the panel is both visible and expanded. Because Height depends on IsVisible and IsExpanded,
 * their setters also raise a Height notification so listeners read it again.
 */
using System.ComponentModel;

namespace ZWaveZniffer.Models
{
    public class FrameInfoModelObject : INotifyPropertyChanged
    {
        private string mName;
        private bool mIsVisible;
        private bool mIsExpanded;
        /// <summary>
        /// Stored height, 200 by default; the Height getter returns it only while the panel is
        /// visible and expanded.
        /// </summary>
        private int mHeight = 200;
        private object mItem;

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name
        {
            get { return mName; }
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

        /// <summary>
        /// Example: IsVisible true with IsExpanded false gives 0, and setting both true returns the
        /// stored value, 200 unless changed. The setter stores a value even while collapsed, and
        /// that value appears once both flags are true.
        /// </summary>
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
            set
            {
                mHeight = value;
                RaisePropertyChanged("Height");
            }
        }

        public object Item
        {
            get { return mItem; }
            set
            {
                mItem = value;
                RaisePropertyChanged("Item");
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
