using System;
using ZWave.Enums;

namespace ZWave
{
    /// <summary>
    ///  Base class for the command operation unit.
    ///  Holds a timer action, its duration and the callback to run when the timer expires; the
    ///  defaults are no action, zero duration and no callback.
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

        #region Constructors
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

        public OperationUnitBase(TimerActions timerAction)
            : this(timerAction, TimeSpan.Zero, null)
        {
        }

        /// <summary>
        /// Leaves TimerAction at None, TimerDuration at zero and TimerExpiredAction null.
        /// </summary>
        public OperationUnitBase()
            : this(TimerActions.None, TimeSpan.Zero, null)
        {
        }
        #endregion Constructors
    }
}
