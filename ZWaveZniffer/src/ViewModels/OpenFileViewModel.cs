/*
 * View model for the open-file progress dialog, exposing bindable title, text, file name,
 * visibility and a progress value, plus three commands. After Init hands it the MainViewModel,
 * progress reported by the application controller goes through a handler that marshals it onto the
 * UI dispatcher and into PercentValue. The cancel-open command calls back into the same
 * controller. Init must run before the cancel command executes or progress arrives, since both go
 * through VM.
 */
using System;
using System.ComponentModel;
using Microsoft.Win32;
using ZWave.ZnifferApplication.Data;
using ZWaveZniffer.Models;
using ZWaveZniffer.Properties;
using ZWave.ZnifferApplication;
using System.Windows.Threading;

namespace ZWaveZniffer.ViewModels
{
    public class OpenFileViewModel : INotifyPropertyChanged
    {
        public MainViewModel VM { get; set; }
        #region Init

        /// <summary>
        /// Commands are created here, before Init, so bindings can attach to them right away; each
        /// can-execute method returns true, so all three stay enabled.
        /// </summary>
        public OpenFileViewModel()
        {
            CommandOpen = new TaskCommand(CommandOpenExecute, CommandOpenCanExecute);
            CommandCancelOpen = new TaskCommand(CommandCancelOpenExecute, CommandCancelOpenCanExecute);
            CommandCancelParse = new TaskCommand(CommandCancelParseExecute, CommandCancelParseCanExecute);
        }
        public void Init(MainViewModel vm)
        {
            this.VM = vm;
            // Each call to Init adds another handler, so calling it twice makes every progress
            // report update PercentValue twice.
            this.VM.AppController.OpenFileProgressChanged += new Action<byte>(AppController_OpenFileProgressChanged);
        }

        void AppController_OpenFileProgressChanged(byte value)
        {
            // Invoke runs the assignment synchronously on the dispatcher's thread, so PercentValue
            // and its change notification happen there even when the controller reports from a
            // worker thread, and the reporting thread waits until the update is done.
            this.VM.Dispatcher.Invoke(new Action(delegate()
            {
                this.PercentValue = value;
            }
            ));
        }

        #endregion //Init
        #region Commands

        public TaskCommand CommandOpen { get; set; }
        public TaskCommand CommandCancelOpen { get; set; }
        public TaskCommand CommandCancelParse { get; set; }

        void CommandOpenExecute(object parameter)
        {
        }
        public bool CommandOpenCanExecute(object parameter) { return true; }

        void CommandCancelOpenExecute(object parameter)
        {
            // Cancellation is delegated to the application controller; this view model keeps no
            // cancel state of its own.
            this.VM.AppController.AppDocument_OpenCanceled();
        }
        public bool CommandCancelOpenCanExecute(object parameter) { return true; }
        void CommandCancelParseExecute(object parameter)
        {
        }
        public bool CommandCancelParseCanExecute(object parameter) { return true; }

        #endregion //Commands or UI interaction
        #region Session Methods

        string mTitle = "Open File";
        #endregion //Session Methods

        #region Binding Targets
        bool mIsShow = false;
        public bool IsShow
        {
            get { return mIsShow; }
            set { mIsShow = value; RaisePropertyChanged("IsShow"); }
        }
        string mFileName;
        public string FileName
        {
            get { return mFileName; }
            set { mFileName = value; RaisePropertyChanged("FileName"); }
        }
        public string Title
        {
            get { return mTitle; }
            set { mTitle = value; RaisePropertyChanged("Title"); }
        }
        string mText;
        public string Text
        {
            get { return mText; }
            set { mText = value; RaisePropertyChanged("Text"); }
        }
        byte mPercentValue;
        public byte PercentValue
        {
            get { return mPercentValue; }
            set { mPercentValue = value; RaisePropertyChanged("PercentValue"); }
        }
        #endregion //Binding Targets
        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion //INotifyPropertyChanged implementation
    }
}
