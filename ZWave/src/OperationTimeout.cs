using System;
using System.Xml.Serialization;

namespace ZWave
{
    /// <summary>
    /// Holds control data for limited runing time.
    /// </summary>
    public class OperationTimeout
    {
        /// <summary>
        /// Contains unique id per timeout control.
        /// </summary>
        [XmlIgnore]
        public Guid Id { get; private set; }

        /// <summary>
        /// Link to operation contened the timeout control.
        /// </summary>
        public OperationBase OwnerOperation { get; set; }

        /// <summary>
        /// Defines timeout duration.
        /// </summary>
        public TimeSpan Timeout { get; set; }

        /// <summary>
        /// Elapsed time of the timeout control.
        /// </summary>
        public TimeSpan Elapsed { get; set; }

        /// <summary>
        /// Action executed when the timeout expires.
        /// </summary>
        [XmlIgnore]
        public Action OnExpired { get; set; }

        /// <summary>
        /// Ctor
        /// </summary>
        public OperationTimeout() { }

        /// <summary>
        /// Initialize a timeout instance.
        /// </summary>
        /// <param name="timeout">Time span</param>
        /// <param name="onExpired">Handler for expired event</param>
        /// <param name="ownerOperation">Link to operation</param>
        public OperationTimeout(TimeSpan timeout, Action onExpired, OperationBase ownerOperation)
        {
            OwnerOperation = ownerOperation;
            Timeout = timeout;
            // TimeoutManager advances this in 200 ms steps and expires the entry once it is
            // greater than Timeout. A zero Timeout therefore expires on the first tick.
            Elapsed = new TimeSpan(0);
            OnExpired = onExpired;
            // Each instance gets a new Guid, which TimeoutManager.ClearTimer uses to find the
            // entry.
            Id = Guid.NewGuid();
        }

    }
}
