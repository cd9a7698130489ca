/*
 * View model for one trace grid of captured frames. The grid holds integer positions in
 * ZnifferFrames, while frame data is fetched from the main view model's InnerZnifferFrames when
 * the selection changes, filling hex text, line number, selected count and time span on
 * ApplicationSO and frame details on FrameInfoMO. Init builds two FilterStatusObject instances:
 * FilterSO drives column filtering and toggling, FindFilterSO drives the stepwise search in
 * FindFrame. Highlight commands store source and destination ids and raise IsHighLightChanged,
 * publishing results through property notifications rather than return values. Init must run
 * before any command or selection, since they all go through VM.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Threading;
using ZWave;
using ZWave.ZnifferApplication.Data;
using ZWaveZniffer.Models;
using ZWave.Xml.Application;
using ZWaveZniffer.Properties;
using ZWave.ZnifferApplication;
using Utils;
using ZWave.Enums;
using System.Windows.Controls;
using System.Diagnostics.CodeAnalysis;

namespace ZWaveZniffer.ViewModels
{
    public class TraceViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Taken only by ResetZnifferFrames in this class, so the clear, the Offset reset and the
        /// highlight-lines reset run as one locked step.
        /// </summary>
        readonly object resetlocker = new object();
        public string Name { get; set; }
        public MainViewModel VM { get; set; }

        #region Selection and Highlite

        /// <summary>
        /// Lines set from outside for extra highlighting; CommandHClear and ResetZnifferFrames both
        /// set it to null.
        /// </summary>
        public int[] ExternalLinesForHighLight;

        /// <summary>
        /// Index in ZnifferFrames where the next FindFrame search starts; it moves past each match
        /// and falls back to 0 after a search finds nothing.
        /// </summary>
        int findPosition = 0;
        System.Collections.IList mSelectedItems;
        DataItem mSelectedItem;
        Stopwatch sw = new Stopwatch();

        #endregion //Selection and Highlite
        #region Init

        public TraceViewModel()
        {
            // ResetZnifferFrames restores this same Offset after clearing, so a reset leaves the
            // collection's Offset as the constructor set it.
            ZnifferFrames = new VoidCollection();
            this.ZnifferFrames.Offset = 1;
            CommandColumnFilter = new TaskCommand(CommandColumnFilterExecute);
            CommandColumnFilterOk = new TaskCommand(CommandColumnFilterOkExecute);
            CommandColumnFilterClear = new TaskCommand(CommandColumnFilterClearExecute);
            // The three highlight commands share CommandHCanExecute, so they are enabled only
            // while a non-empty frame is selected; CommandHClear has no guard.
            CommandHSrc = new TaskCommand(CommandHSrcExecute, CommandHCanExecute);
            CommandHDest = new TaskCommand(CommandHDestExecute, CommandHCanExecute);
            CommandHSrcDest = new TaskCommand(CommandHSrcDestExecute, CommandHCanExecute);
            CommandHClear = new TaskCommand(CommandHClearExecute);
            GridSO = new GridStatusObject();
        }
        public void Init(MainViewModel vm)
        {
            this.VM = vm;
            // FindFilterSO and FilterSO are built the same way over the same frame store, but each
            // calls AppDocument_HeaderFiltersRequested separately, and in this class FindFilterSO
            // is used only for searching while FilterSO serves the column filter.
            this.FindFilterSO = new FilterStatusObject(this.VM.InnerZnifferFrames);
            this.FindFilterSO.HeaderFilters = this.VM.AppController.AppDocument_HeaderFiltersRequested();
            this.FindFilterSO.CommandClasses = this.VM.ZWaveDefinition.CommandClasses;
            this.FilterSO = new FilterStatusObject(this.VM.InnerZnifferFrames);
            this.FilterSO.HeaderFilters = this.VM.AppController.AppDocument_HeaderFiltersRequested();
            this.FilterSO.CommandClasses = this.VM.ZWaveDefinition.CommandClasses;
        }
        #endregion //Init
        #region Commands

        public TaskCommand CommandColumnFilter { get; set; }
        public TaskCommand CommandColumnFilterOk { get; set; }
        public TaskCommand CommandColumnFilterClear { get; set; }
        public TaskCommand CommandHSrc { get; set; }
        public TaskCommand CommandHDest { get; set; }
        public TaskCommand CommandHSrcDest { get; set; }
        public TaskCommand CommandHClear { get; set; }

        /// <summary>
        /// Applies the column filter: filtering turns on only when the filter object reports
        /// HasFilter. The filter object's count is zeroed before the IsFiltered change and copied
        /// to FilterSO after it, so FilterSO shows whatever count the filter object holds once the
        /// switch has taken effect; clearing Name undoes what CommandColumnFilterExecute stored.
        /// </summary>
        void CommandColumnFilterOkExecute(object parameter)
        {
            this.FilterSO.FilterObject.FilteredCount = 0;
            if (this.FilterSO.FilterObject.HasFilter)
            {
                this.FilterSO.IsFiltered = true;
            }
            else
            {
                this.FilterSO.IsFiltered = false;
            }
            this.FilterSO.Name = "";
            this.FilterSO.FilteredCount = this.FilterSO.FilterObject.FilteredCount;
        }
        void CommandColumnFilterClearExecute(object parameter)
        {
            // The parameter names a column header; a non-string or a header not listed below
            // leaves every filter field as it is, and Date clears both date bounds.
            if (parameter is string)
            {
                string value = (parameter as string);
                switch (value)
                {
                    case "Date": this.FilterSO.FilterObject.FilterDate1 = null; this.FilterSO.FilterObject.FilterDate2 = null; break;
                    case "Source": this.FilterSO.FilterObject.FilterSource = null; break;
                    case "Speed": this.FilterSO.FilterObject.FilterSpeed = null; break;
                    case "Destination": this.FilterSO.FilterObject.FilterDestination = null; break;
                    case "Home Id": this.FilterSO.FilterObject.FilterHomeId = null; break;
                    case "Data": this.FilterSO.FilterObject.FilterData = null; break;
                    case "Application": this.FilterSO.FilterObject.FilterPayload = null; break;
                }
            }
        }
        void CommandColumnFilterExecute(object parameter)
        {
            // Remembers which column's filter is being edited; a non-string parameter stores null.
            this.FilterSO.Name = parameter as string;
        }
        public bool CommandHCanExecute(object parameter)
        {
            return !SelectedItem.IsEmpty;
        }
        public void CommandHSrcExecute(object parameter)
        {
            // Mode 0 highlights the source; HighlightFrame also takes 1 for destination, 2 for
            // both, and clears for any other value.
            this.HighlightFrame(this.SelectedItem, 0);
        }
        public void CommandHDestExecute(object parameter)
        {
            this.HighlightFrame(this.SelectedItem, 1);
        }
        public void CommandHSrcDestExecute(object parameter)
        {
            this.HighlightFrame(this.SelectedItem, 2);
        }
        public void CommandHClearExecute(object parameter)
        {
            // Passing -1 reaches the default case in HighlightFrame, so both ids become 0 and
            // IsHighLightChanged is raised; the external highlight lines are dropped as well.
            this.HighlightFrame(this.SelectedItem, -1); ; this.ExternalLinesForHighLight = null;
        }
        #endregion //Commands or UI interaction
        #region Session Methods

        /// <summary>
        /// Linear search forward from findPosition using FindFilterSO's filter. Example: with
        /// findPosition 0 and the first match at index 10, GoToItem becomes the value stored at
        /// index 10 and findPosition becomes 11, so the next call continues from 11. When nothing
        /// from findPosition to the end matches, GoToItem is left unchanged and findPosition
        /// returns to 0, so the following call wraps to the top.
        /// </summary>
        internal void FindFrame()
        {
            for (int i = this.findPosition; i < this.ZnifferFrames.Count; i++)
            {
                if (FindFilterSO.FilterObject.FilterIt(this.ZnifferFrames[i]))
                {
                    this.findPosition = i + 1;
                    this.GoToItem = this.ZnifferFrames[i];
                    return;
                }
            }
            this.findPosition = 0;
        }

        public byte HighlightSourceId { get; set; }
        public byte HighlightDestinationId { get; set; }
        /// <summary>
        /// Only the first destination byte is used, and a null or empty Destination leaves the
        /// destination id at 0. An empty frame or a mode of 3 or more clears both ids, as does a
        /// negative mode through the default case. IsHighLightChanged is set to true on every call,
        /// raising its notification each time even when the ids did not change.
        /// </summary>
        internal void HighlightFrame(DataItem frame, int p)
        {
            if (p < 3 && frame.IsNotEmpty)
            {
                switch (p)
                {
                    case 0:
                        this.HighlightSourceId = frame.Source;
                        this.HighlightDestinationId = 0;
                        break;
                    case 1:
                        this.HighlightSourceId = 0;
                        this.HighlightDestinationId = 0;
                        if (frame.Destination != null && frame.Destination.Length > 0)
                            this.HighlightDestinationId = frame.Destination[0];
                        break;
                    case 2:
                        this.HighlightSourceId = frame.Source;
                        this.HighlightDestinationId = 0;
                        if (frame.Destination != null && frame.Destination.Length > 0)
                            this.HighlightDestinationId = frame.Destination[0];
                        break;
                    default:
                        this.HighlightSourceId = 0;
                        this.HighlightDestinationId = 0;
                        break;
                }
            }
            else
            {
                HighlightSourceId = 0;
                this.HighlightDestinationId = 0;
            }
            this.IsHighLightChanged = true;
        }
        /// <summary>
        /// Appends the given values in list order, one entry each.
        /// </summary>
        public void FramesReceivedInternal(List<int> dItems)
        {
            foreach (int item in dItems)
            {
                ZnifferFrames.Add(item);
            }
        }
        internal void ResetZnifferFrames()
        {
            lock (this.resetlocker)
            {
                this.ZnifferFrames.Clear();
                this.ZnifferFrames.Offset = 1;
                this.ExternalLinesForHighLight = null;
            }
        }

        /// <summary>
        /// Signals the view to put the rows back in line-number order.
        /// </summary>
        public void ResetSort()
        {
            RaisePropertyChanged("ResetSort");
        }
        /// <summary>
        /// Switches filtering: an active filter is turned off; an inactive one is turned on only
        /// when the filter object has criteria, so toggling with no criteria leaves it off. The
        /// count is zeroed before and copied after, as in CommandColumnFilterOkExecute.
        /// </summary>
        public void ToggleFilter()
        {
            this.FilterSO.FilterObject.FilteredCount = 0;
            if (this.FilterSO.IsFiltered)
            {
                this.FilterSO.IsFiltered = false;
            }
            else
            {
                if (this.FilterSO.FilterObject.HasFilter)
                {
                    this.FilterSO.IsFiltered = true;
                }
                else
                {
                    this.FilterSO.IsFiltered = false;
                }
            }
            this.FilterSO.FilteredCount = this.FilterSO.FilterObject.FilteredCount;
        }
        /// <summary>
        /// Drops all criteria from the filter object and turns filtering off, then copies the
        /// filter object's count to FilterSO after the Reset.
        /// </summary>
        public void ResetFilter()
        {
            this.FilterSO.FilterObject.Reset();
            this.FilterSO.IsFiltered = false;
            this.FilterSO.FilteredCount = this.FilterSO.FilterObject.FilteredCount;
        }
        #endregion //Session Methods
        #region Binding Source

        public FilterStatusObject FilterSO { get; set; }
        public FilterStatusObject FindFilterSO { get; set; }

        public GridStatusObject GridSO { get; set; }
        public object ViewSource { get; set; }

        #endregion //Binding Source
        #region Binding Targets

        bool mIsColorize = true;

        public IList SelectedItems
        {
            get { return this.mSelectedItems; }
            set
            {
                this.mSelectedItems = value;
                OnSelectedItemsChanged();
                this.RaisePropertyChanged("SelectedItems");
            }
        }

        /// <summary>
        /// Scans the selection for int entries, taking the smallest as start and the largest as
        /// end. Example: selecting 7, 12 and 9 gives start 7 and end 12, so LineNo is 7 and the
        /// span is CreatedAt of item 12 minus CreatedAt of item 7, in milliseconds. A single entry,
        /// or a start of 0, leaves the span at 0. A null selection zeroes count, span and line
        /// number; an empty one zeroes the span but leaves LineNo as it was.
        /// </summary>
        void OnSelectedItemsChanged()
        {
            if (this.mSelectedItems != null)
            {
                IList selectedItems = this.mSelectedItems;
                TimeSpan ts = new TimeSpan();
                int start = int.MaxValue;
                int end = 0;
                this.VM.ApplicationSO.SelectedCount = selectedItems.Count;
                if (selectedItems != null && selectedItems.Count > 0)
                {
                    this.VM.ApplicationSO.SelectedCount = selectedItems.Count;
                    foreach (object item in selectedItems)
                    {
                        if (item is int)
                        {
                            int pos = (int)item;
                            if (start > pos) start = pos;
                            if (end < pos) end = pos;
                        }
                    }
                    if (start > 0 && end > start)
                    {
                        DataItem dt1 = this.VM.InnerZnifferFrames.GetItem(start);
                        DataItem dt2 = this.VM.InnerZnifferFrames.GetItem(end);
                        ts = dt2.CreatedAt - dt1.CreatedAt;
                    }
                    this.VM.ApplicationSO.LineNo = start;
                }
                this.VM.ApplicationSO.SelectedTimespan = (int)ts.TotalMilliseconds;
            }
            else
            {
                this.VM.ApplicationSO.SelectedCount = 0;
                this.VM.ApplicationSO.SelectedTimespan = 0;
                this.VM.ApplicationSO.LineNo = 0;
            }
        }

        public DataItem SelectedItem
        {
            get { return this.mSelectedItem; }
            set
            {
                // OnSelectedItemChanged runs before the notification, so handlers of SelectedItem
                // already find the hex text and frame details updated.
                this.mSelectedItem = value;
                OnSelectedItemChanged();
                this.RaisePropertyChanged("SelectedItem");
            }
        }

        /// <summary>
        /// Builds a ZnifferFrame for the detail view; the header object is requested only when the
        /// frame has a data buffer, and command classes only when it also has a payload. An empty
        /// selection clears the hex text and the details item.
        /// </summary>
        void OnSelectedItemChanged()
        {
            if (mSelectedItem.IsNotEmpty)
            {
                DataItem zdi = mSelectedItem;
                ZnifferFrame zf = new ZnifferFrame(zdi);
                if (zdi.DataBuffer != null)
                {
                    zf.HeaderObject = this.VM.AppController.AppDocument_HeaderObjectNeeded(zdi);
                    if (zdi.Payload != null)
                        zf.CommandClassObjects = this.VM.AppController.AppDocument_CommandClassesNeeded(zdi.Payload);
                }
                this.VM.ApplicationSO.TextHex = Tools.GetHex(zdi.DataBuffer, " ", false);
                this.VM.FrameInfoMO.Item = zf;
            }
            else
            {
                this.VM.ApplicationSO.TextHex = "";
                this.VM.FrameInfoMO.Item = null;
            }
        }
        public VoidCollection ZnifferFrames { get; set; }
        int mZnifferFramesOffset = 0;
        public int ZnifferFramesOffset
        {
            get { return this.mZnifferFramesOffset; }
            set
            {
                // The value is pushed into ZnifferFrames.Offset before the notification is raised.
                this.mZnifferFramesOffset = value;
                this.ZnifferFrames.Offset = this.mZnifferFramesOffset;
                this.RaisePropertyChanged("ZnifferFramesOffset");
            }
        }

        int mGoToItem;
        public int GoToItem
        {
            get { return this.mGoToItem; }
            set
            {
                // The setter raises its notification on every assignment, even an unchanged value,
                // unlike IsAddingFrames.
                this.mGoToItem = value;
                RaisePropertyChanged("GoToItem");
            }
        }

        bool mIsHighLightChanged;
        public bool IsHighLightChanged
        {
            get { return this.mIsHighLightChanged; }
            set
            {
                this.mIsHighLightChanged = value;
                RaisePropertyChanged("IsHighLightChanged");
            }
        }

        int mScrollToItem;
        public int ScrollToItem
        {
            get { return this.mScrollToItem; }
            set
            {
                this.mScrollToItem = value;
                RaisePropertyChanged("ScrollToItem");
            }
        }

        bool mScrollToEnd;
        public bool ScrollToEnd
        {
            get { return this.mScrollToEnd; }
            set
            {
                this.mScrollToEnd = value;
                RaisePropertyChanged("ScrollToEnd");
            }
        }

        int mDoubleClickedItem;
        public int DoubleClickedItem
        {
            get { return this.mDoubleClickedItem; }
            set
            {
                this.mDoubleClickedItem = value;
                OnDoubleClickedItemChanged();
                RaisePropertyChanged("DoubleClickedItem");
            }
        }

        bool mIsAutoSizeColumns;
        public bool IsAutoSizeColumns
        {
            get { return this.mIsAutoSizeColumns; }
            set
            {
                this.mIsAutoSizeColumns = value;
                RaisePropertyChanged("IsAutoSizeColumns");
            }
        }

        void OnDoubleClickedItemChanged()
        {
            // Navigation goes to the trace the main view model exposes as MainTraceVM, which need
            // not be this instance.
            this.VM.MainTraceVM.GoToItem = mDoubleClickedItem;
        }

        public bool IsColorize
        {
            get { return this.mIsColorize; }
            set
            {
                mIsColorize = value;
                RaisePropertyChanged("IsColorize");
            }
        }
        bool mIsAddingFrames = false;
        public bool IsAddingFrames
        {
            get { return this.mIsAddingFrames; }
            set
            {
                // Notifies only on an actual change.
                if (mIsAddingFrames != value)
                {
                    mIsAddingFrames = value;
                    RaisePropertyChanged("IsAddingFrames");
                }
                return;
            }
        }
        #endregion //Binding Targets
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
