/*
 * Dialog code-behind that loads its markup and, on OK, closes with a true DialogResult.
 */
using System.IO.Ports;
using System.Windows;

namespace ZWaveZnifferUI
{
    public partial class SelectPortDialog
    {
        public SelectPortDialog()
        {
            InitializeComponent();
        }

        void okButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
