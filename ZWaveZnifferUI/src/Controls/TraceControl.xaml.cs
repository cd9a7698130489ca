/*
 * Code-behind for the trace grid. It binds dataGrid1 to a collection view stored on the
 * TraceViewModel and reacts to the view model's PropertyChanged notifications by scrolling,
 * focusing, refreshing rows, resizing columns or clearing the sort. A row item can be a DataItem
 * or an int resolved through InnerZnifferFrames.GetItem, so row loading, selection and
 * double-click handle both forms. dataGrid1_LoadingRow colours each row from the colour rules and
 * highlight settings, and brushes are cached by colour string. The file also holds a converter
 * between speed codes and text, and two Freezable holders that keep an object in a dependency
 * property.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using ZWave.ZnifferApplication;
using ZWave.ZnifferApplication.Data;
using ZWaveZniffer.ViewModels;
using ZWaveZniffer.Colors;
using System.Globalization;



namespace  ZWaveZnifferUI.Controls
{
    /// <summary>
    /// Interaction logic for TraceControl.xaml
    /// </summary>
    public partial class TraceControl 
    {
		/// <summary>
		/// Set when DataContext becomes a TraceViewModel. Every handler below except OnSelectAll
		/// reads it directly, so they expect it to have been assigned.
		/// </summary>
		ZWaveZniffer.ViewModels.TraceViewModel TVM = null;
        private CommandBinding selectAllCB;

        /// <summary>
        /// Exposes the standard SelectAll command (Ctrl+A), which the constructor binds to
        /// OnSelectAll on the grid.
        /// </summary>
        public static RoutedUICommand SelectAllCommand
        {
            get { return ApplicationCommands.SelectAll; }
        }

		public System.Windows.Media.Brush HighLighBrush = System.Windows.Media.Brushes.GreenYellow;

        /// <summary>
        /// Frozen brushes keyed by the FrameColor.Color string. GetBrush fills it, so each colour
        /// string is parsed only once.
        /// </summary>
        private Dictionary<string, System.Windows.Media.Brush> brushes = new Dictionary<string, System.Windows.Media.Brush>();


        public TraceControl()
        {
            InitializeComponent();
            // The binding is added on the grid instance, so the grid's select-all goes through
            // OnSelectAll and its 10,000-row limit.
            selectAllCB = new System.Windows.Input.CommandBinding(SelectAllCommand, OnSelectAll);
            dataGrid1.CommandBindings.Add(selectAllCB);
            this.DataContextChanged += this.TraceControl_DataContextChanged;
        }

        private void OnSelectAll(object sender, ExecutedRoutedEventArgs e)
        {
			if (TVM!=null)
            {
				// Items counts the rows left after filtering. For example, 12,000 frames filtered
				// down to 500 can all be selected, but 10,001 displayed rows cannot.
				if (dataGrid1.Items.Count > 10000)
				{
					MessageBox.Show("Select All cancelled. You can not select more than 10,000 frames. Try to filter the trace to reduce the number of displayed frames", "Z-Wave Zniffer", MessageBoxButton.OK, MessageBoxImage.Warning);
					return;
				}
                dataGrid1.SelectAll();
            }
        }


		private void TraceControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// Handlers are detached from the previous view model before the new one is stored, so
			// a replaced view model no longer drives this control.
			if (e.OldValue!= null && e.OldValue is TraceViewModel)
			{
				if (TVM != null)
				{
					TVM.FilterSO.PropertyChanged -= this.FilterSO_PropertyChanged;
					TVM.PropertyChanged -= this.TVM_PropertyChanged;
				}
			}

			if (e.NewValue != null && e.NewValue is TraceViewModel)
			{
				TVM = (TraceViewModel)e.NewValue;
				// The ListCollectionView over ZnifferFrames is created only on the first attach.
				// Later attaches of the same view model reuse the view stored on it.
				if (TVM.ViewSource == null)
				{
				    TVM.ViewSource = new System.Windows.Data.ListCollectionView(TVM.ZnifferFrames);
				}
                // The grid's DataContext is the collection view, not the view model. The filter,
                // sort and reset handlers work on the default view of dataGrid1.ItemsSource.
                dataGrid1.DataContext=TVM.ViewSource;

				TVM.FilterSO.PropertyChanged += this.FilterSO_PropertyChanged;
				TVM.PropertyChanged += this.TVM_PropertyChanged;
			}
		}


		/// <summary>
		/// The view model requests UI actions by raising PropertyChanged with these names. Each
		/// name maps to one action, and the handler returns after the first match.
		/// </summary>
		private void TVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "ScrollToItem")
			{
				ScrollToInternal();
				return;
			}
			if (e.PropertyName == "ScrollToEnd")
			{
				this.ScrollToEnd();
				return;
			}
			if (e.PropertyName == "GoToItem")
			{
				this.GoToFrame();
				return;
			}
			if (e.PropertyName == "IsHighLightChanged")
			{
				this.IsHighLightChanged();
				return;
			}
			if (e.PropertyName == "IsAutoSizeColumns")
			{
				this.AutoSizeColumns();
				return;
			}
			if (e.PropertyName == "ResetSort")
			{
				this.ResetSort();
				return;
			}
            if (e.PropertyName == "IsColorize")
            {
			    // Refreshing regenerates the rows, which runs dataGrid1_LoadingRow again so the
			    // colours follow IsColorize.
			    dataGrid1.Items.Refresh();
			    return;
            }
		}


		private void FilterSO_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "IsFiltered")
			{
				ICollectionView dataView = CollectionViewSource.GetDefaultView(dataGrid1.ItemsSource);
				// When filtering is on, FilterObject.FilterIt becomes the view's predicate.
				// Setting the filter to null shows every frame again.
				if (TVM.FilterSO.IsFiltered)
				{
					dataView.Filter = TVM.FilterSO.FilterObject.FilterIt;
				}
				else
				{
					dataView.Filter = null;
				}
			}
		}



		private void AutoSizeColumns()
		{
			// This only switches widths to Auto. Turning the flag off leaves the current widths
			// unchanged.
			if (this.TVM.IsAutoSizeColumns)
			{
				foreach (DataGridColumn column in dataGrid1.Columns)
				{
					column.Width = DataGridLength.Auto;
				}
			}
		}


		private void ScrollToInternal()
		{
			if (dataGrid1.Items.Count > 0)
			{
				// UpdateLayout lays out rows added since the last layout pass before the grid
				// scrolls to the requested item.
				dataGrid1.UpdateLayout();
				dataGrid1.ScrollIntoView(this.TVM.ScrollToItem);
			}
		}


		/// <summary>
		/// Back to line-number order, the order of the view's source: the custom sort and the
		/// columns' sort arrows are cleared.
		/// </summary>
		private void ResetSort()
		{
			// The as-cast yields null when the default view is not a ListCollectionView. In that
			// case only the column sort arrows are cleared.
			ListCollectionView dataView = CollectionViewSource.GetDefaultView(dataGrid1.ItemsSource) as ListCollectionView;
			if (dataView != null)
				dataView.CustomSort = null;
			foreach (DataGridColumn column in dataGrid1.Columns)
				column.SortDirection = null;
		}


		private void ScrollToEnd()
		{
			if (dataGrid1.Items.Count > 0)
			{
			    dataGrid1.UpdateLayout();
				// Scrolls to the last item in view order. After a sort or filter this is the last
				// displayed row, not necessarily the newest frame.
				dataGrid1.ScrollIntoView(dataGrid1.Items[dataGrid1.Items.Count - 1]);
			}
		}


		private void IsHighLightChanged()
		{
			// The flag works as a one-shot request. It is cleared, and the refresh reruns
			// dataGrid1_LoadingRow with the current highlight settings.
			if (this.TVM.IsHighLightChanged)
			{
				this.TVM.IsHighLightChanged = false;
				dataGrid1.Items.Refresh();
			}
		}

		/// <summary>
		/// Search for a Frame with a specific line number
		///      - if none is found just return;
		///      - if found then search for the element in the collection
		///      - then scroll to the element in the Collection.
		/// </summary>
		private void GoToFrame()
		{
			// ScrollIntoView brings the item into the grid, and the second UpdateLayout creates
			// its row so ContainerFromItem can find it. If no row is returned, focus stays where
			// it was. An InvalidOperationException raised here is reported as a missing line
			// number, showing GoToItem.
			try
			{
				dataGrid1.UpdateLayout();
				dataGrid1.ScrollIntoView(this.TVM.GoToItem);
				dataGrid1.UpdateLayout();
				DataGridRow row = (DataGridRow)dataGrid1.ItemContainerGenerator.ContainerFromItem(this.TVM.GoToItem);
				if (row != null) row.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
			}
			catch (System.InvalidOperationException)
			{
                MessageBox.Show(string.Format("There is no element with Line Number = {0} in the trace", this.TVM.GoToItem));				
			}
		}


		private void dataGrid1_LoadingRow(object sender, DataGridRowEventArgs e)
		{
		    // Starts as DataItem.Empty, so a row whose context is neither a DataItem nor an int
		    // hits the early return and is not styled.
		    DataItem item = DataItem.Empty;
		    if (e.Row.DataContext is DataItem)
		    {
                item = (DataItem)e.Row.DataContext;
		    }
            else if (e.Row.DataContext is int)
		    {
                item = this.TVM.VM.InnerZnifferFrames.GetItem((int)e.Row.DataContext);
		    }

		    if (!item.IsNotEmpty)
		    {
		        return;
		    }

            // Background and foreground are chosen independently. Each takes the first rule in its
            // own list whose specified conditions all match, and a condition that is not specified
            // matches any frame. For example, a rule with only Speed set applies to every frame of
            // that speed, whatever its CRC, header or wake-up state.
            if (this.TVM.IsColorize && this.TVM.VM.ColorSettings != null)
            {
                foreach (FrameColor itemFrameColor in this.TVM.VM.ColorSettings.FrameBackColors)
                {
                    if (!itemFrameColor.SpeedSpecified || (itemFrameColor.Speed == item.Speed))
                    {
                        if (!itemFrameColor.CrcOkSpecified || (itemFrameColor.CrcOk == item.IsCrcOk))
                        {
                            // A null or empty HeaderCodes list matches every header type.
                            if (itemFrameColor.HeaderCodes == null || itemFrameColor.HeaderCodes.Count <= 0 || itemFrameColor.HeaderCodes.Contains(item.HeaderType))
                            {
                                // A frame counts as a wake-up beam when its WakeupCounter is above
                                // zero.
                                if (!itemFrameColor.IsWakeUpBeamSpecified || (itemFrameColor.IsWakeUpBeam == (item.WakeupCounter > 0)))
                                {
                                    e.Row.Background = GetBrush(itemFrameColor);
                                    break;
                                }
                            }
                        }
                    }
                }
                foreach (FrameColor itemFrameColor in this.TVM.VM.ColorSettings.FrameForeColors)
                {
                    if (!itemFrameColor.SpeedSpecified || (itemFrameColor.Speed == item.Speed))
                    {
                        if (!itemFrameColor.CrcOkSpecified || (itemFrameColor.CrcOk == item.IsCrcOk))
                        {
                            if (itemFrameColor.HeaderCodes == null || itemFrameColor.HeaderCodes.Count <= 0 || itemFrameColor.HeaderCodes.Contains(item.HeaderType))
                            {
                                if (!itemFrameColor.IsWakeUpBeamSpecified || (itemFrameColor.IsWakeUpBeam == (item.WakeupCounter > 0)))
                                {
                                    e.Row.Foreground = GetBrush(itemFrameColor);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // With colouring off, rows fall back to black text on white.
                e.Row.Background = Brushes.White;
                e.Row.Foreground = Brushes.Black;
            }

		    // The three highlight checks run after colouring and override only the background. A
		    // frame matching any one of them gets HighLighBrush. A source or destination id of 0
		    // turns that check off.
		    if (this.TVM.HighlightSourceId > 0 && item.Source == this.TVM.HighlightSourceId)
		    {
		        e.Row.Background = HighLighBrush;
		    }
            // Destination holds several ids, and a frame matches if any of them equals the
            // highlight id.
            if (this.TVM.HighlightDestinationId > 0 && item.Destination!= null && item.Destination.Length > 0 && item.Destination.Contains(this.TVM.HighlightDestinationId))
		    {
                e.Row.Background = HighLighBrush;
		    }
            // External highlights are matched by the frame's LineNo.
            if (this.TVM.ExternalLinesForHighLight != null && this.TVM.ExternalLinesForHighLight.Contains(item.LineNo))
		    {
                e.Row.Background = HighLighBrush;
		    }
		}


		private System.Windows.Media.Brush GetBrush(FrameColor itemFrameColor)
		{
			System.Windows.Media.Brush brush=null;

			// A parse result that is not a Color falls back to white. The brush is frozen, which
			// makes it read-only so every row can share the one instance.
			if (!brushes.ContainsKey(itemFrameColor.Color))
			{
				object o = ColorConverter.ConvertFromString(itemFrameColor.Color);
				if (o is System.Windows.Media.Color)
				{
					brush = new SolidColorBrush((System.Windows.Media.Color)o);
				}
				else
				{
					brush = new SolidColorBrush(System.Windows.Media.Colors.White);
				}
				brush.Freeze();
				brushes.Add(itemFrameColor.Color, brush);
			}
			else
			{
				brush = brushes[itemFrameColor.Color];
			}

			return brush;
		}


        /// <summary>
        /// Each click toggles the column's sort. Any state other than Ascending, unsorted included,
        /// becomes Ascending, and Ascending becomes Descending. ResetSort clears both the sort and
        /// the arrows.
        /// </summary>
        private void dataGrid1_Sorting(object sender, DataGridSortingEventArgs e)
        {
            // With the event handled, the DataGrid does not apply its built-in sort. The order
            // comes from the SortLogic comparer set as CustomSort.
            e.Handled = true; // handle sorting manually

            // change the sort direction
            ListSortDirection direction = (e.Column.SortDirection != ListSortDirection.Ascending) ? ListSortDirection.Ascending : ListSortDirection.Descending;

            // save the new sort direction for the column
            e.Column.SortDirection = direction;

            // instantiate our custom sorter class. it implements IComparer, used in the 
            // Items.CustomSort() method below
            SortLogic sorter = new SortLogic(direction, e.Column, this.TVM.VM.InnerZnifferFrames);

            // if we have our custom IComparer in place
            if (sorter._compare != null)
            {
                // just for readability
                DataGrid grid = (DataGrid)sender;

                // get a reference to the default view
                ICollectionView dataView = CollectionViewSource.GetDefaultView(grid.ItemsSource);

                // further concern is casting to a list collection view
                // this is not supported when your dataGrid is databound to a LINQ to SQL or any other IQueryable linq provider.
                // however, to cast to a list collection view is not necessary since that Items.CustomSort just awaits an IComparer, which we are providing it.
                if (dataView is ListCollectionView)
                    ((ListCollectionView)dataView).CustomSort = sorter;
            }
        }

        /// <summary>
        /// An empty selection leaves the view model's selection unchanged. A multi-row selection
        /// sets SelectedItem to DataItem.Empty, and a single int item is resolved through GetItem.
        /// </summary>
        private void dataGrid1_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (dataGrid1.SelectedItems != null)
            {
                if (dataGrid1.SelectedItems.Count > 0)
                {
                    // Notify the viewmodel of the change
                    this.TVM.SelectedItems = null;
                    // Assigning null first means the setter sees a new value each time, even when
                    // the grid passes the same SelectedItems collection again.
                    this.TVM.SelectedItems = dataGrid1.SelectedItems;
                    if (dataGrid1.SelectedItems.Count == 1)
                    {
                        if (dataGrid1.SelectedItems[0] is DataItem)
                        {
                            this.TVM.SelectedItem = (DataItem)dataGrid1.SelectedItems[0];
                        }
                        else if (dataGrid1.SelectedItems[0] is int)
                        {
                            this.TVM.SelectedItem = this.TVM.VM.InnerZnifferFrames.GetItem((int)dataGrid1.SelectedItems[0]);
                        }
                    }
                    else
                    {
                        this.TVM.SelectedItem = DataItem.Empty;
                    }
                }
            }
        }


        private void dataGrid1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // ContainerFromElement walks up from the clicked element to its row. Clicks that land
            // outside any row give null and are ignored.
            DataGridRow dataGridRow =
                System.Windows.Controls.ItemsControl.ContainerFromElement((DataGrid)sender,
                                                  e.OriginalSource as DependencyObject)
                as DataGridRow;
            if (dataGridRow != null)
                if (dataGridRow.Item is DataItem)
                {
                    // DoubleClickedItem receives the DataItem's LineNo, or the int item as it
                    // stands.
                    this.TVM.DoubleClickedItem = ((DataItem)dataGridRow.Item).LineNo;
                }
                else if (dataGridRow.Item is int)
                {
                    this.TVM.DoubleClickedItem = (int)dataGridRow.Item;
                }
        }
    }
}

namespace ZWaveZnifferUI.Converters
{
    /// <summary>
    /// Converts between a byte array of speed codes and text, where 0, 1 and 2 are written as 9.6,
    /// 40 and 100 joined by "; ". Any other byte adds nothing but still gets a separator, so {0, 5,
    /// 2} becomes "9.6; ; 100".
    /// </summary>
    public class SpeedFilterConverter : IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Input that is null, not a byte array, or empty gives an empty string.
            string data = "";
            byte[] data2 = null;
            if (value is byte[])
            {
                data2 = (byte[]) value;
            }
            if (data2 != null && data2.Length>0)
            {
                try
                {
                    bool firstTime = true;
                    foreach (byte b in data2)
                    {
                        if (!firstTime)
                            data += "; ";
                        firstTime = false;
                        switch (b)
                        {
                            case 0:
                                data += "9.6";
                                break;
                            case 1:
                                data += "40";
                                break;
                            case 2:
                                data += "100";
                                break;
                        }
                    }

                    return data;
                }
                catch (Exception ex)
                {
                    Utils.Tools._writeDebugDiagnosticExceptionMessage(ex.Message);
                    return "";
                }
            }
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            byte[] data = null;
            try
            {
                if (value is string && !string.IsNullOrEmpty((string)value))
                {
                    // The text is split on the listed characters, and each token is stripped of
                    // every non-digit character. "9.6" becomes "96", which maps to code 0, and
                    // "40" maps to code 1. Tokens that do not parse as a byte, or that are not 96,
                    // 40 or 100, are dropped. Empty input, or an exception that is caught and
                    // logged, returns null.
                    string[] values = ((string)value).Split(new char[] { ' ', ',', ';', '\t', '$', '^',
                                                        '{', '[', '(', '|', ')', '*', '+', '?', '\\' });

                    if (values != null)
                    {
                        List<byte> bytes = new List<byte>();

                        foreach (string s in values)
                        {
                            string str = s.Trim();
                            if (!string.IsNullOrEmpty(str))
                            {
                                byte data2 = 0;
                                string st = System.Text.RegularExpressions.Regex.Replace(str, "[0-9]", "");
                                if (st != "")
                                {
                                    str = System.Text.RegularExpressions.Regex.Replace(str, "[" + st + "]", "");
                                }
                                if (Byte.TryParse(str, out data2))
                                {
                                    if (data2 == 96)
                                    {
                                        bytes.Add(0);
                                    }
                                    else if (data2 == 40)
                                    {
                                        bytes.Add(1);
                                    }
                                    else if (data2 == 100)
                                    {
                                        bytes.Add(2);
                                    }
                                }
                            }
                        }

                        data = bytes.ToArray();
                    }
                }

            }
            catch (Exception ex)
            {
                Utils.Tools._writeDebugDiagnosticExceptionMessage(ex.Message);
            }
            return data;
        }
        #endregion
    }
}

namespace ZWaveZnifferUI.ViewModel
{
    #region Frame Reference for Displaying in Menu
    /// <summary>
    /// Keeps any object in a dependency property registered under the name TVM, so it can take part
    /// in bindings. CreateInstanceCore lets WPF create copies, as Freezable requires.
    /// </summary>
    public class TraceViewModelReference : Freezable
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("TVM", typeof(object), typeof(TraceViewModelReference), null);

        public object TVM
        {
            get
            {
                return this.GetValue(ContentProperty);
            }
            set
            {
                this.SetValue(ContentProperty, value);
            }
        }
        protected override Freezable CreateInstanceCore()
        {
            return new TraceViewModelReference();
        }
    }
    #endregion

    #region Model Object Reference for Displaying in Menu
    /// <summary>
    /// Same holder as TraceViewModelReference, with the property registered as Content.
    /// </summary>
    public class ModelObjectReference : Freezable
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(ModelObjectReference), null);

        public object Content
        {
            get
            {
                return this.GetValue(ContentProperty);
            }
            set
            {
                this.SetValue(ContentProperty, value);
            }
        }
        protected override Freezable CreateInstanceCore()
        {
            return new ModelObjectReference();
        }
    }
    #endregion
}
