using System.Windows;
using System.Windows.Controls.Primitives;
using ZWave;

namespace ZWaveZnifferUI
{
	public partial class ProgressDialog
	{
		/// <summary>
		/// The dialog has no logic of its own. Its text and bar follow the OpenFileViewModel it is given.
		/// </summary>
		public ProgressDialog()
		{
			InitializeComponent();
		}

		private void progressBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
		}
	}
}
