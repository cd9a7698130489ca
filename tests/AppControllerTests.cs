/*
 * Drives AppController through its document callbacks against the StandIn device on loopback TCP
 * and against capture files written into a temporary directory. xUnit builds a new instance for
 * each test, so every test gets its own controller and directory, and its own lists that the
 * controller's events fill from listener threads. The constructor wires the handlers and starts
 * the listeners before any capture or open. Dispose finalizes the controller and then removes the
 * directory. Tests poll with TransportLayerTests.WaitFor until the expected item or progress count
 * shows up, and Items() gives them a locked snapshot.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Utils;
using ZWave;
using ZWave.Layers;
using ZWave.ZnifferApplication;
using ZWave.ZnifferApplication.Data;
using ZWaveZniffer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// DisableParallelization also keeps this collection from running alongside any other
    /// collection, not only within itself.
    /// </summary>
    [CollectionDefinition("AppController", DisableParallelization = true)]
    public class AppControllerCollection
    {
    }

    // The listener pipeline is one per process, so tests that build controllers run one at a time.
    [Collection("AppController")]
    public class AppControllerTests : IDisposable
    {
        /// <summary>
        /// The GUID suffix gives each test instance a directory no other run shares.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "ac" + Guid.NewGuid().ToString("N"));
        readonly AppController controller = new AppController(null);
        readonly List<DataItem> items = new List<DataItem>();
        readonly List<StorageHeader> resets = new List<StorageHeader>();
        readonly List<byte> progress = new List<byte>();

        public AppControllerTests()
        {
            Directory.CreateDirectory(dir);
            // Batches come from listener threads, hence the lock; the byte count argument is
            // ignored.
            controller.DataItemReceived += (batch, bytes) => { lock (items) items.AddRange(batch); };
            // A reset empties the collected items, so Items() only ever holds frames delivered
            // since the latest reset; each header is kept so tests can count resets and read their
            // comments.
            controller.SourceFileReseted += header => { lock (items) { resets.Add(header); items.Clear(); } };
            controller.OpenFileProgressChanged += p => { lock (progress) progress.Add(p); };
            // Init, StartListeners and ResumeListener run in this order, after the handlers are
            // attached.
            controller.Init();
            controller.StartListeners();
            controller.ResumeListener();
        }

        public void Dispose()
        {
            // Finalize runs before the directory goes, so the controller is done with the capture
            // files in it.
            controller.Finalize();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Returns a copy taken under the lock, so assertions read a fixed array while listeners
        /// keep adding.
        /// </summary>
        DataItem[] Items()
        {
            lock (items)
                return items.ToArray();
        }

        static int SampleCount
        {
            get { return StandIn.Reports(StandIn.FramesFile).Length; }
        }

        static TcpListener Silent(out string address)
        {
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            address = "socket:///127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port;
            return silent;
        }

        /// <summary>
        /// Clears progress and then opens the file, with range choosing the part to load from the
        /// file's info. When a path comes back, it waits for a progress of 100; a null result means
        /// nothing was opened, so nothing is awaited.
        /// </summary>
        string Open(string path, Func<FileInfo, Pair<long, long>> range)
        {
            lock (progress)
                progress.Clear();
            string opened = controller.AppDocument_OpenCallback(path, false, range);
            if (opened != null)
                TransportLayerTests.WaitFor(() => { lock (progress) return progress.Contains(100); });
            return opened;
        }

        [Fact]
        public void ConsoleStartsTheControllerAndFinalizesOnEnter()
        {
            // Runs the console build under mono, sends one empty line on standard input, and
            // returns the exit code with the full standard output.
            Func<string, KeyValuePair<int, string>> run = args =>
            {
                ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZWaveZniffer.exe") + "\" " + args);
                start.UseShellExecute = false;
                start.RedirectStandardInput = true;
                start.RedirectStandardOutput = true;
                start.RedirectStandardError = true;
                using (Process console = Process.Start(start))
                {
                    console.StandardInput.WriteLine();
                    string output = console.StandardOutput.ReadToEnd();
                    console.WaitForExit();
                    return new KeyValuePair<int, string>(console.ExitCode, output);
                }
            };
            KeyValuePair<int, string> started = run("COM1");
            Assert.Equal(0, started.Key);
            Assert.Contains("Controller started: 21 header types", started.Value);
            Assert.Contains("Controller finalized", started.Value);

            // A second argument is refused: the exit code is not zero and the controller never
            // starts.
            KeyValuePair<int, string> refused = run("COM1 x");
            Assert.NotEqual(0, refused.Key);
            Assert.DoesNotContain("Controller started", refused.Value);
        }

        [Fact]
        public void CaptureStartsPausesResumesAndStops()
        {
            int count = SampleCount;
            using (StandIn standIn = new StandIn())
            {
                string path = controller.AppDocument_Started(standIn.Address, false);
                Assert.True(File.Exists(path));
                TransportLayerTests.WaitFor(() => Items().Length == count);
                Assert.Equal(Enumerable.Range(1, count), Items().Select(i => i.LineNo));

                Assert.True(controller.AppDocument_Paused());
                // Resuming with true keeps the same file, and line numbers carry on: items count+1
                // through 2*count follow the first run.
                Assert.Equal(path, controller.AppDocument_Started(standIn.Address, true));
                TransportLayerTests.WaitFor(() => Items().Length == 2 * count);
                Assert.Equal(Enumerable.Range(1, 2 * count), Items().Select(i => i.LineNo));

                RadioFrequency current;
                List<RadioFrequency> frequencies = controller.GetRadioFrequencies(out current).ToList();
                Assert.Equal("EU", current.Name);
                controller.AppDocument_RadioFrequencyChanged(frequencies.Single(f => f.Name == "JP"));
                controller.GetRadioFrequencies(out current);
                Assert.Equal("JP", current.Name);

                Assert.True(controller.AppDocument_Stopped());
                // After Stopped no device is connected, so the list of frequencies is empty.
                Assert.Empty(controller.GetRadioFrequencies(out current));

                lock (items)
                    items.Clear();
                // CreatedNew writes into the chosen path and starts numbering again from 1.
                string chosen = Path.Combine(dir, "new.zlf");
                Assert.Equal(chosen, controller.AppDocument_CreatedNew(chosen, standIn.Address));
                TransportLayerTests.WaitFor(() => Items().Length == count);
                Assert.Equal(1, Items()[0].LineNo);
                controller.AppDocument_Stopped();
            }
        }

        [Fact]
        public void PortsWhereNoDeviceAnswersGiveNoCapture()
        {
            string silentAddress;
            TcpListener silent = Silent(out silentAddress);
            // A port that never answers, one that refuses, and a new capture on it all give null.
            Assert.Null(controller.AppDocument_Started(silentAddress, false));
            silent.Stop();
            Assert.Null(controller.AppDocument_Started(silentAddress, false));
            Assert.Null(controller.AppDocument_CreatedNew(Path.Combine(dir, "none.zlf"), silentAddress));
        }

        [Fact]
        public void PortsAreListedAndDetectShowsTheDevice()
        {
            string silentAddress;
            TcpListener silent = Silent(out silentAddress);
            using (StandIn standIn = new StandIn())
            {
                // SocketPorts holds addresses separated by "; ". The finally block empties it
                // again so later tests don't see these ports.
                ZWaveZniffer.Properties.Settings.Default["SocketPorts"] = standIn.Address + "; " + silentAddress;
                try
                {
                    Assert.Contains(controller.GetCommunicationPorts(), p => p.Name == standIn.Address && p.Text == standIn.Address);
                    IList<CommunicationPort> ports = controller.DetectCommunicationPorts();
                    Assert.Equal(standIn.Address + " (Zniffer 2.55)", ports.Single(p => p.Name == standIn.Address).Text);
                    Assert.Equal(silentAddress, ports.Single(p => p.Name == silentAddress).Text);
                }
                finally
                {
                    ZWaveZniffer.Properties.Settings.Default["SocketPorts"] = "";
                    silent.Stop();
                }
            }
        }

        [Fact]
        public void StoredFileOpensWholeInARangeOrNotAtAll()
        {
            // Writes the frames file's reports into a capture file.
            string path = StandIn.MakeCapture(Path.Combine(dir, "sample.zlf"), StandIn.FramesFile);
            int count = SampleCount;

            // A range of (0, 0) loads every record, and the first reset carries the file's empty
            // comment.
            Assert.Equal(path, Open(path, file => new Pair<long, long>(0, 0)));
            TransportLayerTests.WaitFor(() => Items().Length == count);
            Assert.Equal(Enumerable.Range(1, count), Items().Select(i => i.LineNo));
            Assert.Equal("", resets.Single().Comment);

            // Changing the comment writes it to the open file's header, as the next reset's
            // "noted" shows.
            controller.AppDocument_TraceCommentChanged("noted");
            Assert.Equal("noted", controller.GetStorageComment());

            DataChunk from = null, to = null;
            // The positions of the 25% and 75% timestamps bound the load. The 200 ms pause lets
            // any late batches land before the partial count is taken, and that count must be more
            // than none but less than all.
            Assert.Equal(path, Open(path, file =>
            {
                from = controller.AppDocument_GetTimestampRequested(file, 25, 100);
                to = controller.AppDocument_GetTimestampRequested(file, 75, 100);
                return new Pair<long, long>(from.Position, to.Position);
            }));
            Assert.Equal("noted", resets.Last().Comment);
            Assert.True(from.Position < to.Position);
            Thread.Sleep(200);
            int part = Items().Length;
            Assert.InRange(part, 1, count - 1);
            Assert.Equal(1, Items()[0].LineNo);

            // The left splitter at the far left opens the file from its first record.
            Assert.Equal(path, Open(path, file => new Pair<long, long>(controller.AppDocument_GetTimestampRequested(file, 0, 100).Position, 0)));
            // An end of 0 still reads to the last record, so all count items arrive.
            TransportLayerTests.WaitFor(() => Items().Length == count);

            string other = Path.Combine(dir, "other.zlf");
            // A dismissed open, where the range callback returns null, gives null and leaves the
            // reset count at 3, so it adds no reset.
            File.WriteAllBytes(other, new StorageHeader { ApiType = 0x5A, Comment = "other" }.GetBuffer());
            Assert.Null(controller.AppDocument_OpenCallback(other, false, file => null));
            Assert.Equal(3, resets.Count);
            string rejected = Path.Combine(dir, "zeros.zlf");
            // A file whose header is all zero bytes is refused with InvalidDataException.
            File.WriteAllBytes(rejected, new byte[StorageHeader.STORAGE_HEADER_SIZE]);
            Assert.Throws<InvalidDataException>(() => controller.AppDocument_OpenCallback(rejected, false, file => new Pair<long, long>(0, 0)));
            // The next comment writes neither the dismissed nor the rejected file's header into the opened file.
            controller.AppDocument_TraceCommentChanged("kept");
            // The opened file's header keeps its session entry and takes the new comment.
            StorageHeader header = new StorageHeader(File.ReadAllBytes(path).Take(StorageHeader.STORAGE_HEADER_SIZE).ToArray());
            Assert.Equal("COM1", header.Sessions[1]);
            Assert.Equal("kept", header.Comment);
        }

        [Fact]
        public void NewCaptureClosesTheEarlierOneAndACommentGoesToItsFile()
        {
            // A one-chunk file is opened, and its bytes are kept to show that later captures and
            // comments leave it untouched.
            string opened = StandIn.MakeCapture(Path.Combine(dir, "opened.zlf"), "opened", new DataChunk(new byte[] { 1 }, 1, false));
            Open(opened, file => new Pair<long, long>(0, 0));
            byte[] before = File.ReadAllBytes(opened);
            string first = Path.Combine(dir, "first.zlf"), second = Path.Combine(dir, "second.zlf");
            using (StandIn standIn = new StandIn())
            {
                controller.AppDocument_CreatedNew(first, standIn.Address);
                TransportLayerTests.WaitFor(() => Items().Length == SampleCount);
                controller.AppDocument_CreatedNew(second, standIn.Address);
                // The earlier capture is whole and closed.
                new FileStream(first, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
                Assert.Equal(SampleCount, StandIn.Decode(first).Count);
                controller.AppDocument_Stopped();
            }
            // After Stopped, the comment goes to the second capture's file, the latest one
            // created.
            controller.AppDocument_TraceCommentChanged("second");
            Assert.Equal("second", new StorageHeader(File.ReadAllBytes(second).Take(StorageHeader.STORAGE_HEADER_SIZE).ToArray()).Comment);
            Assert.Equal(before, File.ReadAllBytes(opened));
        }

        [Fact]
        public void OpeningIsCancelledWhileItLoads()
        {
            var report = StandIn.Reports(StandIn.FramesFile)[0];
            byte[] message = ZWave.ZnifferApplication.Data.DataFrame.CreateBuffer(ZWave.ZnifferApplication.Data.DataFrame.SOF_REPORT, report.Key, report.Value);
            // 20000 copies of the first report make a load long enough to cancel partway.
            string path = StandIn.MakeCapture(Path.Combine(dir, "long.zlf"), "", Enumerable.Range(0, 20000).Select(i => new DataChunk(message, 1, false)).ToArray());
            // Each batch is slowed by 20 ms, so the cancel lands while loading is still under way.
            controller.DataItemReceived += (batch, bytes) => Thread.Sleep(20);

            controller.AppDocument_OpenCallback(path, false, file => new Pair<long, long>(0, 0));
            TransportLayerTests.WaitFor(() => { lock (progress) return progress.Count > 0; });
            controller.AppDocument_OpenCanceled();
            // A cancelled load still ends with a progress of 100, and the count of reports below
            // 100 must stay under 99.
            TransportLayerTests.WaitFor(() => { lock (progress) return progress.Contains(100); });
            lock (progress)
                Assert.True(progress.Count(p => p != 100) < 99);
        }

        [Fact]
        public void CaptureIsSavedAndOpensAgain()
        {
            string path = StandIn.MakeCapture(Path.Combine(dir, "sample.zlf"), StandIn.FramesFile);
            int count = SampleCount;
            Open(path, file => new Pair<long, long>(0, 0));
            TransportLayerTests.WaitFor(() => Items().Length == count);
            DataItem[] original = Items();

            string copy = Path.Combine(dir, "copy.zlf");
            // The copy is saved and then opened, and its frames must match the original byte for
            // byte, in order.
            controller.AppDocument_Saved(copy);
            Open(copy, file => new Pair<long, long>(0, 0));
            TransportLayerTests.WaitFor(() => Items().Length == count);
            Assert.Equal(original.Select(i => i.DataBuffer), Items().Select(i => i.DataBuffer));
        }

        [Fact]
        public void UnknownHeadersCommandClassesAndCommandsGiveNoNameAndFiltersListHeaders()
        {
            string path = StandIn.MakeCapture(Path.Combine(dir, "sample.zlf"), StandIn.FramesFile);
            Open(path, file => new Pair<long, long>(0, 0));
            TransportLayerTests.WaitFor(() => Items().Length == SampleCount);

            // The tenth frame of the sample gives no header object.
            Assert.Null(controller.AppDocument_HeaderObjectNeeded(Items()[9]));
            controller.AppDocument_OnCommandClassesXmlReload();
            // An unknown command class gives only its number in hex. A known class with an unknown
            // command gives the class name and the command in hex.
            Assert.Equal(new[] { "Command Class=0x99" }, controller.AppDocument_CommandClassesNeeded(new byte[] { 0x99, 0x01 }).Select(r => r.Key + "=" + r.Value));
            Assert.Equal(new[] { "Command Class=COMMAND_CLASS_BASIC", "Command=0x07" },
                controller.AppDocument_CommandClassesNeeded(new byte[] { 0x20, 0x07, 0x01 }).Select(r => r.Key + "=" + r.Value));
            Assert.Contains(controller.AppDocument_HeaderFiltersRequested(), f => f.Text == "Routed Ack");
        }
    }
}
