using System.Windows;
using System.Windows.Controls;

namespace  ZWaveZnifferUI
{
    /// <summary>
    /// Interaction logic for TraceComment.xaml
    /// </summary>
    public partial class TraceComment : Window
    {
        public TraceComment()
        {
            InitializeComponent();
        }

        #region Events

        /// <summary>
        /// Handles the Click event of the okButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            // The comment reaches the view model only on OK. Setting DialogResult to true closes the
            // dialog, and ShowDialog returns true. Cancel is IsCancel and gives false.
            commentTextBox.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            this.DialogResult = true;
        }

        #endregion
    }
}
