using System;
using System.Collections;
using System.Collections.Generic;
using Utils;
using ZWave.Layers.Frame;
using ZWave.Exceptions;

namespace ZWave.Layers.Session
{
    /// <summary>
    /// This class provides session layer functionality of the ZWave protocol stack.
    /// <para>
    /// Session layer provides functionality of sending and getting SOF frames and managing NAK, ACK and CAN responses.
    /// The responses can be Single Frame Responses or Multiple Frames Responses and some listener must proccess that.
    /// </para>
    /// </summary>
    public class SessionLayer : ISessionLayer
    {
        IFrameLayer mFrameLayer = null;
        TimeoutManager mTimeoutManager = new TimeoutManager();

        public TimeoutManager TimeoutManager
        {
            get
            {
                return mTimeoutManager;
            }
        }

        Hashtable clients = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// Initializes the SessionLayer instance. 
        /// </summary>
        /// <param name="frameLayer">An instance implemented the IFrameLayer interface.</param>
        public void Init(IFrameLayer frameLayer)
        {
            mFrameLayer = frameLayer;
            mFrameLayer.FrameTransmition += FrameReceived;
            // Subscribed before the timer starts, so no expiry is raised while the event has no
            // handler.
            TimeoutManager.ExpiredTimeout += TimeoutManager_ExpiredTimeout;
            TimeoutManager.Go();   
        }

        void TimeoutManager_ExpiredTimeout(OperationBase operationBase)
        {
            // Expiries with a null owner, or for sessions that are no longer open, are ignored.
            if (operationBase != null && clients.ContainsKey(operationBase.SessionId))
            {
                ((SessionClient)clients[operationBase.SessionId]).FinalizeCompletedOperations();
            }
        }

        long counter = 0;
        private long GetReceivedCounter()
        {
            // Counts from 1 up to Int64.MaxValue, then wraps to 0.
            if (counter < Int64.MaxValue)
                counter++;
            else
                counter = 0;
            return counter;
        }

        /// <summary>
        /// Received a frame from session layer  
        /// </summary>
        /// <param name="dataFrame">received frame</param>
        private void FrameReceived(IDataFrame dataFrame)
        {
            // Only frames that are not outcome, ACK or invalid reach a client, and none at all
            // while the frame layer is in read mode.
            if (!mFrameLayer.ReadMode && !dataFrame.IsOutcome && !dataFrame.IsAck && !dataFrame.IsInvalid)
            {
                // The frame's SessionId must belong to an open session, because the table returns
                // null for any other id.
                dataFrame.SessionLayerCounter = GetReceivedCounter();
                ((SessionClient)clients[dataFrame.SessionId]).AddReceivedFrame(dataFrame);
            }
        }

        public void SendCommandMessage(byte sessionId, CommandMessage commandMessage)
        {
            mFrameLayer.Write(sessionId, commandMessage);
        }

        /// <summary>
        /// Opens session.
        /// </summary>
        /// <returns>Session client</returns>
        public SessionClient OpenSession(byte sessionId)
        {
            var client = new SessionClient(this);
            // A duplicate id throws before anything is registered or started.
            if (clients.ContainsKey(sessionId))
                throw new ApplicationException("Session client already existed");
            client.SessionId = sessionId;
            clients.Add(client.SessionId, client);
            mFrameLayer.StartClient(client.SessionId);
            return client;
        }

        /// <summary>
        /// Static, so automatic ids come from one sequence shared by all SessionLayer instances.
        /// </summary>
        static byte IdCounter;

        /// <summary>
        /// Open sessions. Session counter is inited internally.
        /// </summary>
        /// <returns>Session client</returns>
        public SessionClient OpenSession()
        {
            var client = new SessionClient(this);
            // Automatic ids range over 1 to 99, which is 99 values. With at most 90 clients open,
            // the loop below always finds a free one.
            if (clients.Count > 90)
                throw new ApplicationException("too many opened sessions");
            do
            {
                IdCounter++;
                // For example, 99 becomes 100 and wraps to 1, so 0 is never assigned here.
                if (IdCounter >= 100)
                    IdCounter = 1;
            }
            while (clients.ContainsKey(IdCounter));
            client.SessionId = IdCounter;
            clients.Add(client.SessionId, client);
            mFrameLayer.StartClient(client.SessionId);
            return client;
        }

        /// <summary>
        /// Closes session and releases its client for futher use.
        /// </summary>
        public void CloseSession(byte sessionId)
        {
            // sessionId must be open. The frame layer client is closed before the session client
            // is disposed and removed.
            mFrameLayer.CloseClient(sessionId);
            ((SessionClient) clients[sessionId]).Dispose();
            clients.Remove(sessionId);
        }
    }
}
