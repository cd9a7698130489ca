using System;
using System.Collections.Generic;
using System.Linq;
using ZWave.Layers;
using ZWave.Xml.FrameHeader;

namespace ZWave.ZnifferApplication.Data
{
    /// <summary>
    /// A received radio frame (or wake-up beam) as the screens show it, parsed by ITU-T G.9959: home id (4),
    /// source, frame control (2), length, destination or multicast mask, routing header when routed,
    /// payload, checksum (XOR for 9.6k and 40k, CRC-16 for 100k).
    /// Frame control 1: bit 7 routed, bit 5 low power, bits 3-0 header type (1 singlecast, 2 multicast, 3 ack).
    /// Multicast mask: a control byte (bits 7-5 offset, bits 4-0 mask length), then the node bitmask.
    /// Routing header: status (bit 0 inbound, bit 1 routed ack, bit 2 routed error), hops (bits 7-4 repeater
    /// count, bits 3-0 index of the repeater sending, 0xF for an end node), the repeaters.
    /// </summary>
    public struct DataItem
    {
        public static DataItem Empty
        {
            get { return new DataItem(); }
        }

        public bool IsEmpty
        {
            get { return DataBuffer == null; }
        }

        public bool IsNotEmpty
        {
            get { return !IsEmpty; }
        }

        /// <summary>
        /// 1-based number in arrival order, given by the controller.
        /// </summary>
        public int LineNo { get; set; }
        public DateTime CreatedAt { get; private set; }
        /// <summary>
        /// Speed code: 0 = 9.6k, 1 = 40k, 2 = 100k.
        /// </summary>
        public byte Speed { get; private set; }
        public byte Channel { get; private set; }
        public byte Rssi { get; private set; }
        public byte[] HomeId { get; private set; }
        public byte Source { get; private set; }
        public byte[] Destination { get; private set; }
        public byte HeaderType { get; private set; }
        public byte[] Repeaters { get; private set; }
        /// <summary>
        /// The repeater sending a routed frame outward (0: its source).
        /// </summary>
        public byte SrcHop { get; private set; }
        /// <summary>
        /// The repeater receiving the current hop (0: the end node).
        /// </summary>
        public byte DestHop { get; private set; }
        public int RoutesCount { get; private set; }
        public bool IsLow { get; private set; }
        public bool IsCrcOk { get; private set; }
        public bool IsWakeupBeam { get; private set; }
        /// <summary>
        /// The number of consecutive beams to the same node, this one included.
        /// </summary>
        public int WakeupCounter { get; private set; }
        public byte[] Payload { get; private set; }
        /// <summary>
        /// The radio frame's bytes.
        /// </summary>
        public byte[] DataBuffer { get; private set; }

        /// <summary>
        /// Parses a device report; previous is the item made before it, which counts consecutive beams.
        /// </summary>
        public DataItem(DataFrame frame, DataItem previous)
            : this()
        {
            DataBuffer = frame.RadioFrame;
            CreatedAt = frame.SystemTimeStamp;
            Speed = frame.Speed;
            Channel = frame.Channel;
            Rssi = frame.Rssi;
            IsWakeupBeam = frame.IsWakeupBeam;
            Repeaters = new byte[0];
            Payload = new byte[0];
            if (IsWakeupBeam)
            {
                IsCrcOk = true;
                Destination = DataBuffer.Skip(1).Take(1).ToArray();
                WakeupCounter = previous.IsWakeupBeam && previous.Destination.SequenceEqual(Destination) ? previous.WakeupCounter + 1 : 1;
                HeaderType = HeaderStore.GetHeaderType(Speed, DataBuffer, true);
            }
            else
            {
                try
                {
                    Parse(DataBuffer);
                    HeaderType = IsCrcOk ? HeaderStore.GetHeaderType(Speed, DataBuffer, false) : HeaderStore.H_CRC_FALSE;
                }
                catch (IndexOutOfRangeException)
                {
                    HeaderType = HeaderStore.H_UNKNOWN;
                }
            }
        }

        private void Parse(byte[] f)
        {
            int checksumLength = Speed == 2 ? 2 : 1;
            int end = f.Length - checksumLength;
            if (Speed == 2)
                IsCrcOk = DataChunk.GetCrc16(f, 0, end) == (f[end] << 8 | f[end + 1]);
            else
                IsCrcOk = DataFrame.GetChecksum(f, 0, end) == f[end];
            HomeId = f.Take(4).ToArray();
            Source = f[4];
            IsLow = (f[5] & 0x20) != 0;
            int pos = 9;
            if ((f[5] & 0x0F) == 2)
            {
                int maskLength = f[8] & 0x1F, offset = f[8] >> 5;
                var nodes = new List<byte>();
                for (int i = 0; i < maskLength * 8; i++)
                    if ((f[9 + i / 8] >> (i % 8) & 1) != 0)
                        nodes.Add((byte)((offset * 32 + i / 8) * 8 + i % 8 + 1));
                Destination = nodes.ToArray();
                pos += maskLength;
            }
            else
            {
                Destination = new[] { f[8] };
                if ((f[5] & 0x80) != 0)
                {
                    RoutesCount = f[10] >> 4;
                    Repeaters = f.Skip(11).Take(RoutesCount).ToArray();
                    SetHops((f[9] & 1) != 0, f[10] & 0x0F);
                    pos = 11 + RoutesCount;
                }
            }
            Payload = f.Skip(pos).Take(end - pos).ToArray();
        }

        /// <summary>
        /// Outward the route runs up the repeater list, inward (routed ack or error) down it.
        /// </summary>
        private void SetHops(bool isInbound, int sending)
        {
            bool isEndNode = sending >= RoutesCount;
            SrcHop = isEndNode ? (byte)0 : Repeaters[sending];
            int receiving = isInbound ? (isEndNode ? RoutesCount - 1 : sending - 1) : (isEndNode ? 0 : sending + 1);
            DestHop = receiving >= 0 && receiving < RoutesCount ? Repeaters[receiving] : (byte)0;
        }
    }
}
