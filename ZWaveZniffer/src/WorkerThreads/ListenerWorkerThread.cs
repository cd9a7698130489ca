/*
 * Double-buffers incoming frames between producer threads and one consumer loop. Add enqueues into
 * the adding queue under a lock and signals. Action waits for that signal and for the resume gate,
 * swaps the two queues when the processing queue is empty, and then hands the processing queue to
 * the callback. Resume must be called before Action processes anything, because the gate starts
 * closed; Pause closes the gate again and drops frames not yet swapped.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ZWave.ZnifferApplication.Data;

namespace ZWaveZniffer.WorkerThreads
{
    public class ListenerWorkerThread
    {
        private static readonly object locker = new object();

        private static Queue<DataFrame> FramesQueueProcessing = new Queue<DataFrame>();
        private static Queue<DataFrame> FramesQueueAdding = new Queue<DataFrame>();

        private static Queue<DataFrame> FramesQueueTemp;
        private static readonly ManualResetEvent QueueNewAddedResetEvent = new ManualResetEvent(false);

        private static readonly ManualResetEvent QueueLockedResetEvent = new ManualResetEvent(false);

        public static void Action(Action<Queue<DataFrame>> frameReceivedCallback)
        {
            while (true)
            {
                QueueNewAddedResetEvent.WaitOne();
                QueueNewAddedResetEvent.Reset();
                QueueLockedResetEvent.WaitOne();

                lock (locker)
                {
                    if (FramesQueueProcessing.Count == 0)
                    {
                        FramesQueueTemp = FramesQueueProcessing;
                        FramesQueueProcessing = FramesQueueAdding;
                        FramesQueueAdding = FramesQueueTemp;
                    }
                }

                if (frameReceivedCallback != null)
                {
                    // Repeats while frames remain, so the callback must dequeue from the queue it
                    // is given, or this loop does not end.
                    while (FramesQueueProcessing.Count > 0)
                    {
                        frameReceivedCallback(FramesQueueProcessing);
                    }
                }

                Thread.Sleep(50);
            }
            // ReSharper disable once FunctionNeverReturns
        }

        public static void Add(DataFrame dItem)
        {
            lock (locker)
            {
                // Above 10000 pending frames the caller sleeps 1 ms while still holding the lock,
                // and the frame is enqueued anyway, so there is no hard cap.
                if (FramesQueueAdding.Count > 10000)
                {
                    Thread.Sleep(1);
                }
                FramesQueueAdding.Enqueue(dItem);
            }
            QueueNewAddedResetEvent.Set();
        }

        public static void Reset()
        {
            lock (locker)
            {
                FramesQueueAdding.Clear();
            }
        }

        public static void Pause()
        {
            QueueLockedResetEvent.Reset();
            lock (locker)
            {
                FramesQueueAdding.Clear();
            }
        }

        public static void Resume()
        {
            QueueLockedResetEvent.Set();
        }
    }
}
