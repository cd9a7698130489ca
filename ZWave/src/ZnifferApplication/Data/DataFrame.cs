using System;
using System.Linq;
using ZWave.Layers.Frame;

namespace ZWave.ZnifferApplication.Data
{
    /// <summary>
    /// One message of the capture device's protocol (see ZnifferFrameLayer): a command the host wrote,
    /// the device's response to it, or its report of a received radio frame or wake-up beam.
    /// Payload is the message's data; a report's data is speed code, channel, RSSI and the radio bytes.
    /// </summary>
    public class DataFrame : CustomDataFrame
    {
        public const byte SOF_COMMAND = 0x23;
        public const byte SOF_REPORT = 0x21;
        public const byte CMD_GET_VERSION = 0x01;
        public const byte CMD_GET_FREQUENCIES = 0x02;
        public const byte CMD_SET_FREQUENCY = 0x03;
        public const byte CMD_START = 0x04;
        public const byte CMD_STOP = 0x05;
        public const byte REPORT_FRAME = 0x01;
        public const byte REPORT_WAKEUP_BEAM = 0x02;

        private readonly byte[] mBuffer;

        /// <summary>
        /// Takes a whole message: SOF, type, length, data, checksum.
        /// </summary>
        public DataFrame(byte[] buffer)
        {
            mBuffer = buffer;
            AddPayload(buffer.Skip(3).Take(buffer[2]).ToArray());
        }

        /// <summary>
        /// Builds a message of the given SOF and type around data, with its length and checksum.
        /// </summary>
        public static byte[] CreateBuffer(byte sof, byte type, byte[] data)
        {
            data = data ?? new byte[0];
            byte[] buffer = new byte[data.Length + 4];
            buffer[0] = sof;
            buffer[1] = type;
            buffer[2] = (byte)data.Length;
            data.CopyTo(buffer, 3);
            buffer[buffer.Length - 1] = GetChecksum(buffer, 1, data.Length + 2);
            return buffer;
        }

        /// <summary>
        /// 0xFF XOR every byte from offset (type, length and data).
        /// </summary>
        public static byte GetChecksum(byte[] buffer, int offset, int count)
        {
            byte checksum = 0xFF;
            for (int i = offset; i < offset + count; i++)
                checksum ^= buffer[i];
            return checksum;
        }

        /// <summary>
        /// SOF and type: what a command's handler waits for.
        /// </summary>
        public override byte[] Header
        {
            get { return new[] { mBuffer[0], mBuffer[1] }; }
        }

        public override byte[] GetFrameBuffer()
        {
            return mBuffer;
        }

        public bool IsReport
        {
            get { return mBuffer[0] == SOF_REPORT && Payload.Length >= 3; }
        }

        public bool IsWakeupBeam
        {
            get { return IsReport && mBuffer[1] == REPORT_WAKEUP_BEAM; }
        }

        /// <summary>
        /// Speed code of a report: 0 = 9.6k, 1 = 40k, 2 = 100k.
        /// </summary>
        public byte Speed
        {
            get { return Payload[0]; }
        }

        public byte Channel
        {
            get { return Payload[1]; }
        }

        public byte Rssi
        {
            get { return Payload[2]; }
        }

        /// <summary>
        /// The radio frame (or beam) bytes of a report.
        /// </summary>
        public byte[] RadioFrame
        {
            get { return Payload.Skip(3).ToArray(); }
        }
    }
}
