/*
 * Holds user interface settings: the window's size and maximized flag, column width and
 * visibility, the last used serial port, two grid status objects and filter settings. Each setting
 * starts from its field initializer. Each setter stores the new value and then raises
 * PropertyChanged with the property's name, so bound views refresh. It raises the event even when
 * the value is unchanged.
 */
namespace ZWaveZniffer.Models {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;

    using ZWave.ZnifferApplication.Data;

    public class UIStatusObject : INotifyPropertyChanged {

        public bool IsMaximized {
            get {
                return mIsMaximized;
            }
            set {
                mIsMaximized = value;
                // The string passed must match the property name exactly, or listeners bound to
                // IsMaximized never see the change.
                this.RaisePropertyChanged("IsMaximized");
            }
        }
        public int Width {
            get {
                return mWidth;
            }
            set {
                mWidth = value;
                this.RaisePropertyChanged("Width");
            }
        }
        public int Height {
            get {
                return mHeight;
            }
            set {
                mHeight = value;
                this.RaisePropertyChanged("Height");
            }
        }
        public int ColumnWidth {
            get {
                return mColumnWidth;
            }
            set {
                mColumnWidth = value;
                this.RaisePropertyChanged("ColumnWidth");
            }
        }
        public bool IsColumnVisible {
            get {
                return mIsColumnVisible;
            }
            set {
                mIsColumnVisible = value;
                this.RaisePropertyChanged("IsColumnVisible");
            }
        }
        public string LastUsedSerialPort {
            get {
                return mLastUsedSerialPort;
            }
            set {
                mLastUsedSerialPort = value;
                this.RaisePropertyChanged("LastUsedSerialPort");
            }
        }
        /// <summary>
        /// Only replacing the whole object raises a notification; changes made inside the current
        /// GridStatusObject do not go through this setter.
        /// </summary>
        public GridStatusObject MainGridStatusObject {
            get {
                return mMainGridStatusObject;
            }
            set {
                mMainGridStatusObject = value;
                this.RaisePropertyChanged("MainGridStatusObject");
            }
        }
        public GridStatusObject WatchGridStatusObject {
            get {
                return mWatchGridStatusObject;
            }
            set {
                mWatchGridStatusObject = value;
                this.RaisePropertyChanged("WatchGridStatusObject");
            }
        }
        public bool IsFiltered {
            get {
                return mIsFiltered;
            }
            set {
                mIsFiltered = value;
                this.RaisePropertyChanged("IsFiltered");
            }
        }
        public FilterObject FilterObject {
            get {
                return mFilterObject;
            }
            set {
                mFilterObject = value;
                this.RaisePropertyChanged("FilterObject");
            }
        }
        #region Implementation of INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate to a local first means a subscriber removing itself between the
            // null check and the call cannot leave a null to invoke.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// The defaults give a maximized window that restores to 900 by 700, with a visible column
        /// 100 wide.
        /// </summary>
        private bool mIsMaximized = true;
        private int mWidth = 900;
        private int mHeight = 700;
        private int mColumnWidth = 100;
        private bool mIsColumnVisible = true;
        /// <summary>
        /// "COM1" is used until a stored setting or the setter supplies another port name.
        /// </summary>
        private string mLastUsedSerialPort = "COM1";
        /// <summary>
        /// Each instance creates its own grid status objects, so two UIStatusObject instances never
        /// share one by default.
        /// </summary>
        private GridStatusObject mMainGridStatusObject = new GridStatusObject();
        private GridStatusObject mWatchGridStatusObject = new GridStatusObject();
        private bool mIsFiltered = true;
        /// <summary>
        /// The default filter is built by passing null to the FilterObject constructor, and
        /// filtering starts switched on.
        /// </summary>
        private FilterObject mFilterObject = new FilterObject(null);
    }
}
