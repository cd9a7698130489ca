using System.Windows.Controls;

namespace  ZWaveZnifferUI.Controls
{
    /// <summary>
    /// Interaction logic for TraceWindow.xaml
    /// </summary>
    public partial class TraceWindow : UserControl
    {
        /// <summary>
        /// Hosts a single TraceControl named mainTrace and adds no logic.
        /// </summary>
        public TraceWindow()
        {
            InitializeComponent();
        }
    }
}
