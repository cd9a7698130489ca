using System;
using System.Xml.Serialization;
using ZWave.Enums;

namespace ZWave
{
    /// <summary>
    /// The unit of single cast command handler
    /// </summary>
    public class CompletedOperationUnit : OperationUnitBase
    {
        /// <summary>
        /// Operation whose completion is awaited
        /// </summary>
        public OperationBase CompletedOperation { get; set; }

        /// <summary>
        /// A defined command message
        /// </summary>
        public CommandMessage CommandMessage { get; set; }

        /// <summary>
        /// Action that should be executed on completing the command message
        /// </summary>
        [XmlIgnore]
        public Action<CompletedOperationUnit> Func { get; set; }

        /// <summary>
        /// Ctor
        /// </summary>
        public CompletedOperationUnit() { }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="completedOperation">Operation whose completion is awaited</param>
        /// <param name="func">Action that should be executed on completing the command message</param>
        /// <param name="commandMessage">A defined command message</param>
        /// <param name="timerAction">Action that should be made when the timer is expired</param>
        /// <param name="timerDuration">Duration of the timer counter</param>
        /// <param name="timerExpiredAction">Executing action when the timer expired</param>
        public CompletedOperationUnit(OperationBase completedOperation, Action<CompletedOperationUnit> func, CommandMessage commandMessage, TimerActions timerAction, TimeSpan timerDuration, Action timerExpiredAction)
            : base(timerAction, timerDuration, timerExpiredAction)
        {
            // The operation whose end this unit waits for, stored without a null check. The
            // shorter overloads pass TimeSpan.Zero and a null expired action, and the three- and
            // two-argument ones also pass TimerActions.None.
            CompletedOperation = completedOperation;
            CommandMessage = commandMessage;
            // Null when built with the two-argument constructor.
            Func = func;
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="completedOperation">Operation whose completion is awaited</param>
        /// <param name="func">Action that should be executed on completing the command message</param>
        /// <param name="commandMessage">A defined command message</param>
        /// <param name="timerAction">Action that should be made when the timer is expired</param>
        public CompletedOperationUnit(OperationBase completedOperation, Action<CompletedOperationUnit> func, CommandMessage commandMessage, TimerActions timerAction)
            : this(completedOperation, func, commandMessage, timerAction, TimeSpan.Zero, null)
        {
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="completedOperation">Operation whose completion is awaited</param>
        /// <param name="func">Action that should be executed on completing the command message</param>
        /// <param name="commandMessage">A defined command message</param>
        public CompletedOperationUnit(OperationBase completedOperation, Action<CompletedOperationUnit> func, CommandMessage commandMessage)
            : this(completedOperation, func, commandMessage, TimerActions.None, TimeSpan.Zero, null)
        {
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="completedOperation">Operation whose completion is awaited</param>
        /// <param name="commandMessage">A defined command message</param>
        public CompletedOperationUnit(OperationBase completedOperation, CommandMessage commandMessage)
            : this(completedOperation, null, commandMessage)
        {
        }
    }
    /// <summary>
    /// The unit of single cast command handler
    /// </summary>
    public class CompletedMacroOperationUnit : OperationUnitBase
    {
        /// <summary>
        /// Operation whose completion is awaited
        /// </summary>
        public OperationBase CompletedOperation { get; set; }

        /// <summary>
        /// A defined operation
        /// </summary>
        public OperationBase Operation { get; set; }

        /// <summary>
        /// Action that should be executed on completing the operation
        /// </summary>
        [XmlIgnore]
        public Action<CompletedMacroOperationUnit> Func { get; set; }

        /// <summary>
        /// Ctor
        /// </summary>
        public CompletedMacroOperationUnit() { }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="completedOperation">Operation whose completion is awaited</param>
        /// <param name="func">Action that should be executed on completing the operation</param>
        /// <param name="operation">A defined operation</param>
        /// <param name="timerAction">Action that should be made when the timer is expired</param>
        /// <param name="timerDuration">Duration of the timer counter</param>
        /// <param name="timerExpiredAction">Executing action when the timer expired</param>
        public CompletedMacroOperationUnit(OperationBase completedOperation, Action<CompletedMacroOperationUnit> func, OperationBase operation, TimerActions timerAction, TimeSpan timerDuration, Action timerExpiredAction)
            : base(timerAction, timerDuration, timerExpiredAction)
        {
            // Same pattern as CompletedOperationUnit, but the follow-up is a whole OperationBase
            // rather than a CommandMessage.
            CompletedOperation = completedOperation;
            Operation = operation;
            // Null when built with the two-argument constructor.
            Func = func;
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="completedOperation">Operation whose completion is awaited</param>
        /// <param name="func">Action that should be executed on completing the operation</param>
        /// <param name="operation">A defined operation</param>
        /// <param name="timerAction">Action that should be made when the timer is expired</param>
        public CompletedMacroOperationUnit(OperationBase completedOperation, Action<CompletedMacroOperationUnit> func, OperationBase operation, TimerActions timerAction)
            : this(completedOperation, func, operation, timerAction, TimeSpan.Zero, null)
        {
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="completedOperation">Operation whose completion is awaited</param>
        /// <param name="func">Action that should be executed on completing the operation</param>
        /// <param name="operation">A defined operation</param>
        public CompletedMacroOperationUnit(OperationBase completedOperation, Action<CompletedMacroOperationUnit> func, OperationBase operation)
            : this(completedOperation, func, operation, TimerActions.None, TimeSpan.Zero, null)
        {
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="completedOperation">Operation whose completion is awaited</param>
        /// <param name="operation">A defined operation</param>
        public CompletedMacroOperationUnit(OperationBase completedOperation, OperationBase operation)
            : this(completedOperation, null, operation)
        {
        }
    }
}
