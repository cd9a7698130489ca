/*
 * Holds the state of a filter dialog for data binding: text, title, visibility, an OK flag and the
 * FilterStatusObject being edited, plus the MainViewModel passed in at construction. Each setter
 * stores the value first and then raises PropertyChanged with the property's name, so a bound view
 * reads the new value.
 */
using System.ComponentModel;
using ZWaveZniffer.ViewModels;

namespace ZWaveZniffer.Models
{
    public class FilterModelObject : INotifyPropertyChanged
    {
        public FilterModelObject(MainViewModel vm)
        {
            this.VM = vm;
        }
        public MainViewModel VM { get; set; }

        public string Text { get { return mText; } set { mText = value; RaisePropertyChanged("Text"); } }
        string mText;
        public string Title { get { return mTitle; } set { mTitle = value; RaisePropertyChanged("Title"); } }
        string mTitle;
        /// <summary>
        /// Besides its own name, this setter and the IsOk setter also raise a notification named
        /// Height, so any binding on that name re-reads it whenever visibility or confirmation
        /// changes.
        /// </summary>
        public bool IsVisible { get { return mIsVisible; } set { mIsVisible = value; RaisePropertyChanged("IsVisible"); RaisePropertyChanged("Height"); } }
        bool mIsVisible;
        public bool IsOk { get { return mIsOk; } set { mIsOk = value; RaisePropertyChanged("IsOk"); RaisePropertyChanged("Height"); } }
        bool mIsOk;
        public FilterStatusObject FilterSO { get { return mFilterSO; } set { mFilterSO = value; RaisePropertyChanged("FilterSO"); } }
        FilterStatusObject mFilterSO;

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
