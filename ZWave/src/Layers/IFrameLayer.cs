/*
 * Frame layer contract: Init attaches a transport layer, clients start and close per session id,
 * and frames surface as IDataFrame events.
 */
using System;
using ZWave;

namespace ZWave.Layers
{
    public interface IFrameLayer
    {
        void Init(ITransportLayer transportLayer);

        void Write(byte sessionId, CommandMessage commandMessage);
        void StartClient(byte sessionId);

        void CloseClient(byte sessionId);

        bool ReadMode { get; }

        event Action<IDataFrame> FrameTransmition;
    }
}
