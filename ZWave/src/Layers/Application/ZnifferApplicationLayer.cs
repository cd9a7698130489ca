using System.Collections.Generic;
using ZWave.Layers.Session;
using ZWave.ZnifferApplication;

namespace ZWave.Layers.Application
{
    /// <summary>
    /// The capture device's application layer: the operations the capture application runs on its
    /// session, each as a blocking call that reports failure (null or false) when the device does not answer.
    /// </summary>
    public class ZnifferApplicationLayer : IApplicationLayer
    {
        /// <summary>
        /// Written into stored captures as their ApiType.
        /// </summary>
        public const byte API_TYPE = 0x5A;

        public byte ApiType
        {
            get { return API_TYPE; }
        }

        /// <summary>
        /// The session the operations run on; the transport is connected with its id.
        /// </summary>
        public SessionClient SessionClient { get; private set; }

        public void Init(ISessionLayer sessionLayer, ITransportLayer transportLayer, bool useExternalCommandClassesStorage)
        {
            SessionClient = sessionLayer.OpenSession();
        }

        private T Execute<T>(T operation) where T : OperationBase
        {
            new SessionLayerSync(SessionClient).Execute(operation);
            return operation;
        }

        public string GetVersion()
        {
            return Execute(new GetVersionOperation()).Version;
        }

        public List<RadioFrequency> GetFrequencies(out RadioFrequency current)
        {
            return Execute(new GetFrequenciesOperation()).GetFrequencies(out current);
        }

        public bool SetFrequency(byte code)
        {
            return Execute(new SetFrequencyOperation(code)).IsDone;
        }

        public bool Start()
        {
            return Execute(new StartOperation()).IsDone;
        }

        public bool Stop()
        {
            return Execute(new StopOperation()).IsDone;
        }
    }
}
