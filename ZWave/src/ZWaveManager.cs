/*
 * Builds the four-layer communication stack from a frame layer and an application layer supplied
 * by the caller. The constructor stores the log callback and builds the stack, and the properties
 * give read access to each layer.
 */
using System;
using ZWave.Layers;
using ZWave.Layers.Application;
using ZWave.Layers.Frame;
using ZWave.Layers.Session;
using ZWave.Layers.Transport;

namespace ZWave
{
    public class ZWaveManager
    {
        private ITransportLayer mTransportLayer;
        private IFrameLayer mFrameLayer;
        private ISessionLayer mSessionLayer;
        private IApplicationLayer mApplicationLayer;

        public ITransportLayer TransportLayer
        {
            get { return mTransportLayer; }
        }

        public IFrameLayer FrameLayer
        {
            get { return mFrameLayer; }
        }

        public ISessionLayer SessionLayer
        {
            get { return mSessionLayer; }
        }

        public IApplicationLayer ApplicationLayer
        {
            get { return mApplicationLayer; }
        }

        private FormattedStringDelegate logger;

        public ZWaveManager(IFrameLayer frameLayer, IApplicationLayer applicationLayer, FormattedStringDelegate logCallback)
        {
            logger = logCallback;

            // if no callbacks for diagnostics defined
            if (logger == null)
            {
                // A no-op delegate keeps logger non-null, so it can be called without a null
                // check.
                logger = delegate(String e, Object[] x) { return; };

            }            
            InitLayers(frameLayer, applicationLayer);
        }

        private void InitLayers(IFrameLayer frameLayer, IApplicationLayer applicationLayer)
        {
            // The transport is built from the application layer's ApiType, so applicationLayer
            // must not be null.
            mTransportLayer = new TransportLayer(applicationLayer.ApiType);
            mFrameLayer = frameLayer;
            // Layers are initialised bottom-up: each Init receives the layer below it, which must
            // already exist, and the application layer gets both the session and the transport
            // layers.
            mFrameLayer.Init(mTransportLayer);
            mSessionLayer = new SessionLayer();
            mSessionLayer.Init(mFrameLayer);
            mApplicationLayer = applicationLayer;
            mApplicationLayer.Init(mSessionLayer, mTransportLayer, false);
        }
    }
}
