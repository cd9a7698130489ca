using System.Windows;


namespace  ZWaveZnifferUI
{
    /// <summary>
    /// Description for FindDialogWindow.
    /// </summary>
    public partial class FindDialogWindow : Window
    {
        #region Constructor
        /// <summary>
        /// No logic beyond loading its markup, which holds an empty Grid.
        /// </summary>
        public FindDialogWindow()
        {
            InitializeComponent();
        }
        #endregion
    }
}
