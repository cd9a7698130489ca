using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Utils;
using ZWave;
using ZWave.Layers;
using ZWave.Layers.Application;
using ZWave.Layers.Frame;
using ZWave.Xml;
using ZWave.Xml.Application;
using ZWave.Xml.FrameHeader;
using ZWave.ZnifferApplication;
using ZWave.ZnifferApplication.Data;
using ZWaveZniffer.ViewModels;
using ZWaveZniffer.WorkerThreads;

namespace ZWaveZniffer
{
    /// <summary>
    /// Owns the capture device's stack (ZWaveManager with its frame and application layers) and the
    /// documents: live captures recorded into a storage file, and stored captures opened for replay.
    /// Received reports pass through ListenerWorkerThread and come out as numbered DataItems.
    /// </summary>
    public class AppController
    {
        private const long MIN_FREE_SPACE = 100 * 1024 * 1024;
        private const string FRAME_DEFINITION_FILE = "FrameDefinition.xml";
        private const string ZWAVE_SYS_DEFINITION_FILE = "ZWave_system_cmd_classes.xml";
        /// <summary>
        /// ListenerWorkerThread is one pipeline per process: one thread drains it, for the controller
        /// that started listening last.
        /// </summary>
        private static Thread sListenerThread;
        private static AppController sListening;

        private readonly FormattedStringDelegate mLog;
        private readonly object mItemsLocker = new object();
        private ZWaveManager mManager;
        private ZnifferApplicationLayer mApplication;
        private ZWaveDefinition mZWaveDefinition;
        private int mLineNo;
        private DataItem mLastItem;
        private string mStoragePath;
        private string mOpenedPath;
        private bool mIsSpaceReported;
        private BinaryWriter mSavedItemsWriter;

        public event Action<List<DataItem>, int> DataItemReceived;
        public event Action<StorageHeader> SourceFileReseted;
        public event Action NotEnoughDiskSpace;
        public event Action<byte> OpenFileProgressChanged;

        public AppController(FormattedStringDelegate logCallback)
        {
            mLog = logCallback ?? delegate(string message, object[] args) { };
        }

        /// <summary>
        /// The converter program for older stored formats; none ships, so the file is not there.
        /// </summary>
        public string Converter
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZnifferConverter.exe"); }
        }

        private ITransportLayer Transport
        {
            get { return mManager.TransportLayer; }
        }

        private byte SessionId
        {
            get { return mApplication.SessionClient.SessionId; }
        }

        public void Init()
        {
            mApplication = new ZnifferApplicationLayer();
            var frameLayer = new ZnifferFrameLayer();
            mManager = new ZWaveManager(frameLayer, mApplication, mLog);
            frameLayer.FrameTransmition += FrameLayer_FrameTransmition;
            Transport.FileDataSourceReseted += Transport_FileDataSourceReseted;
            Transport.OpenFileProgressChanged += progress =>
            {
                if (OpenFileProgressChanged != null)
                    OpenFileProgressChanged(progress);
            };
            if (HeaderStore.Headers == null)
                LoadFrameDefinition();
            AppDocument_OnCommandClassesXmlReload();
            mLog("Controller started: {0} header types, {1} command classes", HeaderStore.Headers == null ? 0 : HeaderStore.Headers.Count,
                mZWaveDefinition == null ? 0 : mZWaveDefinition.CommandClasses.Count);
        }

        /// <summary>
        /// Stops the capture or replay and releases the device and the storage.
        /// </summary>
        public void Finalize()
        {
            if (mManager == null)
                return;
            Transport.Connect(0xFF, null);
            Disconnect();
            AppDocument_SavedDataItemsEnd();
            if (sListening == this)
                sListening = null;
            mLog("Controller finalized");
        }

        private void Disconnect()
        {
            Transport.DetachStorage();
            Transport.Connect(SessionId, null);
        }

        #region Definitions
        private static string FindDefinition(string file)
        {
            string folder = MainViewModel.FindDirectory(AppDomain.CurrentDomain.BaseDirectory);
            return folder != null && File.Exists(Path.Combine(folder, file)) ? Path.Combine(folder, file) : null;
        }

        private void LoadFrameDefinition()
        {
            string path = FindDefinition(FRAME_DEFINITION_FILE);
            if (path == null)
                return;
            var data = new XmlDataManager();
            data.LoadFrameDefinition(path);
            HeaderStore.Headers = data.FrameDefinition.Header.ToDictionary(h => h.Key);
        }

        /// <summary>
        /// Loads the command class definitions again (for the details pane); a failure keeps the old ones.
        /// </summary>
        public void AppDocument_OnCommandClassesXmlReload()
        {
            string path = FindDefinition(ZWAVE_SYS_DEFINITION_FILE);
            try
            {
                if (path != null)
                {
                    var converter = new DefinitionConverter(path, null);
                    converter.UpgradeConvert(false);
                    mZWaveDefinition = converter.ZWaveDefinition;
                }
            }
            catch (Exception ex)
            {
                mLog("Command class definitions not loaded: {0}", ex.Message);
            }
        }

        /// <summary>
        /// One filter entry for each header type text.
        /// </summary>
        public IList<HeaderFilter> AppDocument_HeaderFiltersRequested()
        {
            var headers = HeaderStore.Headers;
            if (headers == null)
                return new List<HeaderFilter>();
            return headers.Values.OrderBy(h => h.Key).GroupBy(h => h.Text)
                .Select(g => new HeaderFilter { Key = g.First().Key, Text = g.Key }).ToList();
        }

        public Header AppDocument_HeaderObjectNeeded(DataItem item)
        {
            Header header = null;
            if (HeaderStore.Headers != null)
                HeaderStore.Headers.TryGetValue(item.HeaderType, out header);
            return header;
        }

        /// <summary>
        /// Names the payload's command class and command and the value of each parameter (hex);
        /// an unknown command class gives its id alone.
        /// </summary>
        public List<KeyValuePair<string, string>> AppDocument_CommandClassesNeeded(byte[] payload)
        {
            var result = new List<KeyValuePair<string, string>>();
            if (payload == null || payload.Length == 0)
                return result;
            CommandClass commandClass = mZWaveDefinition == null ? null : mZWaveDefinition.CommandClasses.FirstOrDefault(x => x.KeyId == payload[0]);
            result.Add(new KeyValuePair<string, string>("Command Class", commandClass != null ? commandClass.Text : "0x" + payload[0].ToString("X2")));
            if (commandClass == null || payload.Length < 2)
                return result;
            Command command = commandClass.Command == null ? null : commandClass.Command.FirstOrDefault(x => x.KeyId == payload[1]);
            result.Add(new KeyValuePair<string, string>("Command", command != null ? command.Text : "0x" + payload[1].ToString("X2")));
            int pos = 2;
            if (command != null && command.Param != null)
                foreach (Param param in command.Param)
                {
                    int size = param.Size == 0 ? payload.Length - pos : Math.Min(param.Size, payload.Length - pos);
                    if (size <= 0)
                        break;
                    result.Add(new KeyValuePair<string, string>(param.Text, Tools.GetHex(payload.Skip(pos).Take(size).ToArray(), " ", false)));
                    pos += size;
                }
            return result;
        }
        #endregion

        #region Listener
        public void StartListeners()
        {
            sListening = this;
            if (sListenerThread == null)
            {
                sListenerThread = new Thread(() => ListenerWorkerThread.Action(frames =>
                {
                    var listening = sListening;
                    if (listening != null)
                        listening.OnFramesReceived(frames);
                    else
                        frames.Clear();
                }));
                sListenerThread.IsBackground = true;
                sListenerThread.Start();
            }
        }

        public void PauseListener()
        {
            ListenerWorkerThread.Pause();
        }

        public void ResumeListener()
        {
            ListenerWorkerThread.Resume();
        }

        private void FrameLayer_FrameTransmition(IDataFrame frame)
        {
            var dataFrame = frame as DataFrame;
            if (dataFrame != null && !dataFrame.IsOutcome && dataFrame.IsReport)
                ListenerWorkerThread.Add(dataFrame);
        }

        /// <summary>
        /// Numbers the batch's frames in arrival order and raises DataItemReceived with them and their byte count.
        /// </summary>
        private void OnFramesReceived(Queue<DataFrame> frames)
        {
            var items = new List<DataItem>();
            int totalBytes = 0;
            lock (mItemsLocker)
            {
                while (frames.Count > 0)
                {
                    DataFrame frame = frames.Dequeue();
                    var item = new DataItem(frame, mLastItem);
                    item.LineNo = ++mLineNo;
                    mLastItem = item;
                    items.Add(item);
                    totalBytes += frame.GetFrameBuffer().Length;
                }
            }
            if (DataItemReceived != null)
                DataItemReceived(items, totalBytes);
            CheckFreeSpace();
        }

        /// <summary>
        /// Numbering starts again at 1; frames not yet taken by the listener are dropped.
        /// </summary>
        private void ResetItems()
        {
            lock (mItemsLocker)
            {
                ListenerWorkerThread.Reset();
                mLineNo = 0;
                mLastItem = DataItem.Empty;
            }
        }

        private void CheckFreeSpace()
        {
            string path = mStoragePath;
            if (path == null || mIsSpaceReported)
                return;
            DriveInfo drive = DriveInfo.GetDrives().Where(d => d.IsReady && path.StartsWith(d.Name))
                .OrderByDescending(d => d.Name.Length).FirstOrDefault();
            if (drive != null && drive.AvailableFreeSpace < MIN_FREE_SPACE)
            {
                mIsSpaceReported = true;
                if (NotEnoughDiskSpace != null)
                    NotEnoughDiskSpace();
            }
        }
        #endregion

        #region Capture
        /// <summary>
        /// The ports the device may be on: the serial ports, and the socket sources the SocketPorts setting lists.
        /// </summary>
        public IList<CommunicationPort> GetCommunicationPorts()
        {
            return Transport.GetDeviceNames()
                .Concat(Properties.Settings.Default.SocketPorts.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()))
                .Select(name => new CommunicationPort { Name = name, Text = name }).ToList();
        }

        /// <summary>
        /// Asks every port for the device's version; a port where the device answers shows it in its Text.
        /// </summary>
        public IList<CommunicationPort> DetectCommunicationPorts()
        {
            IList<CommunicationPort> ports = GetCommunicationPorts();
            foreach (CommunicationPort port in ports)
            {
                if (Connect(port.Name))
                {
                    string version = mApplication.GetVersion();
                    if (version != null)
                        port.Text = string.Format("{0} (Zniffer {1})", port.Name, version);
                }
                Transport.Connect(SessionId, null);
                mLog("Port {0}: {1}", port.Name, port.Text);
            }
            return ports;
        }

        private bool Connect(string portName)
        {
            try
            {
                return Transport.Connect(SessionId, new SerialPortDataSource { SourceName = portName }) == ZWave.Enums.CommunicationStatuses.Done;
            }
            catch (Exception ex)
            {
                mLog("Port {0} not opened: {1}", portName, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Starts receiving on the port, recording into a new storage file in the temp folder, or goes on
        /// with the paused capture. Returns the storage file; null when the device does not answer.
        /// </summary>
        public string AppDocument_Started(string portName, bool isResume)
        {
            if (isResume)
                return mApplication.Start() ? mStoragePath : null;
            return StartCapture(portName, Path.Combine(Path.GetTempPath(), "Zniffer_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".zlf"));
        }

        /// <summary>
        /// A new capture on the port, recorded into the chosen file.
        /// </summary>
        public string AppDocument_CreatedNew(string fileName, string portName)
        {
            return StartCapture(portName, fileName);
        }

        private string StartCapture(string portName, string storagePath)
        {
            Transport.Connect(0xFF, null);
            // A capture still running is closed with its file before the next one starts.
            Transport.DetachStorage();
            if (!Connect(portName))
                return null;
            ResetItems();
            Transport.AttachStorage(storagePath, true);
            if (!mApplication.Start())
            {
                Disconnect();
                mLog("No device answers on {0}", portName);
                return null;
            }
            mStoragePath = storagePath;
            mOpenedPath = null;
            mIsSpaceReported = false;
            mLog("Capture started on {0} into {1}", portName, storagePath);
            return storagePath;
        }

        public bool AppDocument_Paused()
        {
            return mApplication.Stop();
        }

        /// <summary>
        /// Stops receiving and closes the port and the storage file.
        /// </summary>
        public bool AppDocument_Stopped()
        {
            mApplication.Stop();
            Disconnect();
            mLog("Capture stopped");
            return true;
        }

        /// <summary>
        /// The device's frequencies and the current one; none when it does not answer.
        /// </summary>
        public IEnumerable<RadioFrequency> GetRadioFrequencies(out RadioFrequency current)
        {
            return mApplication.GetFrequencies(out current) ?? new List<RadioFrequency>();
        }

        public void AppDocument_RadioFrequencyChanged(RadioFrequency frequency)
        {
            mApplication.SetFrequency(frequency.Code);
        }
        #endregion

        #region Stored files
        /// <summary>
        /// Opens a stored capture for replay, keeping up with it while it grows. The range callback chooses
        /// the part to open: (0, 0) the whole file, null nothing (null is returned). An invalid file throws.
        /// </summary>
        public string AppDocument_OpenCallback(string path, bool isKeepOpened, Func<FileInfo, Pair<long, long>> selectRangeCallback)
        {
            if (!Transport.LoadStorageHeader(path))
                throw new InvalidDataException(string.Format("'{0}' is not a stored capture.", path));
            Pair<long, long> range = selectRangeCallback != null ? selectRangeCallback(new FileInfo(path)) : new Pair<long, long>(0, 0);
            if (range == null)
            {
                // The checked file's header gives way again to the one of the file that stays open.
                if ((mStoragePath ?? mOpenedPath) != null)
                    Transport.LoadStorageHeader(mStoragePath ?? mOpenedPath);
                return null;
            }
            mStoragePath = null;
            mOpenedPath = path;
            Transport.Connect(0xFF, new FileDataSource { SourceName = path, FromPosition = range.First, ToPosition = range.Second, IsKeepOpened = isKeepOpened });
            mLog("Opened {0}", path);
            return path;
        }

        private void Transport_FileDataSourceReseted(byte sessionId, StorageHeader header)
        {
            ResetItems();
            if (SourceFileReseted != null)
                SourceFileReseted(header);
        }

        public void AppDocument_OpenCanceled()
        {
            Transport.Connect(0xFF, null);
        }

        public string GetStorageComment()
        {
            return Transport.GetStorageComment();
        }

        public void AppDocument_TraceCommentChanged(string comment)
        {
            Transport.SetStorageComment(comment);
        }

        /// <summary>
        /// The record of the file at pos of length (a point on the partial-open dialog's bar): its time, and
        /// as its Position the record boundary at or before the point (where that record starts); past the
        /// last record, the last one with the end of the file.
        /// </summary>
        public DataChunk AppDocument_GetTimestampRequested(FileInfo fileInfo, double pos, double length)
        {
            using (var reader = new BinaryReader(new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                long target = StorageHeader.STORAGE_HEADER_SIZE + (long)((reader.BaseStream.Length - StorageHeader.STORAGE_HEADER_SIZE) * (pos / length));
                reader.BaseStream.Position = StorageHeader.STORAGE_HEADER_SIZE;
                bool isInvalid = false;
                DataChunk chunk, last = null;
                while ((chunk = DataChunk.ReadDataChunk(ref isInvalid, reader)) != null && chunk.Position <= target)
                    last = chunk;
                if (chunk == null)
                    return last;
                chunk.Position = last != null ? last.Position : StorageHeader.STORAGE_HEADER_SIZE;
                return chunk;
            }
        }

        /// <summary>
        /// Saves the current capture (the live storage file or the opened file) as fileName.
        /// </summary>
        public void AppDocument_Saved(string fileName)
        {
            using (var input = new FileStream(mStoragePath ?? mOpenedPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var output = new FileStream(fileName, FileMode.Create))
                input.CopyTo(output);
        }

        /// <summary>
        /// Begins a stored capture of chosen frames; each is written as the device reported it, with its time.
        /// </summary>
        public void AppDocument_SavedDataItemsBegin(string fileName)
        {
            mSavedItemsWriter = new BinaryWriter(new FileStream(fileName, FileMode.Create));
            mSavedItemsWriter.Write(new StorageHeader { ApiType = ZnifferApplicationLayer.API_TYPE }.GetBuffer());
        }

        public void AppDocument_SavedDataItem(DataItem item)
        {
            byte[] report = DataFrame.CreateBuffer(DataFrame.SOF_REPORT, item.IsWakeupBeam ? DataFrame.REPORT_WAKEUP_BEAM : DataFrame.REPORT_FRAME,
                new[] { item.Speed, item.Channel, item.Rssi }.Concat(item.DataBuffer).ToArray());
            mSavedItemsWriter.Write(new DataChunk(report, 1, false, item.CreatedAt).ToByteArray());
        }

        public void AppDocument_SavedDataItemsEnd()
        {
            if (mSavedItemsWriter != null)
                mSavedItemsWriter.Close();
            mSavedItemsWriter = null;
        }
        #endregion
    }
}
