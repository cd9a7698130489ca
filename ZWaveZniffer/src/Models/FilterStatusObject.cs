/*
 * Pairs a frame collection with a FilterObject built over it and exposes filter state to listeners
 * through PropertyChanged: whether filtering is on, how many frames pass, and a name. The
 * constructor wires both from one collection. The header filter and command class lists are plain
 * auto-properties that raise no notification when they are replaced.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ZWave.Xml;
using ZWave.Xml.Application;
using ZWave.Xml.FrameHeader;
using ZWave.ZnifferApplication.Data;

namespace ZWaveZniffer.Models
{
    public class FilterStatusObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Passes the same collection to the new FilterObject that InnerZnifferFrames exposes, so
        /// both refer to one set of frames.
        /// </summary>
        public FilterStatusObject(DataItemsCollection innerZnifferFrames)
        {
            InnerZnifferFrames = innerZnifferFrames;
            FilterObject = new FilterObject(innerZnifferFrames);

        }

        public IList<HeaderFilter> HeaderFilters { get; set; }
        /// <summary>
        /// Set only by the constructor; working with a different collection means creating a new
        /// FilterStatusObject.
        /// </summary>
        public DataItemsCollection InnerZnifferFrames { get; private set; }
        public IList<CommandClass> CommandClasses { get; set; }

        private FilterObject mFilterObject;



        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The setter replaces the object built in the constructor and notifies listeners, but
        /// InnerZnifferFrames is left unchanged.
        /// </summary>
        public FilterObject FilterObject
        {
            get { return mFilterObject; }
            set
            {
                mFilterObject = value;
                RaisePropertyChanged("FilterObject");
            }
        }

        private bool mIsFiltered;
        public bool IsFiltered
        {
            get { return mIsFiltered; }
            set
            {
                mIsFiltered = value;
                RaisePropertyChanged("IsFiltered");
            }
        }

        private int mFilteredCount;
        public int FilteredCount
        {
            get { return mFilteredCount; }
            set
            {
                mFilteredCount = value;
                RaisePropertyChanged("FilteredCount");
            }
        }

        private string mName;
        public string Name
        {
            get { return mName; }
            set
            {
                mName = value;
                RaisePropertyChanged("Name");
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
