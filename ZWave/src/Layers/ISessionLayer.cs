/*
 * Session layer contract: initialized with a frame layer, it opens, closes and sends command
 * messages per byte session id.
 */
using ZWave.Layers.Session;

namespace ZWave.Layers
{
    public interface ISessionLayer
    {
        void Init(IFrameLayer frameLayer);

        SessionClient OpenSession();

        SessionClient OpenSession(byte sessionId);

        void CloseSession(byte sessionId);

        TimeoutManager TimeoutManager { get; }

        void SendCommandMessage(byte sessionId, CommandMessage commandMessage);
    }
}
