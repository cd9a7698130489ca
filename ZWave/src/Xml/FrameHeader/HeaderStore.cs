using System.Collections.Generic;
using System.Linq;

namespace ZWave.Xml.FrameHeader
{
    /// <summary>
    /// The loaded header types by key, and the two header types outside the table.
    /// </summary>
    public static class HeaderStore
    {
        /// <summary>
        /// A frame whose checksum failed.
        /// </summary>
        public const byte H_CRC_FALSE = 0xFE;
        /// <summary>
        /// A frame no header type recognises.
        /// </summary>
        public const byte H_UNKNOWN = 0xFF;

        public static Dictionary<byte, Header> Headers { get; set; }

        /// <summary>
        /// The key of the first header type, in key order, that recognises the frame; H_UNKNOWN when none does.
        /// </summary>
        public static byte GetHeaderType(byte speed, byte[] data, bool isWakeupBeam)
        {
            var headers = Headers;
            if (headers != null)
                foreach (var header in headers.Values.OrderBy(x => x.Key))
                    if (header.Matches(speed, data, isWakeupBeam))
                        return header.Key;
            return H_UNKNOWN;
        }
    }
}
