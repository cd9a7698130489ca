using System;
using System.Collections.Generic;
using System.Linq;

namespace ZWave.Layers.Frame
{
    /// <summary>
    /// A base custom data frame class inherited from <see cref="IDataFrame"/> interface.
    /// </summary>
    public abstract class CustomDataFrame : IDataFrame
    {
        private readonly List<byte> mPayloadList = new List<byte>();
        private byte[] mPayload = null;
        /// <summary>
        /// Starts true so the first read of Payload builds the array. That array is empty, not
        /// null, when nothing was added.
        /// </summary>
        private volatile bool mIsNewPayload = true;

        /// <summary>
        /// A common frame header.
        /// If frame has not the header returns byte[0].
        /// </summary>
        public abstract byte[] Header { get; }

        /// <summary>
        /// Returns Single Cast, Multi Cast or Broadcast frame as a byte array.
        /// </summary>
        /// <returns>The full data frame</returns>
        public abstract byte[] GetFrameBuffer();

        /// <summary>
        /// For internal use only
        /// </summary>
        /// <param name="payload">Payload</param>
        public void AddPayload(byte[] payload)
        {
            // A null array makes AddRange throw ArgumentNullException.
            mPayloadList.AddRange(payload);
            // Marks the cached array stale, so the next Payload read copies the list again.
            mIsNewPayload = true;
        }
       
        /// <summary>
        /// For internal use only
        /// </summary>
        /// <param name="payload">Payload</param>
        public void AddPayload(byte payload)
        {
            mPayloadList.Add(payload);
            mIsNewPayload = true;
        }
        

        public byte ApiType { get; set; }

        /// <summary>
        /// Set by SessionLayer when the frame is handed to a session client.
        /// </summary>
        public long SessionLayerCounter { get; set; }

        public long FrameLayerCounter { get; set; }

        /// <summary>
        /// To access data frame by its session id
        /// </summary>
        public byte SessionId { get; set; }

        /// <summary>
        /// Notifies that frame was handled by ZWave stack. 
        /// It is true if any the following conditions are true:
        /// 1) The frame is outcome frame and operation signals that it should be handled
        /// 2) Stack is in write mode. We don't need to analize the hanging user frames, because it is stack's internal handling.
        /// </summary>
        public bool IsHandled { get; set; }

        /// <summary>
        /// Indicates tha frame is command or event frame
        /// </summary>
        public bool IsOutcome { get; set; }

        /// <summary>
        /// Indicetes that frame is invalid ACK/NAK/CAN
        /// </summary>
        public bool IsInvalid { get; set; }

        /// <summary>
        /// Indicates tha frame is ACK
        /// </summary>
        public bool IsAck { get; set; }

        /// <summary>
        /// Acknowledge value of received ACK/NACK
        /// </summary>
        public byte AckValue { get; set; }

        /// <summary>
        /// Payload as a byte array.
        /// </summary>
        public byte[] Payload
        {
            get
            {
                // Between adds, every read returns the same array instance, so changes made to it
                // show in later reads.
                if (mIsNewPayload)
                {
                    mIsNewPayload = false;
                    mPayload = mPayloadList.ToArray();
                }
                return mPayload;
            }
        }

        /// <summary>
        /// Return length of payload.
        /// </summary>
        public byte PayloadLength { get { return (byte)mPayloadList.LongCount(); } }

        /// <summary>
        /// Return system time stamp for saving rawlog.
        /// </summary>
        public DateTime SystemTimeStamp { get; set; }
    }
}
