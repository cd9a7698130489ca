/*
 * Holds the fields of a small input model: text, a title, an integer target value, visibility and
 * confirmation flags, and an untyped item. Every setter stores its value and raises
 * PropertyChanged under the property's own name. IsVisible and IsOk also raise a notification
 * named Height.
 */
using System.ComponentModel;

namespace ZWaveZniffer.Models
{
    public class GoToLineModelObject : INotifyPropertyChanged
    {
        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        private string mText;
        private string mTitle;
        /// <summary>
        /// A plain int with no bounds check, so any value, including a negative one, is stored and
        /// announced.
        /// </summary>
        private int mGoToValue;
        private bool mIsVisible;
        private bool mIsOk;
        /// <summary>
        /// Untyped payload; callers must cast it back to whatever type they stored.
        /// </summary>
        private object mItem;

        public string Text
        {
            get { return mText; }
            set
            {
                mText = value;
                RaisePropertyChanged("Text");
            }
        }

        public string Title
        {
            get { return mTitle; }
            set
            {
                mTitle = value;
                RaisePropertyChanged("Title");
            }
        }

        public int GoToValue
        {
            get { return mGoToValue; }
            set
            {
                mGoToValue = value;
                RaisePropertyChanged("GoToValue");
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

        public bool IsOk
        {
            get { return mIsOk; }
            set
            {
                mIsOk = value;
                RaisePropertyChanged("IsOk");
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

        /// <summary>
        /// Reads the event into a local before invoking it, so an unsubscribe on another thread
        /// cannot null it between the check and the call.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }

}
