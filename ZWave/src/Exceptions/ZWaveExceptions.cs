/*
 * Defines two ZWaveException subclasses, one for transport-layer failures and one for operation
 * failures, each with a static Throw helper that builds a message ending in "Failed" and throws
 * it.
 */
using System;

namespace ZWave.Exceptions
{
    /// <summary>
    /// Represents the exception when TransportLayer failed.
    /// </summary>
    public class TransportLayerException : ZWaveException
    {
        public TransportLayerException(string message, Exception innerException) : base(message, innerException) { }
        public TransportLayerException(string message) : base(message) { }

        /// <summary>
        /// Never returns normally; the message is whatever GetMethodName(1) returns, followed by "
        /// Failed".
        /// </summary>
        public static void Throw()
        {
            string message;
            message = GetMethodName(1) + " Failed";
            throw new TransportLayerException(message);
        }
    }

    /// <summary>
    /// Represents the exception when zwave operation falied
    /// </summary>
    public class OperationException : ZWaveException
    {
        public OperationException(string message, Exception innerException) : base(message, innerException) { }
        public OperationException(string message) : base(message) { }

        public static void Throw(string message)
        {
            string newMessage;
            // The caller's text comes after " Failed. ", so a message of "x" yields the
            // GetMethodName(1) result followed by " Failed. x".
            newMessage = GetMethodName(1) + " Failed. " + message;
            throw new OperationException(newMessage);
        }
    }
}
