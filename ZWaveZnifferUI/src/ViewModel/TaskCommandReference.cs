/*
 * Wraps a TaskCommand in a Freezable that also implements ICommand, so it can be declared in XAML
 * and given the command through a binding. CanExecute and Execute forward to the wrapped command.
 * Change notification comes from CommandManager.RequerySuggested rather than from the command.
 */
namespace ZWaveZnifferUI.ViewModel
{
    using System;
    using System.Windows;
    using System.Windows.Input;

    using ZWaveZniffer.ViewModels;

    public class TaskCommandReference : Freezable, ICommand
    {
        /// <summary>
        /// Registered without a change callback, so setting Command triggers no extra work.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(TaskCommand), typeof(TaskCommandReference), new PropertyMetadata());

        public TaskCommandReference()
        {
        }

        public TaskCommand Command
        {
            get { return (TaskCommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        /// <summary>
        /// Freezable calls this to create new instances when cloning.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new TaskCommandReference();
        }
        
        #region ICommand Members
       
        public bool CanExecute(object parameter)
        {
            // Reports false until a command is set.
            return Command != null && Command.CanExecute(parameter);
        }

        public void Execute(object parameter)
        {
            // Depends on Command being set; CanExecute reports false when it isn't.
            Command.Execute(parameter);
        }

        public event EventHandler CanExecuteChanged
        {
            // Handlers are re-queried on WPF's global requery signal, not on changes in the
            // wrapped command.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // this can be used to hook up event handlers, etc.
            var tr = d as TaskCommandReference;
            if (tr != null)
            {
                var oldCommand = e.OldValue;
                var newCommand = e.NewValue;
            }
        }
        #endregion
    }
}
