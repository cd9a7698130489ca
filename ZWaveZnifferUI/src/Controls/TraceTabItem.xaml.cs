/*
 * Code-behind for a tab item that only loads its markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZWaveZnifferUI.Controls
{
    public partial class TraceTabItem 
    {
        public TraceTabItem()
        {
            InitializeComponent();
        }
    }
}
