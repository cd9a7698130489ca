using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace Utils
{
    /// <summary>
    /// Diagnostic output and the hex and node-id text helpers the layers, view models and converters share.
    /// </summary>
    public static class Tools
    {
        public static DateTime CurrentDateTime
        {
            get { return DateTime.Now; }
        }

        /// <summary>
        /// Writes a debug line: time, thread and the method callerDepth frames up the stack, then the message.
        /// </summary>
        public static void _writeDebugDiagnosticMessage(string message, bool isTimeShown, bool isThreadShown, int callerDepth = 1)
        {
            string line = "";
            if (isTimeShown)
                line += CurrentDateTime.ToString("HH:mm:ss.fff ");
            if (isThreadShown)
                line += "t" + Thread.CurrentThread.ManagedThreadId.ToString("000") + " ";
            var method = new StackFrame(callerDepth).GetMethod();
            if (method != null)
                line += method.DeclaringType.Name + "." + method.Name + ": ";
            Debug.WriteLine(line + message);
        }

        public static void _writeDebugDiagnosticExceptionMessage(string message)
        {
            Debug.WriteLine("Exception: " + message);
        }

        /// <summary>
        /// Two hex digits a byte, joined by separator, each prefixed with 0x when isHexPrefixed.
        /// </summary>
        public static string GetHex(byte[] data, string separator, bool isHexPrefixed)
        {
            return string.Join(separator, data.Select(b => (isHexPrefixed ? "0x" : "") + b.ToString("X2")).ToArray());
        }

        /// <summary>
        /// The reverse of GetHex: hex bytes separated by spaces, commas or dashes, with or without 0x.
        /// </summary>
        public static byte[] GetBytes(string text)
        {
            return text.Split(new[] { ' ', ',', '-', '\t' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(GetByte).ToArray();
        }

        /// <summary>
        /// A key written in hex, such as "0x20" or "20", to its byte.
        /// </summary>
        public static byte GetByte(string key)
        {
            key = key.Trim();
            if (key.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                key = key.Substring(2);
            return byte.Parse(key, NumberStyles.HexNumber);
        }

        public static string GetNodeIds(byte[] ids, string separator)
        {
            return string.Join(separator, ids.Select(id => id.ToString("000")).ToArray());
        }
    }
}
