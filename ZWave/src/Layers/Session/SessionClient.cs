using System;
using System.Collections;
using System.Linq;
using Utils;
using ZWave;
using ZWave.Exceptions;
using ZWave.Layers.Frame;

namespace ZWave.Layers.Session
{
    /// <summary>
    /// This class provides client functionality of the Session layer of the ZWave protocol stack.
    /// </summary>
    public class SessionClient : IDisposable
    {
        ZWave.Layers.Session.SessionLayer mSessionLayer = null;
        /// <summary>
        /// Operations here are stepped on every pass and receive frames. Exclusive and deferred
        /// operations only get here through MergeQueues.
        /// </summary>
        private ArrayList runningOperations = ArrayList.Synchronized(new ArrayList());
        /// <summary>
        /// Exclusive operations wait here in arrival order. MergeQueues moves only the head, and
        /// only while no exclusive operation is running.
        /// </summary>
        private ArrayList pendingExclusiveOperations = ArrayList.Synchronized(new ArrayList());
        /// <summary>
        /// Node ids whose deferred queues MergeQueues should drain. A node may appear more than
        /// once, and each entry moves at most one operation per merge.
        /// </summary>
        private ArrayList deferredOperationsPulseList = ArrayList.Synchronized(new ArrayList());
        /// <summary>
        /// Maps a node id to its ArrayList of deferred operations. The list is created on first use
        /// and dropped by MergeQueues once it is empty.
        /// </summary>
        private Hashtable deferredOperations = Hashtable.Synchronized(new Hashtable());
        private Hashtable deferredOperationsMode = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// Get/Set Session Identifier
        /// </summary>
        public byte SessionId { get; set; }

        /// <summary>
        /// Sequence number used for message tracking. 
        /// Property increments every access. 
        /// The value sequence number ranges from 0x01 to 0x7F and resets its value to 0x01 automatically.
        /// The value 0x00 is ignored.
        /// ATTENTION! When IsAutoIncrementSequenceNumber equals true, sequence number is incremented on every call. 
        /// </summary>
        public byte SequenceNumber 
        {
            // With auto-increment on, the field starts at 0x01, so the first read returns 0x02.
            // After 0x7E the next read reaches 0x7F and resets to 0x01, so 0x7F is never returned
            // here.
            get
            {
                if(IsAutoIncrementSequenceNumber)
                    mSequenceNumber++;
                if (mSequenceNumber == MAX_SEQUENCE_NUMBER)
                    mSequenceNumber = MIN_SEQUENCE_NUMBER;
                return mSequenceNumber;
            }
        }

        /// <summary>
        /// It is same as SequenceNumber property, but does not incremented when IsAutoIncrementSequenceNumber equals true.
        /// </summary>
        public byte CurrentSequenceNumber { get { return mSequenceNumber; } }

        /// <summary>
        /// Controls the automatic increment of sequence number when accessing SequenceNumber property.
        /// </summary>
        public bool IsAutoIncrementSequenceNumber
        { 
            get { return mIsAutoIncrementSequenceNumber; } 
            // Switching from on to off advances the number once. If 0x05 was issued last, reads
            // while off return 0x06.
            set 
            {
                if(mIsAutoIncrementSequenceNumber && mIsAutoIncrementSequenceNumber != value)
                    mSequenceNumber++;
                mIsAutoIncrementSequenceNumber = value;
            } 
        }

        /// <summary>
        /// Called before an operation is executed.
        /// </summary>
        public Action<OperationBase> BeforeExecute;

        private byte mSequenceNumber = MIN_SEQUENCE_NUMBER;
        private bool mIsAutoIncrementSequenceNumber = true;
        const byte MIN_SEQUENCE_NUMBER = 0x1;
        const byte MAX_SEQUENCE_NUMBER = 0x7F;
        /// <summary>
        /// Set when an operation from pendingExclusiveOperations enters runningOperations, and
        /// cleared when an exclusive operation completes or fails.
        /// </summary>
        private bool isRunningExclusiveSessions = false;

        internal SessionClient(SessionLayer sessionLayer)
        {
            mSessionLayer = sessionLayer;
        }

        /// <summary>
        /// Function processes each otcome frame that field to this layer.
        /// Each frame is distributed between active operations.
        /// If a frame is applicable for an operation, 
        /// the operation reaction is defined by it's internal process functionality.
        /// Internal process functionality of the operation modifies the state of the operation to obtain the next expected command.
        /// </summary>
        /// <param name="dataFrame">Frame recieved from upper level</param>
        void Proceed(IDataFrame dataFrame)
        {
            // The whole pass runs under this lock. ExecuteDeferredAsync calls Proceed again from
            // inside it on the same thread, which the reentrant lock allows.
            lock (runningOperations.SyncRoot)
            {
                // Count is read on every step, so operations added during the pass are also
                // visited before it ends.
                for (var x = 0; x < runningOperations.Count; x++)
                {
                    var op = (OperationBase) runningOperations[x];
                    Next(op, dataFrame);

                    if (op.DeferredPulseList.Count > 0)
                    {
                        {
                            // Walks from the end because handled entries are removed from
                            // DeferredPulseList inside the loop.
                            for (var i = op.DeferredPulseList.Count - 1; i >= 0; i--)
                            {
                                var deferredOperation = op.DeferredPulseList.ElementAt(i);
                                // The node is marked for merging even when its operation is not
                                // started here.
                                deferredOperationsPulseList.Add(deferredOperation.Key);
                                // Starts the operation only when nothing exclusive is pending, no
                                // node has queued deferred operations, and the node's mode is not
                                // KeepOpened. The mode must already be set with SetDeferredMode,
                                // since a missing entry cannot be cast to DeferredMode.
                                if (pendingExclusiveOperations.Count == 0 && deferredOperations.Count == 0
                                    && (DeferredMode)deferredOperationsMode[deferredOperation.Key] != DeferredMode.KeepOpened)
                                {
                                    if (deferredOperation.Value != null)
                                        ExecuteDeferredAsync(deferredOperation.Key, deferredOperation.Value);
                                    // Entries that fail the condition stay in the list and are
                                    // tried again on a later pass.
                                    op.DeferredPulseList.Remove(deferredOperation.Key);
                                }
                            }
                        }
                    }
                }
            }

            FinalizeCompletedOperations();

        }

        /// <summary>
        /// Only Completed and Failed count as finished, so RunThenCompleted and RunThenFailed stay
        /// in the list. This does not call MergeQueues, so the next pending exclusive operation
        /// starts only on the next Execute call or received frame.
        /// </summary>
        public void FinalizeCompletedOperations()
        {
            lock (runningOperations.SyncRoot)
            {
                for (var i = runningOperations.Count - 1; i >= 0; i--)
                {
                    var op = (OperationBase)runningOperations[i];
                    if (op.State == OperationStates.Completed || op.State == OperationStates.Failed)
                    {
                        if (op.IsRunningExclusive)
                            isRunningExclusiveSessions = false;
                        runningOperations.RemoveAt(i);
                        // The callback runs under the lock, after the operation is removed, so an
                        // operation it starts cannot finalize this one again. Operations that
                        // finalize meanwhile shorten the list.
                        if (op.CompletedCallback != null)
                            op.CompletedCallback.Invoke(op);
                        i = Math.Min(i, runningOperations.Count);
                    }
                }
            }
        }

        private void Next(OperationBase operation, IDataFrame frame)
        {
            if (operation.State == OperationStates.Queued || operation.State == OperationStates.Running)
            {
                // Operations of other sessions are still stepped, just without the frame.
                if (frame != null && frame.SessionId == operation.SessionId)
                    operation.ReceivedFrame = frame;

                var commandMessage = operation.Next();
                // Cleared after the first Next, so only that call sees the frame. The calls in the
                // loop below see null.
                operation.ReceivedFrame = null;
                while (commandMessage != null)
                {
                    // Each read of SequenceNumber may advance the counter, so each such message
                    // gets its own number. Custom numbers stay as the caller set them.
                    if (commandMessage.IsSequenceNumberRequired && !commandMessage.IsCustomSequenceNumber)
                        commandMessage.SequenceNumber = SequenceNumber;
                    mSessionLayer.SendCommandMessage(operation.SessionId, commandMessage);

                    commandMessage = operation.Next();
                }
            }
        }

        void NextAfterDefferedQueueHandled(OperationBase operation, byte nodeId, byte sessionId)
        {
            if ((operation.State == OperationStates.Queued || operation.State == OperationStates.Running) &&
                sessionId == operation.SessionId)
            {
                // Each result is started through ExecuteAsync until the operation returns null.
                for (var commandMessage = operation.NextAfterDefferedQueueHandled(); commandMessage != null; commandMessage = operation.NextAfterDefferedQueueHandled())
                    ExecuteAsync(commandMessage);
            }
        }

        void NextAfterOperationCompleted(OperationBase operation, OperationBase completedOperation)
        {
            if ((operation.State == OperationStates.Queued || operation.State == OperationStates.Running) &&
                completedOperation.SessionId == operation.SessionId)
            {
                for (var commandMessage = operation.NextAfterOperationCompleted(); commandMessage != null; commandMessage = operation.NextAfterOperationCompleted())
                    ExecuteAsync(commandMessage);
            }
        }

        /// <summary>
        /// Queues a deferred operation for the specified node.
        /// </summary>
        /// <param name="nodeId">Node identifier</param>
        /// <param name="operation">Operation</param>
        public void ExecuteDeferredAsync(byte nodeId, OperationBase operation)
        {
            if (BeforeExecute != null)
                BeforeExecute(operation);
            // BeforeExecute has already run by this point, so it sees the operation before
            // SessionId and TimeoutManager are assigned.
            operation.SessionId = SessionId;
            operation.TimeoutManager = mSessionLayer.TimeoutManager;
            // Deferred operations are always marked exclusive, so MergeQueues passes them through
            // pendingExclusiveOperations one at a time.
            operation.IsRunningExclusive = true;
            if (!deferredOperations.ContainsKey(nodeId))
            {
                deferredOperations.Add(nodeId, ArrayList.Synchronized(new ArrayList()));
            }
            ((ArrayList) deferredOperations[nodeId]).Add(operation);
            // The operation moves on only if its node id is already in
            // deferredOperationsPulseList. Otherwise it waits in its node queue.
            MergeQueues();
            Proceed(null);
        }

        /// <summary>
        /// Starts a new operation
        /// </summary>
        /// <param name="operation">Operation</param>
        public void ExecuteAsync(OperationBase operation)
        {
            if (BeforeExecute != null)
                BeforeExecute(operation);
            operation.SessionId = SessionId;
            operation.TimeoutManager = mSessionLayer.TimeoutManager;
            // Added directly, so it runs alongside any exclusive operation without waiting.
            runningOperations.Add(operation);
            Tools._writeDebugDiagnosticMessage(
                string.Format("{0}:{1}^{2}", operation.GetType().Name, operation.Id, operation.SessionId.ToString("00")),
                true, true, 1);
            MergeQueues();
            Proceed(null);
        }

        public void ExecuteExclusiveAsync(OperationBase operation)
        {
            if (BeforeExecute != null)
                BeforeExecute(operation);
            operation.SessionId = SessionId;
            operation.TimeoutManager = mSessionLayer.TimeoutManager;
            operation.IsRunningExclusive = true;
            pendingExclusiveOperations.Add(operation);
            MergeQueues();
            Proceed(null);
        }

        void MergeQueues()
        {
            // Under the lock of the running list, so a frame's merge and an Execute call on other
            // threads cannot both start an exclusive operation or move the same one.
            lock (runningOperations.SyncRoot)
            {
                for (var i = deferredOperationsPulseList.Count - 1; i >= 0 ; i--)
                {
                    var nodeId = (byte) deferredOperationsPulseList[i];
                    // A pulse entry is dropped only after its node queue is gone. The merge that finds
                    // the queue empty removes the queue, and a later merge removes the entry.
                    if (deferredOperations.ContainsKey(nodeId))
                    {
                        var operations = (ArrayList)deferredOperations[nodeId];
                        if (operations.Count > 0)
                        {
                            var operation = (OperationBase) operations[0];
                            if (operation.IsRunningExclusive)
                            {
                                // While another exclusive operation is pending, the node's head waits,
                                // which keeps per-node order.
                                if (pendingExclusiveOperations.Count == 0)
                                {
                                    pendingExclusiveOperations.Add(operation);
                                    operations.RemoveAt(0);
                                }
                            }
                            else
                            {
                                runningOperations.Add(operation);
                                operations.RemoveAt(0);
                            }
                        }
                        else
                            deferredOperations.Remove(nodeId);
                    }
                    else
                    {
                        deferredOperationsPulseList.RemoveAt(i);
                    }
                }
                if (pendingExclusiveOperations.Count > 0 && !isRunningExclusiveSessions)
                {
                    isRunningExclusiveSessions = true;
                    runningOperations.Add(pendingExclusiveOperations[0]);
                    pendingExclusiveOperations.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Returns 0 for a node with no queue.
        /// </summary>
        public int GetDeferredOperationsCount(byte nodeId)
        {
            var result = 0;
            if (deferredOperations.ContainsKey(nodeId))
                result = ((ArrayList)deferredOperations[nodeId]).Count;
            return result;
        }

        public void SetDeferredMode(byte nodeId, DeferredMode mode)
        {
            if (deferredOperationsMode.ContainsKey(nodeId))
                deferredOperationsMode[nodeId] = mode;
            else
                deferredOperationsMode.Add(nodeId, mode);
        }

        /// <summary>
        /// Adds new frame received which should be handle. 
        /// Method must be only called by SessionLayer.FrameLayerOn_ReceivedDataFrame.
        /// </summary>
        internal void AddReceivedFrame(IDataFrame dataFrame)
        {
            // Merging first lets operations promoted now see this frame.
            MergeQueues();
            Proceed(dataFrame);
        }

        public void Dispose()
        {
        }
    }
}
