/*
 * Drives one operation as a state machine over a list of OperationUnits. Each call to Next picks
 * the unit that fits the current State and ReceivedFrame and runs its Func. It then returns that
 * unit's CommandMessage and starts or clears the operation's timeout through TimeoutManager. An
 * operation whose units all have a CommandHandler is a service: it starts only when a frame
 * answers its first unit, and frames that arrive while it runs wait in PostponedFrames. Any other
 * operation starts from its first unit without a handler and then advances on frames that its
 * handlers accept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZWave.Exceptions;
using Utils;
using ZWave.Enums;
using ZWave.Layers;
using System.Xml.Serialization;

namespace ZWave
{
    public class OperationBase
    {
        /// <summary>
        /// Shared by all instances. Each constructor increments it, and on reaching Int32.MaxValue
        /// it restarts at 0, so Ids run 1, 2, … MaxValue-1, 0, 1.
        /// </summary>
        private static int counter;
        [XmlIgnore]
        public Action<OperationBase> CompletedCallback;
        [XmlIgnore]
        public Action<OperationBase> ProgressCallback;

        public Int32 Id { get; set; }
        public bool IsRunningExclusive { get; set; }
        public Dictionary<Byte, OperationBase> DeferredPulseList { get; set; }
        public Guid TimeoutId{ get; set; }
        [XmlIgnore]
        public bool IsUnitCanceled { get; set; }
        public string UniqueCategory { get; set; }
        public List<OperationUnit> OperationUnits { get; set; }
        public List<CompletedOperationUnit> CompletedOperationUnits { get; set; }
        public List<MacroOperationUnit> MacroOperationUnits { get; set; }
        public List<CompletedMacroOperationUnit> CompletedMacroOperationUnits { get; set; }

        [XmlIgnore]
        public IDataFrame ReceivedFrame { get; set; }
        private Queue<IDataFrame> PostponedFrames { get; set; }

        /// <summary>
        /// volatile, so a State written on one thread is seen by reads on another.
        /// </summary>
        volatile OperationStates mState;
        [XmlIgnore]
        internal OperationStates State { 
            get { return mState; }
            set { mState = value; }   
        }
        public TimeoutManager TimeoutManager { get; set; }
        public byte SessionId { get; set; }

        public OperationBase()
        {
            if (++counter == Int32.MaxValue)
            {
                counter = 0;
            }
            Id = counter;
            OperationUnits = new List<OperationUnit>();
            CompletedOperationUnits = new List<CompletedOperationUnit>();
            MacroOperationUnits = new List<MacroOperationUnit>();
            CompletedMacroOperationUnits = new List<CompletedMacroOperationUnit>();
            PostponedFrames = new Queue<IDataFrame>();
            DeferredPulseList = new Dictionary<byte, OperationBase>();
            State = OperationStates.Queued;
        }

        /// <summary>
        /// Runs CreateInstance before CreateWorkflow; both are empty here, so the work comes from
        /// subclass overrides.
        /// </summary>
        protected void Initialize()
        {
            CreateInstance();
            CreateWorkflow();
        }

        protected virtual void CreateWorkflow()
        {
        }

        protected virtual void CreateInstance()
        {
        }

        #region OperationStates
        protected virtual void OnTimeoutExpired()
        {
            // Logs the operation's type name, then marks the operation failed.
            Tools._writeDebugDiagnosticMessage(this.GetType().Name, true, true, 1);
            State = OperationStates.Failed;
        }

        /// <summary>
        /// The unit argument is not used here; each of these setters only sets State.
        /// </summary>
        protected virtual void SetStateFailed(OperationUnit ou) { State = OperationStates.Failed; }
        protected virtual void SetStateCompleted(OperationUnit ou)
        { 
            State = OperationStates.Completed;
            Tools._writeDebugDiagnosticMessage(string.Format("{0}:{1}^{2}", GetType().Name, Id, SessionId.ToString("00")), true, true, 1);
        }
        protected virtual void SetStateQueued(OperationUnit ou) { State = OperationStates.Queued; }
        protected virtual void SetStateRunThenCompleted(OperationUnit ou) { State = OperationStates.RunThenCompleted; }
        protected virtual void SetStateRunThenFailed(OperationUnit ou) { State = OperationStates.RunThenFailed; }
        #endregion OperationStates

        public bool IsCompleted
        {
            get { return  State == OperationStates.Completed; }
        }


        public CommandMessage Next()
        {
            CommandMessage msg = null;
            OperationUnit ou = GetNextOperationUnit();
            if (ou != null)
            {
                msg = HandleOperationUnit(ou);

            }
            return msg;
        }

        private CommandMessage HandleOperationUnit(OperationUnit ou)
        {
            CommandMessage ret = null;
            // turn off current timer
            if (ou.CommandHandler != null && ou.TimerAction == TimerActions.TearDown)
            {
                // Only units that have a handler tear down the running timer, which is found
                // through TimeoutId.
                TimeoutManager.ClearTimer(TimeoutId);
            }
            // Read before Func runs, so a Func that marks the frame handled does not suppress this
            // unit's message; only a frame handled beforehand does.
            bool processed = (ReceivedFrame != null && ReceivedFrame.IsHandled);
            if (ou.Func != null) { ou.Func(ou); }

            // Func may cancel the unit or change State; a state of Completed, Failed or Queued at
            // this point means no message and no new timer.
            if (!IsUnitCanceled && ou.CommandMessage != null)
            {
                if (State != OperationStates.Completed && State != OperationStates.Failed && State != OperationStates.Queued)
                {
                    // The timer set-up below still happens when the message is withheld.
                    if (!processed) { ret = ou.CommandMessage; }
                    // start new timer 
                    if (ou.TimerAction == TimerActions.SetUp && ou.TimerDuration != TimeSpan.Zero)
                    {
                        // TimeoutId is overwritten, so only the newest timer can be torn down
                        // later.
                        var ot = new OperationTimeout(ou.TimerDuration, ou.TimerExpiredAction, this);
                        TimeoutId = ot.Id;
                        TimeoutManager.SetUpTimer(ot);
                    }
                    // The RunThen states let a unit send one last message. For example,
                    // RunThenCompleted returns the message and then leaves State at Completed, so
                    // IsCompleted becomes true.
                    if (State == OperationStates.RunThenCompleted)
                    {
                        State = OperationStates.Completed;
                    }
                    else if (State == OperationStates.RunThenFailed)
                    {
                        State = OperationStates.Failed;
                    }
                }
            }
            return ret;
        }
        // to understand if to handle new operation via this one if first is service operation
        public bool IsService
        {
            get
            {
                // An empty unit list also counts as a service.
                var u = OperationUnits.FirstOrDefault(x => x.CommandHandler == null);
                return u == null;
            }
        }

        private OperationUnit GetNextOperationUnit()
        {  
            OperationUnit ret = null;
            // More than 100 waiting frames aborts with OperationException instead of letting the
            // queue grow.
            if (PostponedFrames.Count > 100)
            {
                throw new OperationException("Too many postponed frames");
            }
            if (IsService)
            {
                // if current operation is service, we just wait till some operationUnit get their response

                if (ReceivedFrame != null)
                {
                     // WaitingFor also runs each handler's CalculateProperties; the first matching
                     // unit in list order wins.
                     ret = OperationUnits.FirstOrDefault(x=>x.CommandHandler != null && x.CommandHandler.WaitingFor(ReceivedFrame));
                
                    if (ret != null)
                    {
                        // A frame for the first unit while the service runs is a new request, so
                        // it is saved and taken up once State is Queued again and no frame is
                        // pending.
                        if(State == OperationStates.Running && OperationUnits.IndexOf(ret) == 0)
                            {
                            // command is still running and and we got another frame intended for this operation
                                PostponedFrames.Enqueue(ReceivedFrame);
                            Tools._writeDebugDiagnosticMessage("SERVICE recived frame while operation running", true, true, 2);
                            ret = null;
                            }
                        else if (State == OperationStates.Queued && OperationUnits.IndexOf(ret) > 0)
                            {
                            // A frame for a later unit before the service has started is dropped.
                            Tools._writeDebugDiagnosticMessage("SERVICE got unexpected frame", true, true, 2);
                            ret = null;    // silence seems to be a best response
                            }
                        else if(State == OperationStates.Queued && OperationUnits.IndexOf(ret) == 0)
                            {
                                // A frame for the first unit starts the service; a frame for a
                                // later unit while the service runs falls through and that unit is
                                // returned.
                                State = OperationStates.Running;
                            }
                        }
                    }
                // Frames are taken in arrival order. Frames that match no unit are dropped, and
                // the first match becomes ReceivedFrame and restarts the service.
                if (ReceivedFrame == null && PostponedFrames.Count > 0 && State == OperationStates.Queued)
                    {
                    while (PostponedFrames.Count>0)
                        {

                            var frame = PostponedFrames.Dequeue();
                        ret = OperationUnits.FirstOrDefault(x => x.CommandHandler != null && x.CommandHandler.WaitingFor(frame));
                            if (ret != null)
                            {
                                ReceivedFrame = frame;
                                State = OperationStates.Running;
                                break;
                            }
                        }
                    }
                }
            else if(State == OperationStates.Queued)
                {
                // First cannot fail here, because a non-service operation has at least one unit
                // without a handler.
                ret = OperationUnits.First(x => x.CommandHandler == null);
                State = OperationStates.Running;
                }
            else if (State == OperationStates.Running && ReceivedFrame != null)
                {
                // there is no service in this operation
                ret = OperationUnits.FirstOrDefault(x => x.CommandHandler != null && x.CommandHandler.WaitingFor(ReceivedFrame));
                }
            // Null means there is nothing to send now: no unit matched, the frame was postponed or
            // dropped, or a non-service operation is neither starting nor answering a frame.
            return ret;
        }

        internal OperationBase NextAfterDefferedQueueHandled()
        {
            // not in use yet
            return null;
        }

        internal OperationBase NextAfterOperationCompleted()
        {
            // not in use yet
            return null;
        }
    }
}
