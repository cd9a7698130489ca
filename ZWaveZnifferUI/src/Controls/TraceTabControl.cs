using System.Windows;
using System.Windows.Controls;
using ZWaveZniffer.ViewModels;

namespace ZWaveZnifferUI.Controls
{
    /// <summary>
    /// The tabs of MainViewModel.TabbedMO.Items. Each tab is a TraceTabItem, whose trace shows the watch
    /// (a TraceViewModel, the tab's DataContext); any other item replaces that trace and is shown by its
    /// data template.
    /// </summary>
    public class TraceTabControl : TabControl
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new TraceTabItem();
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            if (!(item is TraceViewModel))
            {
                ((TraceTabItem)element).Content = item;
            }
        }
    }
}
