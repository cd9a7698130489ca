/*
 * A window whose txt list collects the log lines passed to LogCallback.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZWaveZnifferUI
{
    public partial class ConsoleWindow : Window
    {
        public ConsoleWindow()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {            
        }

        /// <summary>
        /// With params, a call with no extra arguments passes an empty array, not null, so the
        /// message still goes through string.Format.
        /// </summary>
        void LogCallback(string message, params object[] args)
        {
            if (args != null)
            {
                txt.Items.Add(string.Format(message, args));
            }
            else
            {
                txt.Items.Add(message);
            }
        }
    }
}
