using System;

namespace ZWave
{
    /// <summary>
    /// A delegation method for processing Z-Wave information
    /// </summary>
    /// <param name="message">String for sending to callback</param>
    /// <param name="args">Arguments of command data for sending to callback</param>
    public delegate void FormattedStringDelegate(string message, params object[] args);

    /// <summary>
    /// Statuses of the operation processes
    /// </summary>
    public enum OperationStates
    {
        /// <summary>
        /// The opeartion is queued
        /// </summary>
        Queued,

        /// <summary>
        /// The opeartion is running
        /// </summary>
        Running,

        /// <summary>
        /// The opeartion is completed
        /// </summary>
        Completed,

        /// <summary>
        /// The opeartion is runned and completed
        /// </summary>
        RunThenCompleted,

        /// <summary>
        /// The opeartion is runned and failed
        /// </summary>
        RunThenFailed,

        /// <summary>
        /// The opeartion is status failed
        /// </summary>
        Failed
    }
}
