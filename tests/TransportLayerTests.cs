/*
 * Tests TransportLayer against a loopback TCP peer and capture files in a temporary directory that
 * is new for each test. Live bytes from the peer are raised through DataReceived and recorded to
 * primary and secondary storage. A FileDataSource connection replays stored records with progress
 * and header reset events. Handlers registered in the constructor collect every event under locks,
 * and the tests poll these lists with WaitFor because data arrives asynchronously. Dispose
 * connects a null source to end any connection, detaches both storages and deletes the directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ZWave;
using ZWave.Layers;
using ZWave.Layers.Transport;
using Xunit;

namespace Tests
{
    public class TransportLayerTests : IDisposable
    {
        /// <summary>
        /// API type the transport writes into each storage header, checked after recording.
        /// </summary>
        const byte ApiType = 0x5A;
        readonly string dir = Path.Combine(Path.GetTempPath(), "tl" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Pairs of session id and chunk, in the order DataReceived raised them.
        /// </summary>
        readonly List<KeyValuePair<byte, DataChunk>> received = new List<KeyValuePair<byte, DataChunk>>();
        readonly List<byte> progress = new List<byte>();
        /// <summary>
        /// One header for each FileDataSourceReseted, raised when a replay reads or rereads a
        /// file's header.
        /// </summary>
        readonly List<StorageHeader> resets = new List<StorageHeader>();
        readonly TransportLayer transport = new TransportLayer(ApiType);

        public TransportLayerTests()
        {
            Directory.CreateDirectory(dir);
            transport.DataReceived += (id, chunk) => { lock (received) received.Add(new KeyValuePair<byte, DataChunk>(id, chunk)); };
            transport.OpenFileProgressChanged += p => { lock (progress) progress.Add(p); };
            transport.FileDataSourceReseted += (id, header) => { lock (resets) resets.Add(header); };
        }

        public void Dispose()
        {
            // The tests end a connection by connecting a null source, which happens here before
            // the storage files are detached and deleted.
            transport.Connect(1, null);
            transport.DetachStorage();
            transport.DetachSecondaryStorage();
            Directory.Delete(dir, true);
        }

        internal static void WaitFor(Func<bool> condition)
        {
            // SpinUntil returns false once 5000 ms pass without the condition, so the test fails
            // with "timed out" instead of hanging.
            Assert.True(SpinWait.SpinUntil(condition, 5000), "timed out");
        }

        string File(string name)
        {
            return Path.Combine(dir, name);
        }

        byte[] ReceivedBytes()
        {
            // Joins every received chunk's bytes in arrival order, under the same lock the
            // DataReceived handler takes.
            lock (received)
                return received.SelectMany(r => r.Value.DataBuffer).ToArray();
        }

        static string MakeCapture(string path, string comment, params DataChunk[] chunks)
        {
            return StandIn.MakeCapture(path, comment, chunks);
        }

        /// <summary>
        /// Requires the connect itself to return Done. From and to are byte offsets that bound the
        /// replay, and keepOpened makes it follow the file as it grows.
        /// </summary>
        void Replay(string path, byte sessionId, long from = 0, long to = 0, bool keepOpened = false)
        {
            Assert.Equal(ZWave.Enums.CommunicationStatuses.Done, transport.Connect(sessionId,
                new FileDataSource { SourceName = path, FromPosition = from, ToPosition = to, IsKeepOpened = keepOpened }));
        }

        [Fact]
        public void RecordsWhatTheSocketPeerSendsAndSendsWhatIsWritten()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string address = "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            string primary = File("primary.zlf"), secondary = File("secondary.zlf");
            transport.AttachStorage(primary, false);
            transport.AttachSecondaryStorage(secondary, false);
            // Position right after attaching, compared later to show that received bytes were
            // stored.
            long start = transport.GetStoragePosition();

            Assert.Equal(ZWave.Enums.CommunicationStatuses.Done, transport.Connect(7, new SerialPortDataSource { SourceName = "socket:///" + address }));
            using (TcpClient peer = listener.AcceptTcpClient())
            {
                NetworkStream stream = peer.GetStream();
                stream.Write(new byte[] { 1, 2, 3 }, 0, 3);
                WaitFor(() => ReceivedBytes().Length == 3);
                Assert.Equal(new byte[] { 1, 2, 3 }, ReceivedBytes());
                // Every chunk carries session id 7, the id given to Connect.
                Assert.All(received, r => Assert.Equal(7, r.Key));
                Assert.Equal(3, transport.TotalBytesRecieved);
                Assert.True(transport.GetStoragePosition() > start);

                // Write sends on the same session, and the peer reads the two bytes unchanged.
                transport.Write(7, new byte[] { 9, 8 });
                byte[] sent = new byte[2];
                Assert.Equal(2, stream.Read(sent, 0, 2));
                Assert.Equal(new byte[] { 9, 8 }, sent);

                transport.SetStorageComment("while recording");
                transport.SetSecondaryStorageComment("second");
            }
            // Ends the connection and closes both files before their headers are read back.
            transport.Connect(7, null);
            transport.DetachStorage();
            transport.DetachSecondaryStorage();
            listener.Stop();

            Assert.True(transport.LoadStorageHeader(primary));
            StorageHeader header = transport.GetStorageHeader();
            // The header maps session 7 to the peer address it recorded from.
            Assert.Equal(address, header.Sessions[7]);
            Assert.Equal("while recording", header.Comment);
            Assert.Equal(ApiType, header.ApiType);
            Assert.True(transport.LoadStorageHeader(secondary));
            Assert.Equal("second", transport.GetStorageComment());

            received.Clear();
            // Replaying the primary file raises the three received bytes again, none marked
            // IsOutcome, and the written bytes 9 and 8 are not among them.
            Replay(primary, 0xFF);
            WaitFor(() => progress.Contains(100));
            Assert.Equal(new byte[] { 1, 2, 3 }, ReceivedBytes());
            Assert.All(received, r => Assert.False(r.Value.IsOutcome));
        }

        [Fact]
        public void AttachStorageOverwritesOrAppendsKeepingTheHeader()
        {
            // Starts from a file with the comment "kept" and one record.
            string path = MakeCapture(File("a.zlf"), "kept", new DataChunk(new byte[] { 1 }, 1, false));
            long length = new FileInfo(path).Length;

            // With false the existing file is kept, so writing resumes at its end and its comment
            // stays.
            transport.AttachStorage(path, false);
            Assert.Equal(length, transport.GetStoragePosition());
            Assert.Equal("kept", transport.GetStorageComment());
            transport.DetachStorage();

            // With true the file is reset to a bare header, so only STORAGE_HEADER_SIZE bytes
            // remain and the comment is cleared.
            transport.AttachStorage(path, true);
            Assert.Equal(StorageHeader.STORAGE_HEADER_SIZE, transport.GetStoragePosition());
            Assert.Equal("", transport.GetStorageComment());
            transport.DetachStorage();
            Assert.Equal(StorageHeader.STORAGE_HEADER_SIZE, new FileInfo(path).Length);

            // Secondary storage opened on the same file sees the cleared comment as well.
            transport.AttachSecondaryStorage(path, false);
            Assert.Equal("", transport.GetSecondaryStorageComment());
            transport.DetachSecondaryStorage();
        }

        [Fact]
        public void ReplayRaisesEveryRecordInOrderWithProgress()
        {
            // Three records: one byte on session 1, two bytes on session 2 marked as outcome, then
            // one byte on session 1.
            string path = MakeCapture(File("r.zlf"), "note",
                new DataChunk(new byte[] { 1 }, 1, false), new DataChunk(new byte[] { 2, 2 }, 2, true), new DataChunk(new byte[] { 3 }, 1, false));

            // Session 0xFF keeps each record's stored session id, while the replay with session 4
            // below stamps every chunk with 4.
            Replay(path, 0xFF);
            WaitFor(() => progress.Contains(100));
            Assert.Equal("note", resets.Single().Comment);
            Assert.Equal(new byte[] { 1, 2, 2, 3 }, ReceivedBytes());
            Assert.Equal(new byte[] { 1, 2, 1 }, received.Select(r => r.Key));
            Assert.Equal(new[] { false, true, false }, received.Select(r => r.Value.IsOutcome));
            // The last chunk's Position equals the file length, so a chunk's Position is the
            // offset just past its record.
            Assert.Equal(new FileInfo(path).Length, received.Last().Value.Position);
            // Progress values never go down across the whole replay.
            Assert.True(progress.SequenceEqual(progress.OrderBy(p => p)));

            received.Clear();
            progress.Clear();
            Replay(path, 4);
            WaitFor(() => progress.Contains(100));
            Assert.All(received, r => Assert.Equal(4, r.Key));
        }

        [Fact]
        public void ReplayRangeIsLimitedByFromAndToPositions()
        {
            DataChunk[] chunks = { new DataChunk(new byte[] { 1 }, 1, false), new DataChunk(new byte[] { 2 }, 1, false), new DataChunk(new byte[] { 3 }, 1, false) };
            string path = MakeCapture(File("range.zlf"), "", chunks);
            // All three records have the same length, so header size plus one record is where the
            // second record starts and plus two is where it ends, which leaves only byte 2.
            long record = chunks[0].ToByteArray().Length;

            Replay(path, 0xFF, StorageHeader.STORAGE_HEADER_SIZE + record, StorageHeader.STORAGE_HEADER_SIZE + 2 * record);
            WaitFor(() => progress.Contains(100));
            Assert.Equal(new byte[] { 2 }, ReceivedBytes());
        }

        [Fact]
        public void ReplayStopsAtACorruptRecord()
        {
            string path = MakeCapture(File("bad.zlf"), "", new DataChunk(new byte[] { 1 }, 1, false), new DataChunk(new byte[] { 2 }, 1, false));
            byte[] bytes = System.IO.File.ReadAllBytes(path);
            // Flipping a byte near the end damages only the last record; replay raises the first,
            // stops at the bad one and still reports 100.
            bytes[bytes.Length - 4] ^= 0xFF;
            System.IO.File.WriteAllBytes(path, bytes);

            Replay(path, 0xFF);
            WaitFor(() => progress.Contains(100));
            Assert.Equal(new byte[] { 1 }, ReceivedBytes());
        }

        [Fact]
        public void KeptOpenReplayFollowsAGrowingFileAndRestartsWhenItShrinks()
        {
            string path = MakeCapture(File("grow.zlf"), "", new DataChunk(new byte[] { 1 }, 1, false));
            // keepOpened keeps the replay reading past the current end of the file.
            Replay(path, 0xFF, keepOpened: true);
            WaitFor(() => ReceivedBytes().Length == 1);

            byte[] record = new DataChunk(new byte[] { 2, 3 }, 1, false).ToByteArray();
            using (FileStream file = new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
            {
                // Only the first 5 bytes of the new record are written; a partial record is not
                // raised, so one byte is still all that has arrived.
                file.Write(record, 0, 5);
                file.Flush();
                Thread.Sleep(100);
                Assert.Single(ReceivedBytes());
                // The rest completes the record, and its bytes 2 and 3 follow.
                file.Write(record, 5, record.Length - 5);
            }
            WaitFor(() => ReceivedBytes().Length == 3);

            using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
                file.SetLength(StorageHeader.STORAGE_HEADER_SIZE + record.Length - 1);
            WaitFor(() => resets.Count == 2);
            WaitFor(() => ReceivedBytes().Length == 4);
            Assert.Equal(new byte[] { 1, 2, 3, 1 }, ReceivedBytes());
        }

        [Fact]
        public void NewConnectCancelsARunningReplay()
        {
            // 20000 one-byte records with a 1 ms sleep per chunk keep the first replay running
            // when the second connect arrives.
            string path = MakeCapture(File("long.zlf"), "", Enumerable.Range(0, 20000).Select(i => new DataChunk(new byte[] { (byte)i }, 1, false)).ToArray());
            transport.DataReceived += (id, chunk) => Thread.Sleep(1);
            Replay(path, 0xFF);
            WaitFor(() => ReceivedBytes().Length > 0);

            string other = MakeCapture(File("short.zlf"), "", new DataChunk(new byte[] { 0xEE }, 1, false));
            Replay(other, 0xFF);
            WaitFor(() => ReceivedBytes().LastOrDefault() == 0xEE);
            // Fewer than 20001 bytes means the first replay did not deliver all 20000 bytes before
            // 0xEE.
            Assert.True(ReceivedBytes().Length < 20001);

            // A connect while a followed replay still raises its header reset stops that replay.
            bool slow = true;
            // Only the first header reset after this point sleeps 500 ms, holding the followed
            // replay inside its reset handler.
            transport.FileDataSourceReseted += (id, header) => { if (slow) { slow = false; Thread.Sleep(500); } };
            Replay(other, 0xFF, keepOpened: true);
            // Three resets: one from each earlier replay and one from this followed replay.
            WaitFor(() => resets.Count == 3);
            // Connect runs on a background thread, so if it hangs the Join fails instead of
            // blocking the test run.
            Thread connect = new Thread(() => transport.Connect(0xFF, new FileDataSource { SourceName = path })) { IsBackground = true };
            connect.Start();
            Assert.True(connect.Join(5000));
        }

        [Fact]
        public void StorageHeaderIsLoadedCheckedAndItsCommentSaved()
        {
            string notCapture = File("text.txt");
            System.IO.File.WriteAllText(notCapture, new string('x', 3000));
            // A file that is not a capture is rejected, whether it is longer or shorter than a
            // header.
            Assert.False(transport.LoadStorageHeader(notCapture));
            string tooShort = File("short.txt");
            System.IO.File.WriteAllText(tooShort, "ZLF");
            Assert.False(transport.LoadStorageHeader(tooShort));

            string path = MakeCapture(File("c.zlf"), "old", new DataChunk(new byte[] { 1 }, 1, false));
            // After the replay, GetStorageComment reads the replayed file's comment, and
            // SetStorageComment writes into that same file, as reloading its header shows.
            Replay(path, 0xFF);
            WaitFor(() => progress.Contains(100));
            Assert.Equal("old", transport.GetStorageComment());
            transport.SetStorageComment("new");

            Assert.True(transport.LoadStorageHeader(path));
            Assert.Equal("new", transport.GetStorageComment());
            // Files written by MakeCapture map session 1 to COM1.
            Assert.Equal("COM1", transport.GetStorageHeader().Sessions[1]);
        }

        [Fact]
        public void ALongCommentIsCutToTheHeader()
        {
            StorageHeader header = new StorageHeader { ApiType = ApiType, Comment = new string('c', 5000) };
            header.Sessions.Add(1, "COM3");
            // Round trip through GetBuffer and the constructor that reads a buffer.
            StorageHeader read = new StorageHeader(header.GetBuffer());
            // The header keeps 6 bytes of signature, API and session count, 6 of the session and 2 of the comment's length.
            Assert.Equal(new string('c', StorageHeader.STORAGE_HEADER_SIZE - 14), read.Comment);
            // Cutting the comment leaves the session entry intact.
            Assert.Equal("COM3", read.Sessions[1]);
        }
    }
}
