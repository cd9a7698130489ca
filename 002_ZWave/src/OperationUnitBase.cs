using System;
using ZWave.Enums;

namespace ZWave
{
    /// <summary>
    /// Holds a timer action, its duration and the callback to run when the timer expires; the
    /// defaults are no action, zero duration and no callback.
    /// </summary>
    public class OperationUnitBase
    {
        public TimerActions TimerAction { get; set; }

        public TimeSpan TimerDuration { get; set; }

        public Action TimerExpiredAction { get; set; }

        #region Constructors
        public OperationUnitBase(TimerActions timerAction, TimeSpan timerDuration, Action timerExpiredAction)
        {
            TimerAction = timerAction;
            TimerDuration = timerDuration;
            TimerExpiredAction = timerExpiredAction;
        }

        public OperationUnitBase(TimerActions timerAction)
            : this(timerAction, TimeSpan.Zero, null)
        {
        }

        public OperationUnitBase()
            : this(TimerActions.None, TimeSpan.Zero, null)
        {
        }
        #endregion Constructors
    }
}
