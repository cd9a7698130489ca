/*
 * Describes a frame as a header plus a payload, along with metadata: session and layer counters, a
 * session id, a timestamp and flags for direction, handling, validity and acknowledgement.
 */
using System;

namespace ZWave.Layers
{
    public interface IDataFrame
    {
        byte ApiType { get; set; }
        byte[] Header { get; }
        byte[] Payload { get; }
        long SessionLayerCounter { get; set; }
        long FrameLayerCounter { get; set; }
        byte SessionId { get; set; }
        DateTime SystemTimeStamp { get; set; }
        bool IsOutcome { get; set; }
        bool IsHandled { get; set; }
        bool IsInvalid { get; set; }
        bool IsAck { get; set; }
        byte[] GetFrameBuffer();
        void AddPayload(byte[] payload);
        void AddPayload(byte payload);
        /// <summary>
        /// As a byte, the reported payload length can be at most 255.
        /// </summary>
        byte PayloadLength { get; }
        byte AckValue { get; set; }
    }
}
