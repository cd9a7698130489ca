/*
 * Wraps an optional action and an optional predicate for use as a UI command. Execute runs the
 * action, if any, without consulting CanExecute, then raises OnExecuted. CanExecute defers to the
 * predicate and reports true when none was given.
 */
using System;

namespace ZWaveZniffer.ViewModels
{
    public class TaskCommand
    {
        /// <summary>
        /// Raised after the action on every Execute call, including when no action was supplied by
        /// the parameterless constructor.
        /// </summary>
        public event Action OnExecuted;

        private Action<object> mExecute;        
        private Predicate<object> mCanExecute;        

        public string Text {get; set;}

        public TaskCommand()
        {
        }

        public TaskCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        public TaskCommand(Action<object> execute, Predicate<object> canExecute)
        {
            mExecute = execute;
            mCanExecute = canExecute;
        }

        public void Execute(object parameter)
        {
            if (mExecute != null)
            {                
                mExecute(parameter);
            }

            if (OnExecuted != null)
            {
                OnExecuted();
            }
        }

        public bool CanExecute(object parameter)
        {
            // A null predicate means the command is always executable, whatever the parameter.
            return (mCanExecute == null) ? true : mCanExecute(parameter);
        }

    }
}
