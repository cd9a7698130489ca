/*
 * Wires two datagram add-ins into the main window. LoadAddins creates each add-in's view model and
 * initialises it with the shared main view model. It then adds an entry to toolMenuItem whose
 * command wraps the view model's CommandRun in a TaskCommandReference. Last, it merges the
 * add-ins' resource dictionaries into the main window and its trace window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZWaveZniffer.ViewModels;
using ZWaveZnifferUI.ViewModel;
using ZWaveZnifferUI.DatagramView.ViewModels;

namespace ZWaveZnifferUI
{
    /// <summary>
    /// This class loads Addins to the zniifer and attachs them to the main window
    /// </summary>
    public static class AddinsLoader
    {
        /// <summary>
        /// Loads two XAML dictionaries from the DatagramView assembly by pack URI. One is merged
        /// into the main window's resources and the other into mTraceWindow's resources, so both
        /// windows can resolve the add-in resources.
        /// </summary>
        private static void LoadAddinsDataTemplateResources(MainWindow window)
        {
            ResourceDictionary mainWindowResources = new ResourceDictionary();
            mainWindowResources.Source = new Uri("/DatagramView;component/MainWindowResources.xaml", UriKind.RelativeOrAbsolute);
            window.Resources.MergedDictionaries.Add(mainWindowResources);

            ResourceDictionary traceWindowResources = new ResourceDictionary();
            traceWindowResources.Source = new Uri("/DatagramView;component/TraceWindowResources.xaml", UriKind.RelativeOrAbsolute);
            window.mTraceWindow.Resources.MergedDictionaries.Add(traceWindowResources);
        }

        public static void LoadAddins(MainViewModel vm, MainWindow window)
        {
            Datagram6lowPanViewModel datagram6lowPanVM = new Datagram6lowPanViewModel();
            // Init gets the main view model before the menu item that runs this add-in is created.
            datagram6lowPanVM.Init(vm);
            window.toolMenuItem.Items.Add(new MenuItem
            {
                Header = "6lowPan Datagrams",
                Command = new TaskCommandReference
                {
                    Command = datagram6lowPanVM.CommandRun
                }
            });

            DatagramTransportViewModel datagramTransportVM = new DatagramTransportViewModel();
            datagramTransportVM.Init(vm);
            window.toolMenuItem.Items.Add(new MenuItem
            {
                Header = "Transport Service Datagrams",
                Command = new TaskCommandReference
                {
                    Command = datagramTransportVM.CommandRun
                }
            });

            // Runs after both menu items have been added. The resources it merges serve both
            // add-ins.
            LoadAddinsDataTemplateResources(window);
        }
    }

}
