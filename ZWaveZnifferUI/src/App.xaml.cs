/*
 * Starts the main window, connects it to a MainViewModel and shows every dialog the view model
 * asks for. Each dialog model object (open file, save file, message box, go-to-line, trace
 * comment, find) requests a dialog by setting IsVisible to true. The matching PropertyChanged
 * handler here shows the window, copies the user's choice into IsOk and related fields, then sets
 * IsVisible back to false. A progress dialog follows the same pattern on OpenFileVM, using IsShow
 * and PercentValue. On exit the view model is closed and its serialized UI settings are written to
 * the application settings.
 */
using System;
using System.Data.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.IO;
using System.ComponentModel;
using Microsoft.Win32;
using ZWaveZniffer.ViewModels;
using ZWaveZniffer.Models;
using Utils;
using ZWave.Xml.Application;
using ZWaveZnifferUI;
using System.Windows.Threading;
using ZWave.ZnifferApplication.Data;
using ZWaveZnifferUI.Controls;
using ZWave.ZnifferApplication;
using ZWaveZniffer;
using ZWaveZnifferUI.Properties;
using System.Windows.Data;

namespace ZWaveZnifferUI
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Created in OnStartup; OnExit and every handler below dereference it.
        /// </summary>
        MainViewModel VM;
        MainWindow MWindow;

        /// <summary>
        /// The open-progress dialog. It is null while none is showing, is created on IsShow, and is
        /// cleared once PercentValue reaches 100.
        /// </summary>
        ProgressDialog pd;

        protected override void OnExit(ExitEventArgs e)
        {
            // VM.Closing runs first, so the serialized UI settings are read only after it has
            // finished.
            VM.Closing();
            ZWaveZnifferUI.Properties.Settings.Default.UIStatusObject = VM.UISettingsSerialized;
            // Save persists the settings; without it the assignment above would be lost when the
            // process ends.
            ZWaveZnifferUI.Properties.Settings.Default.Save();
            base.OnExit(e);
        }

        protected override void OnStartup(StartupEventArgs e)
        {            
            base.OnStartup(e);
                        
            MWindow = new MainWindow();
            // These window events are hooked before Show, so the unsaved-log prompt and the
            // command-line file open apply from the first display.
            MWindow.Closing += new CancelEventHandler(window_Closing);
            MWindow.Loaded += new RoutedEventHandler(window_Loaded);
            VM = new MainViewModel();
            VM.SelectRangeCallback = SelectRangeCallback;
            VM.Dispatcher = MWindow.Dispatcher;
            VM.UISettingsSerialized = ZWaveZnifferUI.Properties.Settings.Default.UIStatusObject;
            // Each model object signals a dialog request through PropertyChanged; these
            // subscriptions are in place before the add-ins load and the window is shown.
            VM.OpenFileDialogMO.PropertyChanged += new PropertyChangedEventHandler(OpenFileDialogMO_PropertyChanged);
            VM.SaveFileDialogMO.PropertyChanged +=new PropertyChangedEventHandler(SaveFileDialogMO_PropertyChanged);            
            VM.MessageBoxMO.PropertyChanged += new PropertyChangedEventHandler(MessageBoxMO_PropertyChanged);
            VM.OpenFileVM.PropertyChanged += new PropertyChangedEventHandler(OpenFileVM_PropertyChanged);
            VM.FindFilterMO.PropertyChanged += new PropertyChangedEventHandler(FindFilterMO_PropertyChanged);
            VM.TraceCommentMO.PropertyChanged += new PropertyChangedEventHandler(TraceCommentMO_PropertyChanged);
            VM.GoToLineMO.PropertyChanged += new PropertyChangedEventHandler(GoToLineMO_PropertyChanged);          

            // Needs MWindow already built, because it adds dictionaries to the window and to its
            // trace window.
            LoadDataTemplateResources();

            AddinsLoader.LoadAddins(VM, MWindow);

            MWindow.DataContext = VM;
            MWindow.Show();           
        }

        /// <summary>
        /// Shows SelectPartialTrace modally for the given file and returns the chosen start and end
        /// positions, or null if the dialog is not accepted.
        /// </summary>
        Pair<long, long> SelectRangeCallback(FileInfo fileInfo)
        {
            Pair<long, long> result = null;
            SelectPartialTrace window = new SelectPartialTrace();
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.Owner = this.MainWindow;
            // The dialog passes a splitter offset and the total width; the controller turns them
            // into a DataChunk for this file.
            window.PositionCallback = (pos, length) =>
            {
                return VM.AppController.AppDocument_GetTimestampRequested(fileInfo, pos, length);
            };

            if (window.ShowDialog() == true)
            {
                result = new Pair<long, long>(window.FromPosition, window.ToPosition);
            }

            return result;
        }

        void OpenFileVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsShow" && VM.OpenFileVM.IsShow)
            {
                if (pd == null)
                {
                    pd = new ProgressDialog();
                    pd.DataContext = VM.OpenFileVM;
                    pd.Owner = MWindow;
                    pd.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                }

                // ShowDialog blocks this handler in a nested message loop until the PercentValue
                // branch below closes the dialog. If IsShow fires again before that, the same
                // dialog is reused.
                pd.ShowDialog();
            }
            else if (e.PropertyName == "PercentValue" && VM.OpenFileVM.PercentValue == 100)
            {
                if (pd != null)
                {
                    pd.Close();
                    // Clearing the field makes the next IsShow build a new dialog, since a closed
                    // WPF window cannot be shown again; a PercentValue of 100 with no dialog is
                    // ignored.
                    pd = null;
                }
            }
        }

        /// <summary>
        /// Shows GoToLineWindow prefilled with the current GoToValue. On OK, IsOk becomes true and
        /// GoToValue takes the typed number. Text that is not an int, such as "12a", leaves
        /// GoToValue unchanged while IsOk is still true. Resetting IsVisible does not reopen the
        /// dialog, because the check needs IsVisible to be true.
        /// </summary>
        void GoToLineMO_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsVisible" && VM.GoToLineMO.IsVisible)
            {
                GoToLineWindow window = new GoToLineWindow();
                window.DataContext = VM;
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                window.Owner = this.MWindow;
                window.valueTextBox.Text = VM.GoToLineMO.GoToValue.ToString();

                if (window.ShowDialog() == true)
                {
                    VM.GoToLineMO.IsOk = true;

                    int value;
                    if(int.TryParse(window.valueTextBox.Text, out value))
                    {
                        VM.GoToLineMO.GoToValue = value;
                    }                   
                }
                else
                {
                    VM.GoToLineMO.IsOk = false;
                }
                VM.GoToLineMO.IsVisible = false;
            }
        }
        /// <summary>
        /// The dialog binds to the whole view model, so its edits go straight there; only the
        /// accept or cancel result is copied to IsOk.
        /// </summary>
        void TraceCommentMO_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsVisible" && VM.TraceCommentMO.IsVisible)
            {
                TraceComment window = new TraceComment();
                window.DataContext = VM;
                window.Owner = this.MWindow;
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
               
                if (window.ShowDialog() == true)
                {
                    VM.TraceCommentMO.IsOk = true;                    
                }
                else
                {
                    VM.TraceCommentMO.IsOk = false;
                }
                VM.TraceCommentMO.IsVisible = false;
            }
        }

        /// <summary>
        /// Opens the find dialog modeless, so Show returns at once and IsOk is set true without
        /// waiting for the user. Each request makes a new window bound to the same FindFilterMO.
        /// </summary>
        void FindFilterMO_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsVisible" && VM.FindFilterMO.IsVisible)
            {
                FindDialogWindow window = new FindDialogWindow();
                window.DataContext = VM.FindFilterMO;
                window.Owner = this.MWindow;
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                window.Show();
                VM.FindFilterMO.IsOk = true;
                VM.FindFilterMO.IsVisible = false;
            }
        }

        /// <summary>
        /// Buttons selects the box: 1 is OK, 2 is OK/Cancel and 3 is Yes/No, and IsOk is true only
        /// for OK or Yes. For example, Buttons 3 with No clicked gives IsOk false. Any other value
        /// shows an OK box and leaves IsOk as it was.
        /// </summary>
        void MessageBoxMO_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsVisible" && VM.MessageBoxMO.IsVisible)
            {
                switch (VM.MessageBoxMO.Buttons)
                {
                    case 1:
                        MessageBox.Show(VM.MessageBoxMO.Text, VM.MessageBoxMO.Title, MessageBoxButton.OK);
                        VM.MessageBoxMO.IsOk = true;
                        break;
                    case 2:
                        if (MessageBox.Show(VM.MessageBoxMO.Text, VM.MessageBoxMO.Title, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                        {
                            VM.MessageBoxMO.IsOk = true;
                        }
                        else
                        {
                            VM.MessageBoxMO.IsOk = false;
                        }
                        break;
                    case 3:
                        if (MessageBox.Show(VM.MessageBoxMO.Text, VM.MessageBoxMO.Title, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            VM.MessageBoxMO.IsOk = true;
                        }
                        else
                        {
                            VM.MessageBoxMO.IsOk = false;
                        }
                        break;
                    default:
                        MessageBox.Show(VM.MessageBoxMO.Text, VM.MessageBoxMO.Title, MessageBoxButton.OK);
                        break;
                }

                VM.MessageBoxMO.IsVisible = false;
            }
        }

        /// <summary>
        /// On OK the chosen path is stored and IsOk is set; a cancelled dialog leaves FileName and
        /// IsOk unchanged. IsVisible is reset either way.
        /// </summary>
        void SaveFileDialogMO_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsVisible" && VM.SaveFileDialogMO.IsVisible)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = VM.SaveFileDialogMO.Filter;
                saveFileDialog.AddExtension = true;

                if (saveFileDialog.ShowDialog() == true)
                {
                    
                    VM.SaveFileDialogMO.FileName = saveFileDialog.FileName;
                    VM.SaveFileDialogMO.IsOk = true;
                }
                VM.SaveFileDialogMO.IsVisible = false;

                // A filtered save, once a file is chosen, writes only the items that pass the
                // current view's filter, in the view's order. View items are int indices into
                // InnerZnifferFrames, not frames.
                if (VM.SaveFileDialogMO.IsOk && VM.SaveFileDialogMO.Mode == SaveFileDialogModelObject.SaveMode.Filtered 
                    && VM.MainTraceVM.ViewSource is System.Windows.Data.ListCollectionView)
                {
                    System.Windows.Data.ListCollectionView view = (System.Windows.Data.ListCollectionView)VM.MainTraceVM.ViewSource;

                    // The calls go Begin, then one SavedDataItem per view item, then End; an empty
                    // view still produces Begin followed directly by End.
                    VM.AppController.AppDocument_SavedDataItemsBegin(saveFileDialog.FileName);                    

                    // Walking the view this way moves its current item, and when the loop ends the
                    // view is positioned past its last item.
                    if (view.MoveCurrentToFirst())
                    {
                        int index = (int)view.CurrentItem;
                        DataItem dataItem = VM.InnerZnifferFrames.GetItem(index);
                        VM.AppController.AppDocument_SavedDataItem(dataItem);                        
                        while (view.MoveCurrentToNext())
                        {
                            index = (int)view.CurrentItem;
                            dataItem = VM.InnerZnifferFrames.GetItem(index);
                            VM.AppController.AppDocument_SavedDataItem(dataItem);                            
                        }
                    }

                    VM.AppController.AppDocument_SavedDataItemsEnd();
                }
            }
        }

        /// <summary>
        /// Same request pattern as the save dialog: on OK the chosen path and IsOk are written, and
        /// IsVisible is reset either way.
        /// </summary>
        void OpenFileDialogMO_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsVisible" && VM.OpenFileDialogMO.IsVisible)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = VM.OpenFileDialogMO.Filter;

                if (openFileDialog.ShowDialog() == true)
                {
                    VM.OpenFileDialogMO.FileName = openFileDialog.FileName;
                    VM.OpenFileDialogMO.IsOk = true;
                }
                VM.OpenFileDialogMO.IsVisible = false;
            }
        }

        /// <summary>
        /// The first command-line argument after the executable path is loaded on startup if it
        /// names an existing file.
        /// </summary>
        void window_Loaded(object sender, RoutedEventArgs e)
        {
            string[] commandLineArgs = Environment.GetCommandLineArgs();
            if (commandLineArgs != null && commandLineArgs.Length > 1 && !String.IsNullOrEmpty(commandLineArgs[1]) && File.Exists(commandLineArgs[1]))
            {
                // Frames are cleared while the listener is paused, and the listener resumes before
                // the file is opened.
                VM.AppController.PauseListener();
                VM.ClearZnifferFrames();
                VM.AppController.ResumeListener();

                VM.OpenFileInner(commandLineArgs[1]);                
            }
        }

        /// <summary>
        /// With no unsaved data the window closes without asking; otherwise anything but OK cancels
        /// the close.
        /// </summary>
        void window_Closing(object sender, CancelEventArgs e)
        {
            // Check if the current log has been saved.
            if (VM.HasUnsavedData)
            {
                if (MessageBox.Show("The current log has not been saved." + Environment.NewLine +
                "Are you sure you want to clear the current log?", "Z-Wave Zniffer", MessageBoxButton.OKCancel) != MessageBoxResult.OK)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Adds the main-window resources to MWindow and the trace resources only to its trace
        /// window; both URIs point into this assembly.
        /// </summary>
        internal void LoadDataTemplateResources()
        {
            ResourceDictionary resourceDictionary = new ResourceDictionary();
            resourceDictionary.Source = new Uri("/ZWaveZnifferUI;component/MainWindowResources.xaml", UriKind.RelativeOrAbsolute);
            MWindow.Resources.MergedDictionaries.Add(resourceDictionary);

            ResourceDictionary resourceDictionary2 = new ResourceDictionary();
            resourceDictionary2.Source = new Uri("/ZWaveZnifferUI;component/TraceWindowResources.xaml", UriKind.RelativeOrAbsolute);
            MWindow.mTraceWindow.Resources.MergedDictionaries.Add(resourceDictionary2);
        }
    }
}
