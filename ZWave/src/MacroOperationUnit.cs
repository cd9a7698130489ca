/*
 * Pairs an operation with its command handler and an optional callback, adding them to the timer
 * settings of OperationUnitBase. Shorter constructors pass no timer action, zero duration and no
 * expiry callback.
 */
using System;
using System.Xml.Serialization;
using ZWave.Enums;

namespace ZWave
{
    public class MacroOperationUnit : OperationUnitBase
    {
        public CommandHandler CommandHandler { get; set; }

        public OperationBase Operation { get; set; }

        /// <summary>
        /// Delegates cannot be serialized to XML, so XmlSerializer skips this property.
        /// </summary>
        [XmlIgnore]
        public Action<MacroOperationUnit> Func { get; set; }

        #region Constructors
        /// <summary>
        /// XmlSerializer needs a parameterless constructor.
        /// </summary>
        public MacroOperationUnit()
        {
        }

        public MacroOperationUnit(CommandHandler commandHandler, Action<MacroOperationUnit> func, OperationBase operation, TimerActions timerAction, TimeSpan timerDuration, Action timerExpiredAction)
            : base(timerAction, timerDuration, timerExpiredAction)
        {
            CommandHandler = commandHandler;
            Operation = operation;
            Func = func;
        }

        public MacroOperationUnit(CommandHandler commandHandler, Action<MacroOperationUnit> func, OperationBase operation, TimerActions timerAction)
            : this(commandHandler, func, operation, timerAction, TimeSpan.Zero, null)
        {
        }

        public MacroOperationUnit(CommandHandler commandHandler, Action<MacroOperationUnit> func, OperationBase operation)
            : this(commandHandler, func, operation, TimerActions.None, TimeSpan.Zero, null)
        {
        }

        /// <summary>
        /// Func stays null.
        /// </summary>
        public MacroOperationUnit(CommandHandler commandHandler, OperationBase operation)
            : this(commandHandler, null, operation)
        {
        }
        #endregion Constructors
    }
}
