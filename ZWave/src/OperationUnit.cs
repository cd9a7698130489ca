using System;
using System.Xml.Serialization;
using ZWave.Enums;

namespace ZWave
{
    /// <summary>
    /// The unit of command handler
    /// </summary>
    public class OperationUnit : OperationUnitBase
    {

        /// <summary>
        /// Command handler of the defined command message
        /// </summary>
        public CommandHandler CommandHandler { get; set; }

        /// <summary>
        /// A defined command message
        /// </summary>
        public CommandMessage CommandMessage { get; set; }

        /// <summary>
        /// Action that should be executed on completing the command message
        /// </summary>
        [XmlIgnore]
        public Action<OperationUnit> Func { get; set; }

        /// <summary>
        /// Ctor
        /// </summary>
        public OperationUnit() { }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="commandHandler">Command handler of the defined command message</param>
        /// <param name="func">Action that should be executed on completing the command message</param>
        /// <param name="commandMessage">A defined command message</param>
        /// <param name="timerAction">Action that should be made when the timer is expired</param>
        /// <param name="timerDuration">Duration of the timer counter</param>
        /// <param name="timerExpiredAction">Executing action when the timer expired</param>
        public OperationUnit(CommandHandler commandHandler, Action<OperationUnit> func, CommandMessage commandMessage,
            TimerActions timerAction, TimeSpan timerDuration, Action timerExpiredAction) : 
            base(timerAction, timerDuration, timerExpiredAction)
        {
            // Func may be null, because the two-argument constructor passes null. The overloads
            // without a duration pass TimeSpan.Zero and no expired action, even when timerAction
            // is not None.
            Func = func;
            // Values are stored as given, without null checks.
            CommandHandler = commandHandler;
            CommandMessage = commandMessage;
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="commandHandler">Command handler of the defined command message</param>
        /// <param name="func">Action that should be executed on completing the command message</param>
        /// <param name="commandMessage">A defined command message</param>
        /// <param name="timerAction">Action that should be made when the timer is expired</param>
        public OperationUnit(CommandHandler commandHandler, Action<OperationUnit> func, CommandMessage commandMessage,
            TimerActions timerAction) : this (commandHandler, func, commandMessage, timerAction, TimeSpan.Zero, null)
        {
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="commandHandler">Command handler of the defined command message</param>
        /// <param name="func">Action that should be executed on completing the command message</param>
        /// <param name="commandMessage">A defined command message</param>
        public OperationUnit(CommandHandler commandHandler, Action<OperationUnit> func, CommandMessage commandMessage) : this(commandHandler, func, commandMessage, TimerActions.None, TimeSpan.Zero, null)
        {
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="commandHandler">Command handler of the defined command message</param>
        /// <param name="commandMessage">A defined command message</param>
        public OperationUnit(CommandHandler commandHandler, CommandMessage commandMessage) : this(commandHandler, null, commandMessage)
        {
        }
    }
}
