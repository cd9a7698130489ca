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
        /// No logic beyond loading its markup, which holds the find criteria and Find next.
        /// </summary>
        public FindDialogWindow()
        {
            InitializeComponent();
        }
        #endregion
    }
}
