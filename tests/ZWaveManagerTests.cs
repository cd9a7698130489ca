/*
 * Tests for ZWaveManager, built over a ZnifferFrameLayer and a ZnifferApplicationLayer. Every
 * frame the frame layer raises is recorded together with the frame layer's ReadMode at that
 * moment. Each test connects the transport layer to a serial-port or file data source, runs
 * application calls or queued operations, and then checks the recorded frames. The tests cover
 * version and frequency queries, recording and replaying a capture, timeouts, session ids and
 * queues, a postponed frame in an operation, and joining split or corrupt messages.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ZWave;
using ZWave.Enums;
using ZWave.Layers;
using ZWave.Layers.Application;
using ZWave.Layers.Frame;
using ZWave.Layers.Session;
using ZWave.ZnifferApplication;
using ZWave.ZnifferApplication.Data;
using Xunit;

namespace Tests
{
    public class ZWaveManagerTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own directory, named from a GUID in "N" format (no hyphens);
        /// Dispose deletes it recursively with every capture file in it.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "zm" + Guid.NewGuid().ToString("N"));
        readonly ZnifferFrameLayer frameLayer = new ZnifferFrameLayer();
        readonly ZnifferApplicationLayer application = new ZnifferApplicationLayer();
        readonly ZWaveManager manager;
        /// <summary>
        /// frames and readModes are only appended together under the frames lock, so entry i of
        /// each describes the same frame; the replay test clears both together.
        /// </summary>
        readonly List<DataFrame> frames = new List<DataFrame>();
        readonly List<bool> readModes = new List<bool>();

        public ZWaveManagerTests()
        {
            Directory.CreateDirectory(dir);
            manager = new ZWaveManager(frameLayer, application, null);
            // The handler may run on a transport thread, hence the lock. ReadMode is sampled as
            // each frame arrives: the tests expect false for a live device and true for a file
            // replay.
            frameLayer.FrameTransmition += frame =>
            {
                lock (frames)
                {
                    frames.Add((DataFrame)frame);
                    readModes.Add(frameLayer.ReadMode);
                }
            };
        }

        public void Dispose()
        {
            // Storage is detached before Directory.Delete, so the capture file under dir is
            // released before it is removed.
            manager.TransportLayer.Connect(application.SessionClient.SessionId, null);
            manager.TransportLayer.DetachStorage();
            Directory.Delete(dir, true);
        }

        void Connect(string address)
        {
            Assert.Equal(CommunicationStatuses.Done, manager.TransportLayer.Connect(application.SessionClient.SessionId,
                new SerialPortDataSource { SourceName = address }));
        }

        /// <summary>
        /// Takes an array copy under the lock, so later asserts see a fixed set. Outcomes (command
        /// replies) are left out, which keeps replies such as the one checked at the end of the
        /// first test out of the counts.
        /// </summary>
        DataFrame[] Reports()
        {
            lock (frames)
                return frames.Where(f => f.IsReport && !f.IsOutcome).ToArray();
        }

        /// <summary>
        /// Expected payloads, one byte array per report held in the StandIn's FramesFile.
        /// </summary>
        static byte[][] FileReports()
        {
            return StandIn.Reports(StandIn.FramesFile).Select(r => r.Value).ToArray();
        }

        [Fact]
        public void VersionAndFrequenciesComeFromTheDevice()
        {
            using (StandIn standIn = new StandIn())
            {
                Connect(standIn.Address);
                Assert.Equal("2.55", application.GetVersion());

                RadioFrequency current;
                List<RadioFrequency> frequencies = application.GetFrequencies(out current);
                Assert.Equal(new[] { "EU", "US", "ANZ", "HK", "MY", "IN", "JP" }, frequencies.Select(f => f.Name));
                Assert.Equal(0, current.Code);

                // The frequency codes follow the list order here. For example, code 3 selects
                // "HK", the fourth name, and code 0 is "EU". Code 99 is outside the seven entries,
                // so setting it returns false.
                Assert.True(application.SetFrequency(3));
                application.GetFrequencies(out current);
                Assert.Equal("HK", current.Name);
                Assert.False(application.SetFrequency(99));
                // Outcome frames also reach FrameTransmition; Header[1] carries the command they
                // answer.
                Assert.Contains(frames, f => f.IsOutcome && f.Header[1] == DataFrame.CMD_SET_FREQUENCY);
            }
        }

        [Fact]
        public void StartedDeviceReportsFramesThatAreRecordedAndReplayed()
        {
            string path = Path.Combine(dir, "capture.zlf");
            // Storage is attached before connecting, so every live frame is written to
            // capture.zlf.
            manager.TransportLayer.AttachStorage(path, true);
            byte[][] expected = FileReports();
            using (StandIn standIn = new StandIn())
            {
                Connect(standIn.Address);
                Assert.True(application.Start());
                TransportLayerTests.WaitFor(() => Reports().Length == expected.Length);
                // After Stop, the 100 ms pause and the second count check that no further reports
                // arrive.
                Assert.True(application.Stop());
                Thread.Sleep(100);
                Assert.Equal(expected.Length, Reports().Length);
            }
            DataFrame[] live = Reports();
            Assert.Equal(expected, live.Select(f => f.Payload));
            // RadioFrame is the payload minus its first three bytes.
            Assert.Equal(expected[0].Skip(3), live[0].RadioFrame);
            Assert.Equal(1, live[0].Speed);
            Assert.Equal(200, live[0].Rssi);
            // The thirteenth report is a wake-up beam.
            Assert.True(live[12].IsWakeupBeam);
            Assert.All(readModes, Assert.False);
            // Detached here so the file is complete before it is replayed.
            manager.TransportLayer.DetachStorage();

            frames.Clear();
            readModes.Clear();
            manager.TransportLayer.Connect(0xFF, new FileDataSource { SourceName = path });
            TransportLayerTests.WaitFor(() => Reports().Length == expected.Length);
            Assert.Equal(expected, Reports().Select(f => f.Payload));
            // Replayed frames keep the SystemTimeStamp recorded live, not the time of replay.
            Assert.Equal(live.Select(f => f.SystemTimeStamp), Reports().Select(f => f.SystemTimeStamp));
            Assert.All(readModes, Assert.True);
        }

        [Fact]
        public void SilentDeviceFailsTheOperationAfterItsTimeout()
        {
            // Port 0 lets the system pick a free port. The listener never writes, so commands get
            // no answer.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            Connect("socket:///127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port);
            Stopwatch watch = Stopwatch.StartNew();
            Assert.Null(application.GetVersion());
            // The timeout manager counts 200 ms ticks, so the first may come at once.
            Assert.InRange(watch.Elapsed, ZnifferOperation.TIMEOUT - TimeSpan.FromMilliseconds(250), ZnifferOperation.TIMEOUT + TimeSpan.FromSeconds(3));

            RadioFrequency current;
            // A failed frequency query returns null and also sets current to null.
            Assert.Null(application.GetFrequencies(out current));
            Assert.Null(current);
            silent.Stop();

            // Timeouts that expire on one tick each tell their operation's session.
            var timeouts = new TimeoutManager();
            var expired = new List<OperationBase>();
            timeouts.ExpiredTimeout += op => { lock (expired) expired.Add(op); };
            // With TimeSpan.Zero each timeout is due on the first tick; the empty action is not
            // checked.
            timeouts.SetUpTimer(new OperationTimeout(TimeSpan.Zero, () => { }, new GetVersionOperation()));
            timeouts.SetUpTimer(new OperationTimeout(TimeSpan.Zero, () => { }, new StopOperation()));
            timeouts.Go();
            // The 2 s wait allows for several ticks after Go.
            Assert.True(SpinWait.SpinUntil(() => { lock (expired) return expired.Count == 2; }, 2000));
        }

        [Fact]
        public void SessionLayerGivesIdsAndSequenceNumbersAndRunsQueues()
        {
            ISessionLayer sessions = manager.SessionLayer;
            SessionClient automatic = sessions.OpenSession();
            // A session opened without an id must not take the application's id.
            Assert.NotEqual(application.SessionClient.SessionId, automatic.SessionId);
            SessionClient given = sessions.OpenSession(200);
            Assert.Equal(200, given.SessionId);
            // Opening an id that is already open throws; both sessions are closed before the queue
            // checks.
            Assert.Throws<ApplicationException>(() => sessions.OpenSession(200));
            sessions.CloseSession(200);
            sessions.CloseSession(automatic.SessionId);

            using (StandIn standIn = new StandIn())
            {
                Connect(standIn.Address);
                SessionClient client = application.SessionClient;
                // Only plain, first, second and deferred signal; pulse and the trailing GetVersion
                // have no callback.
                var done = new CountdownEvent(4);
                var order = new List<string>();
                // Each entry is the type name followed by IsCompleted, for example
                // "StopOperationTrue".
                Action<OperationBase> completed = op => { lock (order) order.Add(op.GetType().Name + op.IsCompleted); done.Signal(); };

                var plain = new GetVersionOperation { CompletedCallback = completed };
                var first = new SetFrequencyOperation(2) { CompletedCallback = completed };
                var second = new GetFrequenciesOperation { CompletedCallback = completed };
                client.ExecuteAsync(plain);
                client.ExecuteExclusiveAsync(first);
                client.ExecuteExclusiveAsync(second);
                // plain and first complete, but second, the next exclusive operation, stays
                // queued, so the count holds at 2.
                Assert.True(SpinWait.SpinUntil(() => order.Count == 2, 5000));
                Thread.Sleep(100);
                Assert.Equal(2, order.Count);

                // The next exclusive operation starts at the next execute call.
                var deferred = new StopOperation { CompletedCallback = completed };
                client.SetDeferredMode(5, DeferredMode.Normal);
                // This is the next execute call, which lets second run (count 3), while deferred
                // waits in queue 5.
                client.ExecuteDeferredAsync(5, deferred);
                Assert.Equal(1, client.GetDeferredOperationsCount(5));
                Assert.True(SpinWait.SpinUntil(() => order.Count == 3, 5000));

                // An operation listing key 5 in DeferredPulseList releases queue 5 when it is
                // executed; the GetVersion after it supplies a further execute call.
                var pulse = new GetVersionOperation();
                pulse.DeferredPulseList.Add(5, null);
                client.ExecuteAsync(pulse);
                client.ExecuteAsync(new GetVersionOperation());
                Assert.True(done.Wait(5000));
                Assert.Equal(0, client.GetDeferredOperationsCount(5));
                Assert.Equal(new[] { "SetFrequencyOperationTrue", "GetFrequenciesOperationTrue" }, order.Where(o => o.StartsWith("Set") || o.StartsWith("GetF")));
                Assert.Equal("StopOperationTrue", order.Last());
                RadioFrequency current;
                second.GetFrequencies(out current);
                // Code 2 shows that first's SetFrequency(2) took effect before second ran.
                Assert.Equal(2, current.Code);

                // Each operation's first command carries a sequence number; the four must be
                // distinct and within 1 to 0x7E.
                byte[] numbers = new OperationBase[] { plain, first, second, deferred }.Select(op => op.OperationUnits[0].CommandMessage.SequenceNumber).ToArray();
                Assert.Equal(numbers.Length, numbers.Distinct().Count());
                Assert.All(numbers, n => Assert.InRange(n, 1, 0x7E));

                // A callback that starts a follow-up operation is called once, and the follow-up runs.
                int calls = 0;
                var followUp = new GetVersionOperation();
                // The counter makes any second invocation visible; after 100 ms it must still be
                // 1, while the follow-up started from inside the callback completes.
                client.ExecuteAsync(new GetVersionOperation { CompletedCallback = op => { if (Interlocked.Increment(ref calls) == 1) client.ExecuteAsync(followUp); } });
                Assert.True(SpinWait.SpinUntil(() => followUp.IsCompleted, 5000));
                Thread.Sleep(100);
                Assert.Equal(1, calls);
            }
        }

        class ServiceOperation : OperationBase
        {
            public readonly List<byte[]> Handled = new List<byte[]>();

            public ServiceOperation()
            {
                // A single unit handles CMD_GET_VERSION and records the payload of ReceivedFrame,
                // or null when there is none.
                OperationUnits.Add(new OperationUnit(new ZnifferCommandHandler(DataFrame.CMD_GET_VERSION), ou => Handled.Add(ReceivedFrame == null ? null : ReceivedFrame.Payload), null, TimerActions.None));
            }
        }

        [Fact]
        public void ServiceOperationHandlesAFramePostponedWhileBusy()
        {
            var service = new ServiceOperation();
            service.ReceivedFrame = new DataFrame(DataFrame.CreateBuffer(DataFrame.SOF_COMMAND, DataFrame.CMD_GET_VERSION, new byte[] { 1 }));
            // The first frame is handled at once. The operation then no longer waits, so the
            // second frame is kept, not handled.
            service.Next();
            service.ReceivedFrame = new DataFrame(DataFrame.CreateBuffer(DataFrame.SOF_COMMAND, DataFrame.CMD_GET_VERSION, new byte[] { 2 }));
            service.Next();
            Assert.Single(service.Handled);

            // Back to waiting, the stored frame is handled as if it came now.
            service.State = OperationStates.Queued;
            service.ReceivedFrame = null;
            service.Next();
            Assert.Equal(new[] { new byte[] { 1 }, new byte[] { 2 } }, service.Handled);
        }

        [Fact]
        public void ParserJoinsSplitMessagesAndSkipsCorruptOnes()
        {
            byte[] one = DataFrame.CreateBuffer(DataFrame.SOF_REPORT, DataFrame.REPORT_FRAME, new byte[] { 1, 0, 50, 0xAA, 0xBB });
            byte[] two = DataFrame.CreateBuffer(DataFrame.SOF_REPORT, DataFrame.REPORT_WAKEUP_BEAM, new byte[] { 1, 0, 51, 0x55, 0x02 });
            byte[] corrupt = (byte[])one.Clone();
            // Byte 5 is inverted; the expected output below leaves this message out.
            corrupt[5] ^= 0xFF;
            // chunk1 holds a stray 0x00, one, corrupt, and the first two bytes of two. chunk2
            // holds the rest of two, a stray 0x7F, and one again.
            byte[] chunk1 = new byte[] { 0x00 }.Concat(one).Concat(corrupt).Concat(two.Take(2)).ToArray();
            byte[] chunk2 = two.Skip(2).Concat(new byte[] { 0x7F }).Concat(one).ToArray();
            string path = Path.Combine(dir, "parse.zlf");
            StorageHeader header = new StorageHeader();
            using (FileStream file = new FileStream(path, FileMode.Create))
            {
                file.Write(header.GetBuffer(), 0, StorageHeader.STORAGE_HEADER_SIZE);
                foreach (byte[] data in new[] { chunk1, chunk2 })
                {
                    // Each chunk becomes one stored record after the header, so two is split
                    // across records.
                    byte[] record = new DataChunk(data, 1, false).ToByteArray();
                    file.Write(record, 0, record.Length);
                }
            }

            manager.TransportLayer.Connect(0xFF, new FileDataSource { SourceName = path });
            TransportLayerTests.WaitFor(() => Reports().Length == 3);
            // The pause checks that no fourth report, such as one from the corrupt copy, arrives
            // later.
            Thread.Sleep(100);
            // GetFrameBuffer gives back the full buffer as CreateBuffer built it; only the
            // REPORT_WAKEUP_BEAM message is a wake-up beam.
            Assert.Equal(new[] { one, two, one }, Reports().Select(f => f.GetFrameBuffer()));
            Assert.Equal(new[] { false, true, false }, Reports().Select(f => f.IsWakeupBeam));
        }
    }
}
