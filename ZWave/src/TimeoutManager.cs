/*
 * Tracks operation timeouts in one shared list and ages them on a periodic timer. SetUpTimer adds
 * an OperationTimeout and ClearTimer removes it by Id. Go must be called to start ticking. On each
 * 200 ms tick, every entry's Elapsed grows by the period, OnExpired runs for entries past their
 * Timeout, and those entries are dropped. ExpiredTimeout is then raised for their owners. All
 * access to the list goes through one lock.
 */
using System;
using System.Collections.Generic;
using Utils;

namespace ZWave
{
    /// <summary>
    /// Responsible for timeouts globaly.
    /// </summary>
    public class TimeoutManager
    {
        private const int TICK_PERIOD_MS = 200;

        private System.Threading.Timer timer;

        private List<OperationTimeout> Timeouts;

        public TimeoutManager()
        {
            Timeouts = new List<OperationTimeout>();
        }

        private object locker = new object();

        public event Action<OperationBase> ExpiredTimeout;

        private void ExpiredTimer(object data)
        {
            var ops = new List<OperationBase>();

            lock (locker)
            {
                for (var i = Timeouts.Count - 1; i >= 0; i--)
                {
                    // Elapsed grows by a fixed step rather than by measured time, and the test is
                    // strictly greater, so a 1000 ms timeout fires on the sixth tick, at 1200 ms.
                    Timeouts[i].Elapsed += new TimeSpan(0, 0, 0, 0, TICK_PERIOD_MS);
                    if (Timeouts[i].Elapsed > Timeouts[i].Timeout)
                    {
                        Tools._writeDebugDiagnosticMessage("", true, true, 1);
                        Timeouts[i].OnExpired();
                        ops.Add(Timeouts[i].OwnerOperation);
                        Timeouts.RemoveAt(i);
                    }
                }
            }

            // The event is raised after the lock is released, once for each expired owner.
            foreach (var op in ops)
                if(ExpiredTimeout != null && op != null)
                    ExpiredTimeout(op);
        }

        public void Go()
        {
            timer = new System.Threading.Timer(ExpiredTimer, null, TICK_PERIOD_MS, TICK_PERIOD_MS);
        }

        /// <summary>
        /// Removes specific timeout control from pool.
        /// </summary>
        internal void ClearTimer(Guid timeoutId)
        {
            lock (locker)
            {
                // Removes every entry with a matching Id; an unknown Id leaves the list unchanged.
                for (var i = Timeouts.Count - 1; i >= 0; i--)
                {
                    if (Timeouts[i].Id == timeoutId)
                        Timeouts.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Sets up new timeout contol to pool.
        /// </summary>
        internal void SetUpTimer(OperationTimeout operationTimeout)
        {
            lock (locker)
            {
                Timeouts.Add(operationTimeout);
            }
        }
    }
}
