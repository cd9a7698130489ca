/*
 * Holds the state of a file-open model: text, a title, a file name, a filter string, visibility, a
 * confirmation flag and an untyped item. Each setter stores its value and raises PropertyChanged
 * under the property's own name. IsVisible and IsOk also raise Height, so listeners keyed on that
 * name are told to refresh.
 */
using System.ComponentModel;

namespace ZWaveZniffer.Models
{
    public class OpenFileDialogModelObject : INotifyPropertyChanged
    {
        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        private string mText;
        private string mTitle;
        /// <summary>
        /// Starts null; nothing in this class sets a file name until a caller assigns one.
        /// </summary>
        private string mFileName;
        /// <summary>
        /// Stored exactly as given; the format of the filter string is neither checked nor parsed
        /// here.
        /// </summary>
        private string mFilter;
        private bool mIsVisible;
        private bool mIsOk;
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

        public string FileName
        {
            get { return mFileName; }
            set
            {
                mFileName = value;
                RaisePropertyChanged("FileName");
            }
        }

        public string Filter
        {
            get { return mFilter; }
            set
            {
                mFilter = value;
                RaisePropertyChanged("Filter");
            }
        }

        /// <summary>
        /// Showing or hiding does not reset FileName or IsOk, so values from an earlier use remain
        /// until they are overwritten.
        /// </summary>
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
        /// Copies the event to a local first, so a handler removed concurrently cannot turn it null
        /// between the check and the call.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
