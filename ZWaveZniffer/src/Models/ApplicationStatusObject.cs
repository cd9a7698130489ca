/*
 * Holds a set of application status values, such as counters, a file path, a line position, hex
 * text and selection figures, and reports changes to listeners. Each setter stores the new value
 * and then raises PropertyChanged with its own property name, even when the new value equals the
 * old one, so listeners hear about every assignment. No setter checks ranges or nulls; whatever is
 * assigned is stored and announced.
 */
using System.ComponentModel;

namespace ZWaveZniffer.Models
{
    public class ApplicationStatusObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Auto-scroll starts switched on, while the counters and the line number start at zero.
        /// </summary>
        private bool mIsAutoScroll = true;

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsAutoScroll
        {
            get { return mIsAutoScroll; }
            set
            {
                mIsAutoScroll = value;
                RaisePropertyChanged("IsAutoScroll");
            }
        }

        private int mFrameCount;
        public int FrameCount
        {
            get { return mFrameCount; }
            set
            {
                mFrameCount = value;
                RaisePropertyChanged("FrameCount");
            }
        }

        private string mFilePath = "";
        public string FilePath
        {
            get { return mFilePath; }
            set
            {
                mFilePath = value;
                RaisePropertyChanged("FilePath");
            }
        }

        private int mFramesDensity;
        public int FramesDensity
        {
            get { return mFramesDensity; }
            set
            {
                mFramesDensity = value;
                RaisePropertyChanged("FramesDensity");
            }
        }

        private int mBytesDensity;
        public int BytesDensity
        {
            get { return mBytesDensity; }
            set
            {
                mBytesDensity = value;
                RaisePropertyChanged("BytesDensity");
            }
        }

        /// <summary>
        /// Kept as a long, unlike the int counters, so line positions beyond the int range still
        /// fit.
        /// </summary>
        private long mLineNo;

        public long LineNo
        {
            get { return mLineNo; }
            set
            {
                mLineNo = value;
                RaisePropertyChanged("LineNo");
            }
        }

        private string mTextHex;
        public string TextHex
        {
            get { return mTextHex; }
            set
            {
                mTextHex = value;
                RaisePropertyChanged("TextHex");
            }
        }

        private int mSelectedCount;

        public int SelectedCount
        {
            get { return mSelectedCount; }
            set
            {
                mSelectedCount = value;
                RaisePropertyChanged("SelectedCount");
            }
        }

        private int mSelectedTimespan;
        public int SelectedTimespan
        {
            get { return mSelectedTimespan; }
            set
            {
                mSelectedTimespan = value;
                RaisePropertyChanged("SelectedTimespan");
            }
        }

        /// <summary>
        /// Copies the event to a local before testing it, so a handler removed on another thread
        /// between the null check and the call cannot cause a NullReferenceException; with no
        /// subscribers nothing happens.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }

}
