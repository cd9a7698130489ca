using System.Reflection;
using System.Windows;

namespace ZWaveZnifferUI
{
    public partial class AboutWindow
    {
        public AboutWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // Each lookup takes element [0], so the assembly must carry all five attributes for
            // the labels to fill.
            lab1.Text = ((AssemblyProductAttribute) assembly.GetCustomAttributes(typeof (AssemblyProductAttribute), true)[0]).Product;
            lab2.Text = "Version " + ((AssemblyFileVersionAttribute) assembly.GetCustomAttributes(typeof (AssemblyFileVersionAttribute), true)[0]).Version;
            lab3.Text = ((AssemblyCopyrightAttribute) assembly.GetCustomAttributes(typeof (AssemblyCopyrightAttribute), true)[0]).Copyright;
            lab4.Text = ((AssemblyCompanyAttribute) assembly.GetCustomAttributes(typeof (AssemblyCompanyAttribute), true)[0]).Company;
            lab5.Text = ((AssemblyDescriptionAttribute) assembly.GetCustomAttributes(typeof (AssemblyDescriptionAttribute), true)[0]).Description;
        }
        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window opened with ShowDialog closes it, and ShowDialog
            // returns true.
            DialogResult = true;
        }
    }
}
