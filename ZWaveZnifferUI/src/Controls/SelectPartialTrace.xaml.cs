/*
 * Lets the user pick part of a trace by dragging two grid splitters across three columns: bleft,
 * bcenter and bright. Each splitter's offset and the total width go to PositionCallback. The
 * callback returns a DataChunk whose timestamp is shown and whose Position is stored as
 * FromPosition or ToPosition. Window_Loaded fills both values from the starting layout.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using ZWave.Layers;

namespace ZWaveZnifferUI.Controls
{
    public partial class SelectPartialTrace : Window
    {
        /// <summary>
        /// Takes a pixel offset and the total width of the three columns; a null result leaves the
        /// label and the stored position unchanged.
        /// </summary>
        public Func<double, double, DataChunk> PositionCallback { get; set; }

        public long FromPosition { get; set; }
        public long ToPosition { get; set; }        
        
        public SelectPartialTrace()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Closes as accepted with both positions set to 0, so the caller reads 0 and 0 in
            // place of a range.
            DialogResult = true;

            FromPosition = 0;
            ToPosition = 0;
            
            Close();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Closes as accepted, keeping the positions set by the splitters.
            DialogResult = true;

            Close();
        }

        private void GridSplitter_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            if (PositionCallback != null)
            {
                // The first splitter sits at the right edge of bleft; with widths 200, 300 and 100
                // the call is (200, 600).
                DataChunk chunk = PositionCallback(bleft.ActualWidth, bleft.ActualWidth + bcenter.ActualWidth + bright.ActualWidth);
                if (chunk != null)
                {
                    fromTimestamp.Text = "From: " + chunk.TimeStamp.ToString();
                    
                    FromPosition = chunk.Position;                    
                }
            }            
        }

        private void GridSplitter_DragCompleted_1(object sender, DragCompletedEventArgs e)
        {
            if (PositionCallback != null)
            {
                // The second splitter sits after bcenter; with the same widths the call is (500,
                // 600).
                DataChunk chunk = PositionCallback(bleft.ActualWidth + bcenter.ActualWidth, bleft.ActualWidth + bcenter.ActualWidth + bright.ActualWidth);
                if (chunk != null)
                {
                    toTimestamp.Text = "To: " + chunk.TimeStamp.ToString();                    
                    
                    ToPosition = chunk.Position;
                }
            }            
        }

        /// <summary>
        /// Runs the same two lookups as the drag handlers, so the labels and positions match the
        /// starting layout before any drag.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (PositionCallback != null)
            {
                DataChunk chunk = PositionCallback(bleft.ActualWidth, bleft.ActualWidth + bcenter.ActualWidth + bright.ActualWidth);
                if (chunk != null)
                {
                    fromTimestamp.Text = "From: " + chunk.TimeStamp.ToString();
                    
                    FromPosition = chunk.Position;                    
                }
            }

            if (PositionCallback != null)
            {
                DataChunk chunk = PositionCallback(bleft.ActualWidth + bcenter.ActualWidth, bleft.ActualWidth + bcenter.ActualWidth + bright.ActualWidth);
                if (chunk != null)
                {
                    toTimestamp.Text = "To: " + chunk.TimeStamp.ToString();
                    
                    ToPosition = chunk.Position;
                }
            }            
        }        
    }
}
