using System;
using System.Timers;
using ZWave.Enums;
using TimerActions = ZWave.Enums.TimerActions;

namespace ZWave
{
    /// <summary>
    ///  Base class for the command operation unit
    /// </summary>
    public class OperationUnitBase
    {
        /// <summary>
        /// Timer action
        /// </summary>
        public TimerActions TimerAction { get; set; }

        /// <summary>
        /// Duration of the timer counter
        /// </summary>
        public TimeSpan TimerDuration { get; set; }

        /// <summary>
        /// Executing action when the timer expired
        /// </summary>
        public Action TimerExpiredAction { get; set; }

        /// <summary>
        /// Leaves TimerAction at its zero value, TimerDuration at zero and TimerExpiredAction null.
        /// </summary>
        public OperationUnitBase() { }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="timerAction">Action that should be made when the timer is expired</param>
        /// <param name="timerDuration">Duration of the timer counter</param>
        /// <param name="timerExpiredAction">Executing action when the timer expired</param>
        public OperationUnitBase(TimerActions timerAction, TimeSpan timerDuration, Action timerExpiredAction)
        {
            // All three values are stored as given, with no checks.
            TimerAction = timerAction;
            TimerDuration = timerDuration;
            TimerExpiredAction = timerExpiredAction;
        }
    }
}
