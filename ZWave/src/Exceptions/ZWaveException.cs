/*
 * Base exception for the library, with a helper that names a method further up the call stack for
 * use in error messages.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace ZWave.Exceptions
{
    public class ZWaveException : ApplicationException
    {
        public ZWaveException(string message) : base(message) { }
        public ZWaveException(string message, Exception innerException) : base(message, innerException) { }
        
        public static string GetMethodName(int showCallingPointShifter/*currentFrameIsEqualTo1*/)
        {
            string name = "N/A";
            StackTrace st = new StackTrace();
            // Frame 0 is GetMethodName itself, so a shifter of 1 names the caller's caller; a
            // stack too shallow for that frame leaves the result "N/A".
            if (st.FrameCount > (1 + showCallingPointShifter))
            {
                StackFrame currentFrame = st.GetFrame(1 + showCallingPointShifter);
                MethodBase callerMethod = currentFrame.GetMethod();
                name = String.Format("{0}.{1}", callerMethod.DeclaringType.Name, callerMethod.Name);
            }
            return name;
        }
    }
}
