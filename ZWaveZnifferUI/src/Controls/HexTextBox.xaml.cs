/*
 * A TextBox subclass that only loads its XAML on construction.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZWaveZnifferUI.Controls
{
    public partial class HexTextBox : TextBox
    {
        public HexTextBox()
        {
            InitializeComponent();
        }
    }
}
