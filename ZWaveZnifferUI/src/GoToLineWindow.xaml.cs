using System.Windows;

namespace ZWaveZnifferUI
{
    public partial class GoToLineWindow
    {
        public GoToLineWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting DialogResult to true closes the dialog, and the caller reads valueTextBox. Cancel
        /// closes it through IsCancel.
        /// </summary>
        void okButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
