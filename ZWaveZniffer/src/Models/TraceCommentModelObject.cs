/*
 * Holds the state of a comment entry model: text, a title, visibility, a confirmation flag and an
 * untyped item, each announced through PropertyChanged when set. IsVisible and IsOk also announce
 * Height.
 */
using System.ComponentModel;

namespace ZWaveZniffer.Models
{
    public class TraceCommentModelObject : INotifyPropertyChanged
    {
        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        private string mText;
        private string mTitle;
        private bool mIsVisible;
        private bool mIsOk;
        private object mItem;

        /// <summary>
        /// Stored as given, including null; no trimming or length limit is applied here.
        /// </summary>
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

        /// <summary>
        /// Setting IsOk does not hide the model; IsVisible has to be changed separately.
        /// </summary>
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
        /// Copies the event to a local before invoking it, so a handler removed on another thread
        /// between the check and the call cannot cause a NullReferenceException.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

    }
}
