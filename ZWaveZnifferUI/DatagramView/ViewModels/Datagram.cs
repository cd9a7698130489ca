using System;
using System.Linq;
using Utils;

namespace ZWaveZnifferUI.DatagramView.ViewModels
{
    /// <summary>
    /// A datagram joined from the pieces that carried it: its bytes (zero where none arrived) and
    /// which of them arrived.
    /// </summary>
    public class Datagram
    {
        private readonly bool[] mArrived;

        public Datagram(byte source, string destination, int tag, int size)
        {
            Source = source;
            Destination = destination;
            Tag = tag;
            Data = new byte[size];
            mArrived = new bool[size];
        }

        public byte Source { get; private set; }
        public string Destination { get; private set; }
        /// <summary>
        /// The datagram tag or session id that the pieces carry.
        /// </summary>
        public int Tag { get; private set; }
        public byte[] Data { get; private set; }

        public bool IsComplete
        {
            get { return mArrived.All(x => x); }
        }

        public string DataText
        {
            get { return Tools.GetHex(Data, " ", false); }
        }

        /// <summary>
        /// Puts a piece's bytes at their offset. Bytes that arrived before again (a retransmission, or
        /// the next hop of a routed frame) change nothing; when arrived bytes differ, the piece belongs
        /// to a newer datagram under the same tag, and nothing is put.
        /// </summary>
        public bool Add(int offset, byte[] bytes)
        {
            int count = Math.Min(bytes.Length, Data.Length - offset);
            for (int i = 0; i < count; i++)
                if (mArrived[offset + i] && Data[offset + i] != bytes[i])
                    return false;
            for (int i = 0; i < count; i++)
            {
                Data[offset + i] = bytes[i];
                mArrived[offset + i] = true;
            }
            return true;
        }
    }
}
