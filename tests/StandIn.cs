using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ZWave;
using ZWave.Layers;
using ZWave.Layers.Frame;
using ZWave.Layers.Transport;
using ZWave.Xml;
using ZWave.Xml.FrameHeader;
using ZWave.ZnifferApplication.Data;

namespace Tests
{
    /// <summary>
    /// Runs the device stand-in (stubs/ZnifferStandIn) on a free loopback port for one test.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        readonly Process process;

        public string Address { get; private set; }

        public static string RepositoryFile(string path)
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, path)))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, path);
        }

        public StandIn(string framesFile = null)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono",
                "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZnifferStandIn.exe") + "\" 0 \""
                + (framesFile ?? RepositoryFile("stubs/ZnifferStandIn/frames.txt")) + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            process = Process.Start(start);
            Address = "socket:///" + process.StandardOutput.ReadLine().Replace("Listening on ", "");
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }

        public static readonly string FramesFile = RepositoryFile("stubs/ZnifferStandIn/frames.txt");

        /// <summary>
        /// The device reports a frames file describes: report type and data (speed, channel, RSSI, bytes).
        /// </summary>
        public static KeyValuePair<byte, byte[]>[] Reports(string framesFile)
        {
            // Read as the stand-in reads them: words split on spaces and tabs, comments and blank lines left out.
            return File.ReadAllLines(framesFile).Select(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(w => w.Length > 0 && !w[0].StartsWith("#"))
                .Select(w => new KeyValuePair<byte, string[]>(w[0] == "beam" ? DataFrame.REPORT_WAKEUP_BEAM : DataFrame.REPORT_FRAME, w[0] == "beam" ? w.Skip(1).ToArray() : w))
                .Select(r => new KeyValuePair<byte, byte[]>(r.Key, r.Value.Take(3).Select(byte.Parse).Concat(r.Value.Skip(3).Select(h => Convert.ToByte(h, 16))).ToArray()))
                .ToArray();
        }

        /// <summary>
        /// A stored capture holding the given chunks.
        /// </summary>
        public static string MakeCapture(string path, string comment, params DataChunk[] chunks)
        {
            StorageHeader header = new StorageHeader { ApiType = 0x5A, Comment = comment };
            header.Sessions.Add(1, "COM1");
            using (FileStream file = new FileStream(path, FileMode.Create))
            {
                file.Write(header.GetBuffer(), 0, StorageHeader.STORAGE_HEADER_SIZE);
                foreach (DataChunk chunk in chunks)
                {
                    byte[] record = chunk.ToByteArray();
                    file.Write(record, 0, record.Length);
                }
            }
            return path;
        }

        /// <summary>
        /// A stored capture of the device reporting the frames of a frames file, a few milliseconds apart.
        /// </summary>
        public static string MakeCapture(string path, string framesFile)
        {
            return MakeCapture(path, "", Reports(framesFile)
                .Select(r =>
                {
                    System.Threading.Thread.Sleep(2);
                    return new DataChunk(DataFrame.CreateBuffer(DataFrame.SOF_REPORT, r.Key, r.Value), 1, false);
                }).ToArray());
        }

        /// <summary>
        /// Loads the shipped frame definition into HeaderStore, as MainViewModel does.
        /// </summary>
        public static FrameDefinition LoadFrameDefinition()
        {
            XmlDataManager data = new XmlDataManager();
            data.LoadFrameDefinition(RepositoryFile("Libraries/ZWaveDll/XmlFiles/FrameDefinition.xml"));
            HeaderStore.Headers = data.FrameDefinition.Header.ToDictionary(h => h.Key);
            return data.FrameDefinition;
        }

        /// <summary>
        /// Replays a stored capture through the transport and the frame layer and decodes its reports
        /// (a recorded capture also holds the device's responses).
        /// </summary>
        public static List<DataItem> Decode(string capture)
        {
            LoadFrameDefinition();
            TransportLayer transport = new TransportLayer(0x5A);
            ZnifferFrameLayer frameLayer = new ZnifferFrameLayer();
            frameLayer.Init(transport);
            var items = new List<DataItem>();
            bool done = false;
            frameLayer.FrameTransmition += f =>
            {
                if (((DataFrame)f).IsReport)
                    items.Add(new DataItem((DataFrame)f, items.LastOrDefault()));
            };
            transport.OpenFileProgressChanged += p => done = p == 100;
            transport.Connect(0xFF, new FileDataSource { SourceName = capture });
            TransportLayerTests.WaitFor(() => done);
            return items;
        }
    }
}
