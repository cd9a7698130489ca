/*
 * Holds the state of a save-file dialog for data binding: title, text, file name, file type
 * filter, the chosen save mode, an OK flag and an arbitrary Item object. Every setter assigns its
 * backing field before raising PropertyChanged, so handlers of the event already read the new
 * value. Nothing here opens a dialog or writes a file.
 */
using System.ComponentModel;

namespace ZWaveZniffer.Models
{
    public class SaveFileDialogModelObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Which frames to save: All, Selected or Filtered; a new instance starts as All, because
        /// All is the enum's default value.
        /// </summary>
        public enum SaveMode
        {
            All,
            Selected,
            Filtered
        }
        public SaveMode Mode { get { return mMode; } set { mMode = value; RaisePropertyChanged("Mode"); } }
        SaveMode mMode;
        public string Text { get { return mText; } set { mText = value; RaisePropertyChanged("Text"); } }
        string mText;
        public string Title { get { return mTitle; } set { mTitle = value; RaisePropertyChanged("Title"); } }
        string mTitle;
        public string FileName { get { return mFileName; } set { mFileName = value; RaisePropertyChanged("FileName"); } }
        string mFileName;
        public string Filter { get { return mFilter; } set { mFilter = value; RaisePropertyChanged("Filter"); } }
        string mFilter;
        public bool IsVisible { get { return mIsVisible; } set { mIsVisible = value; RaisePropertyChanged("IsVisible"); RaisePropertyChanged("Height"); } }
        bool mIsVisible;
        /// <summary>
        /// Like IsVisible, this setter also raises a Height notification.
        /// </summary>
        public bool IsOk { get { return mIsOk; } set { mIsOk = value; RaisePropertyChanged("IsOk"); RaisePropertyChanged("Height"); } }
        bool mIsOk;
        public object Item { get { return mItem; } set { mItem = value; RaisePropertyChanged("Item"); } }
        object mItem;
        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion //INotifyPropertyChanged implementation
    }
}
