/*
 * Holds the state of a message box model: text, a title, a button set stored as a byte,
 * visibility, a confirmation flag and an untyped item. Each setter stores its value and raises
 * PropertyChanged under its own name. IsVisible and IsOk also raise a notification named Height.
 */
using System.ComponentModel;
using ZWaveZniffer.Enums;

namespace ZWaveZniffer.Models
{
    public class MessageBoxModelObject : INotifyPropertyChanged
    {
        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        private string mText;
        private string mTitle;
        /// <summary>
        /// Starts as the MessageBoxButtons.OKCancel constant. Any byte can be assigned later, with
        /// no check that it matches a defined constant.
        /// </summary>
        private byte mButtons = MessageBoxButtons.OKCancel;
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
        public byte Buttons
        {
            get { return mButtons; }
            set
            {
                mButtons = value;
                RaisePropertyChanged("Buttons");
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
        /// A plain flag: setting it does not change IsVisible, so callers must set each one
        /// themselves.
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

        protected void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }

}
