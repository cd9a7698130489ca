using System.Windows;
using ZWaveZniffer;
using ZWaveZniffer.ViewModels;

namespace ZWaveZnifferUI
{
    /// <summary>
    /// The main window over MainViewModel (its DataContext): the menus, the port and frequency pickers, the
    /// main trace, the watches, the frame details and the status bar. App merges the resources and the
    /// add-ins into it before it is shown.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The maximized state follows UISO both ways, as the size does through its bindings.
        /// </summary>
        private void Window_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            WindowState = ((MainViewModel)DataContext).UISO.IsMaximized ? WindowState.Maximized : WindowState.Normal;
        }

        private void Window_StateChanged(object sender, System.EventArgs e)
        {
            ((MainViewModel)DataContext).UISO.IsMaximized = WindowState == WindowState.Maximized;
        }

        /// <summary>
        /// Closing asks App's window_Closing about unsaved data first.
        /// </summary>
        private void exitMenuItem_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The port picked in the dialog is selected with CommandPortSelect when the dialog is confirmed.
        /// </summary>
        private void selectPortMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MainViewModel vm = (MainViewModel)DataContext;
            SelectPortDialog dialog = new SelectPortDialog();
            dialog.Owner = this;
            dialog.valueBox.ItemsSource = vm.Ports;
            dialog.valueBox.SelectedItem = vm.CurrentPort;
            if (dialog.ShowDialog() == true && dialog.valueBox.SelectedItem != null)
            {
                vm.CommandPortSelect.Execute(((CommunicationPort)dialog.valueBox.SelectedItem).Name);
            }
        }

        private void aboutMenuItem_Click(object sender, RoutedEventArgs e)
        {
            AboutWindow window = new AboutWindow();
            window.Owner = this;
            window.ShowDialog();
        }
    }
}
