/*
 * Exception for an operation that did not finish; Throw builds its message from the name of the
 * method that called it.
 */
using System;

namespace ZWave.Exceptions
{
    public class RequestTimeoutException : ZWaveException
    {
        public RequestTimeoutException(string message, Exception innerException)
            : base(message, innerException) { }

        public RequestTimeoutException(string message) : base(message) { }

        public static void Throw()
        {
            // GetMethodName(1) skips Throw itself, so a call from SessionLayerSync.Execute gives
            // "SessionLayerSync.Execute Failed".
            string message = GetMethodName(1) + " Failed";
            throw new RequestTimeoutException(message);
        }
    }
}
