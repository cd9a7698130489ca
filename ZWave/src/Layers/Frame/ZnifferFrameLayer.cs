using System;
using System.Collections.Generic;
using System.Threading;
using ZWave.ZnifferApplication.Data;

namespace ZWave.Layers.Frame
{
    /// <summary>
    /// The frame layer of the capture device (a radio receiver on a serial port or socket).
    /// <para>
    /// The byte protocol between host and device. Every message is
    ///   SOF | Type | Length | Data (Length bytes) | Checksum
    /// where Checksum is 0xFF XOR Type XOR Length XOR every data byte.
    /// SOF 0x23 marks a command the host sends and the device's response to it (same Type):
    ///   0x01 get version      response: major, minor
    ///   0x02 get frequencies  response: current code, then per frequency: code, name length, ASCII name
    ///   0x03 set frequency    data: code;  response: 1 done, 0 refused
    ///   0x04 start receiving  response: 1 done, 0 refused
    ///   0x05 stop receiving   response: 1 done, 0 refused
    /// SOF 0x21 marks a report the device sends while receiving:
    ///   0x01 radio frame      data: speed code (0 = 9.6k, 1 = 40k, 2 = 100k), channel, RSSI, the frame's bytes
    ///   0x02 wake-up beam     data: speed code, channel, RSSI, the beam's bytes
    /// A byte that starts no message, or a message whose checksum fails, is skipped.
    /// </para>
    /// </summary>
    public class ZnifferFrameLayer : IFrameLayer
    {
        private const int MIN_MESSAGE_SIZE = 4;
        private ITransportLayer mTransportLayer;
        private long mCounter;
        /// <summary>
        /// Bytes not yet parsed, per session and direction.
        /// </summary>
        private readonly Dictionary<int, List<byte>> mBuffers = new Dictionary<int, List<byte>>();

        public event Action<IDataFrame> FrameTransmition;

        /// <summary>
        /// True while the frames being raised come from a stored file that is being replayed.
        /// </summary>
        public bool ReadMode { get; private set; }

        public void Init(ITransportLayer transportLayer)
        {
            mTransportLayer = transportLayer;
            mTransportLayer.DataReceived += TransportLayer_DataReceived;
        }

        public void StartClient(byte sessionId)
        {
            lock (mBuffers)
            {
                mBuffers[Key(sessionId, false)] = new List<byte>();
                mBuffers[Key(sessionId, true)] = new List<byte>();
            }
        }

        public void CloseClient(byte sessionId)
        {
            lock (mBuffers)
            {
                mBuffers.Remove(Key(sessionId, false));
                mBuffers.Remove(Key(sessionId, true));
            }
        }

        public void Write(byte sessionId, CommandMessage commandMessage)
        {
            byte[] header = commandMessage.Header;
            byte[] buffer = DataFrame.CreateBuffer(header[0], header[1], commandMessage.PayloadData);
            mTransportLayer.Write(sessionId, buffer, false);
            // Raised outside the lock: the session layer writes while it holds its own lock.
            Raise(new DataFrame(buffer) { SessionId = sessionId, IsOutcome = true, SystemTimeStamp = DateTime.Now });
        }

        private static int Key(byte sessionId, bool isOutcome)
        {
            return sessionId * 2 + (isOutcome ? 1 : 0);
        }

        private void TransportLayer_DataReceived(byte sessionId, DataChunk chunk)
        {
            lock (mBuffers)
            {
                List<byte> buffer;
                if (!mBuffers.TryGetValue(Key(sessionId, chunk.IsOutcome), out buffer))
                    mBuffers[Key(sessionId, chunk.IsOutcome)] = buffer = new List<byte>();
                buffer.AddRange(chunk.DataBuffer);
                ReadMode = chunk.IsFromStorage;
                byte[] message;
                while ((message = TakeMessage(buffer)) != null)
                    Raise(new DataFrame(message) { SessionId = sessionId, IsOutcome = chunk.IsOutcome, SystemTimeStamp = chunk.TimeStamp });
            }
        }

        /// <summary>
        /// Removes and returns the first whole message of the buffer, dropping bytes that start none;
        /// null when the buffer holds no whole message yet.
        /// </summary>
        private static byte[] TakeMessage(List<byte> buffer)
        {
            while (buffer.Count > 0)
            {
                if (buffer[0] != DataFrame.SOF_COMMAND && buffer[0] != DataFrame.SOF_REPORT)
                {
                    buffer.RemoveAt(0);
                    continue;
                }
                if (buffer.Count < MIN_MESSAGE_SIZE || buffer.Count < buffer[2] + MIN_MESSAGE_SIZE)
                    return null;
                byte[] message = buffer.GetRange(0, buffer[2] + MIN_MESSAGE_SIZE).ToArray();
                if (DataFrame.GetChecksum(message, 1, message.Length - 2) == message[message.Length - 1])
                {
                    buffer.RemoveRange(0, message.Length);
                    return message;
                }
                buffer.RemoveAt(0);
            }
            return null;
        }

        private void Raise(DataFrame frame)
        {
            frame.FrameLayerCounter = Interlocked.Increment(ref mCounter);
            if (FrameTransmition != null)
                FrameTransmition(frame);
        }
    }
}
