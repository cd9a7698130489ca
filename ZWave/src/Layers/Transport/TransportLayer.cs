/*
 * Moves bytes between serial ports or a socket client and the rest of the stack, and replays
 * recorded files on a background thread. Open serial ports sit in a synchronized sorted list keyed
 * by session id, while one socket client serves whichever session opened it last. Received data
 * from either source goes through Received, which appends a DataChunk to each attached storage
 * file and then raises DataReceived; Write records outgoing serial chunks the same way before
 * sending them. Recording happens only between AttachStorage or AttachSecondaryStorage and the
 * matching Detach call. Connect with a FileDataSource replays a file chunk by chunk with progress
 * events and can keep following the file afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;
using Utils;
using ZWave.Enums;
using ZWave.Exceptions;

namespace ZWave.Layers.Transport
{
    internal class TransportLayer : ITransportLayer
    {
        #region Internals
        #region Object members
        /// <summary>
        /// Only one socket client exists at a time: opening another socket session closes it, and
        /// Close of any session closes it too.
        /// </summary>
        private SocketAsyncClient mClient;
        /// <summary>
        /// Session under which socket data is reported by mClient_DataReceived; it is set each time
        /// a socket is opened.
        /// </summary>
        private byte mClientSessionId;
        /// <summary>
        /// Headers kept in memory and rewritten at offset 0 of their files whenever their Sessions
        /// map gains an entry or the comment changes.
        /// </summary>
        private StorageHeader mStorageHeader;
        private StorageHeader mStorageHeaderSecondary;
        /// <summary>
        /// File last attached as primary storage or opened for replay; SetStorageComment saves the
        /// header there when nothing is being recorded.
        /// </summary>
        private string openFilePath;
        private BinaryWriter sWriter;
        private BinaryWriter sWriterSecondary;
        /// <summary>
        /// Both flags are read without a lock by Received and Write; they become true only at the
        /// end of an attach and false in the matching detach.
        /// </summary>
        private bool isWriting;
        private bool isWritingSecondary;
        /// <summary>
        /// Copied into the header of every storage file this layer creates.
        /// </summary>
        private byte mApiType;
        private Thread readerThread;
        /// <summary>
        /// Volatile so the replay thread sees a cancel set by another thread.
        /// </summary>
        private volatile bool isReadCanceled;
        /// <summary>
        /// Stream position after the last read in CheckFileChanged, compared with the file length
        /// to spot a file that got shorter.
        /// </summary>
        private long pos;

        /// <summary>
        /// Maps session id to SerialPort; compound checks and updates also lock SyncRoot, since the
        /// synchronized wrapper only guards single calls.
        /// </summary>
        private readonly SortedList portList = SortedList.Synchronized(new SortedList());

        private readonly object locker = new object();
        /// <summary>
        /// Each storage writer has its own lock, so primary and secondary recording never block
        /// each other.
        /// </summary>
        private readonly object writerLocker = new object();
        private readonly object writerSecondaryLocker = new object();
        #endregion Object members
        #endregion Internals

        #region Construction
        public TransportLayer(byte apiType)
        {
            mApiType = apiType;
        }
        #endregion Construction
        #region Delegates and events
        /// <summary>
        /// Raised for live received data and for replayed chunks, not for data sent through Write.
        /// </summary>
        public event Action<byte, DataChunk> DataReceived;

        /// <summary>
        /// Raised at the start of each replay pass with the header just read from the file.
        /// </summary>
        public event Action<byte, StorageHeader> FileDataSourceReseted;

        /// <summary>
        /// Carries a percentage from 0 to 100 during replay.
        /// </summary>
        public event Action<byte> OpenFileProgressChanged;
        #endregion Delegates and events

        #region Methods
        /// <summary>
        /// Returns Done when a replay starts or a serial or socket session opens, and Failed when
        /// Open throws TransportLayerException; other exceptions reach the caller. With a null
        /// dataSource it only closes: Done if the session was open, otherwise Failed.
        /// </summary>
        public CommunicationStatuses Connect(byte sessionId, IDataSource dataSource)
        {
            var commStatus = CommunicationStatuses.Failed;

            try
            {
                // Any running replay is told to stop before the session changes.
                CancelOpenFromFile();

                if (IsOpen(sessionId))
                {
                    Close(sessionId);
                    commStatus = CommunicationStatuses.Done;
                }

                if (dataSource != null)
                {
                    // Reset so that a source of another type or with an empty name reports Failed
                    // even after the close above.
                    commStatus = CommunicationStatuses.Failed;
                    if (dataSource is FileDataSource && !string.IsNullOrEmpty(dataSource.SourceName))
                    {
                        openFilePath = dataSource.SourceName;
                        var ds = ((FileDataSource) dataSource);

                        // The old reader thread is stopped and joined first, so only one replay
                        // runs at a time.
                        isReadCanceled = true;
                        if (readerThread != null)
                            readerThread.Join();
                        // Cleared before the new thread starts, so a cancel that comes while it
                        // starts up holds.
                        isReadCanceled = false;
                        readerThread = new Thread(() =>
                        {
                            // FileShare.ReadWrite lets the file be replayed while it is still
                            // being written, which following in CheckFileChanged depends on.
                            var reader = new BinaryReader(
                                new FileStream(ds.SourceName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 100));
                            OpenFromFile(sessionId, reader, ds.FromPosition, ds.ToPosition, ds.IsKeepOpened);
                            reader.Close();
                        });
                        // As a background thread it does not keep the process alive.
                        readerThread.IsBackground = true;
                        readerThread.Priority = ThreadPriority.BelowNormal;
                        readerThread.Start();
                        commStatus = CommunicationStatuses.Done;
                    }
                    else
                        if (dataSource is SerialPortDataSource && !string.IsNullOrEmpty(dataSource.SourceName))
                        {
                            var deviceInfo = (SerialPortDataSource) dataSource;

                            // Unknown baud rate falls back to 115200.
                            if (deviceInfo.BaudRate != BaudRates.Unknown)
                                Open(sessionId, deviceInfo.SourceName, (int) deviceInfo.BaudRate);
                            else
                                Open(sessionId, deviceInfo.SourceName, (int) BaudRates.Rate_115200);

                            commStatus = CommunicationStatuses.Done;
                        }
                }
            }
            catch (TransportLayerException x)
            {
                commStatus = CommunicationStatuses.Failed;
                Tools._writeDebugDiagnosticExceptionMessage(x.Message);
            }
            return commStatus;
        }

        /// <summary>
        /// Under the port list lock, unhooks, closes, disposes and removes this session's serial
        /// port; errors there are only logged. The socket client, if any, is closed as well,
        /// whatever session opened it.
        /// </summary>
        private void Close(byte sessionId)
        {
            SerialDataReceivedEventHandler dataReceivedHandler = null;
            // Logged before closing because ToString reads the port name from portList.
            Tools._writeDebugDiagnosticMessage(ToString(sessionId), true, true, 1);
            lock (portList.SyncRoot)
            {
                if (portList.ContainsKey(sessionId))
                {
                    try
                    {
                        var sp = (SerialPort) portList[sessionId];
                        if (dataReceivedHandler == null)
                            dataReceivedHandler =
                                delegate(object sender, SerialDataReceivedEventArgs e)
                                    { SerialPortDataReceived(sessionId, e); };
                        sp.DataReceived -= dataReceivedHandler;
                        // ReSharper disable SuspiciousTypeConversion.Global
                        ((SerialPort) portList[sessionId]).Close();
                        ((SerialPort) portList[sessionId]).Dispose();
                        // ReSharper enable SuspiciousTypeConversion.Global
                        portList.Remove(sessionId);
                        Thread.Sleep(10);
                    }
                    catch (Exception x)
                    {
                        // ReSharper disable LocalizableElement
                        Tools._writeDebugDiagnosticExceptionMessage(x.Message);
                        // ReSharper restore LocalizableElement
                    }
                }
                if (mClient != null)
                {
                    Tools._writeDebugDiagnosticMessage(mClient.ConnectionString, true, true, 1);
                    mClient.Close();
                    mClient = null;
                }
            }
        }

        /// <summary>
        /// For port COM3 at 115200 baud, session 5 and thread 12 this gives "COM3@115200^05 t012";
        /// for a session without a serial port it gives "NULL@NULL^05 t012".
        /// </summary>
        public string ToString(byte sessionId)
        {
            return portList.ContainsKey(sessionId)
                ? string.Format("{0}@{2}^{1} t{3}", ((SerialPort) portList[sessionId]).PortName, sessionId.ToString("00"),
                    ((SerialPort) portList[sessionId]).BaudRate.ToString(), Thread.CurrentThread.ManagedThreadId.ToString("000"))
                : string.Format("{0}@{2}^{1} t{3}", "NULL", sessionId.ToString("00"), "NULL", Thread.CurrentThread.ManagedThreadId.ToString("000"));
        }

        /// <summary>
        /// Only the received-byte counter is reset.
        /// </summary>
        public void ResetStatistics()
        {
            TotalBytesRecieved = 0;
        }
        #endregion Methods

        #region Private methods

        public IList<string> GetDeviceNames()
        {
            // Default string sorting is used, so "COM10" comes before "COM2".
            var result = new List<string>(SerialPort.GetPortNames());
            result.Sort();
            return result;
        }

        private void Open(byte sessionId, string deviceName, int baudRate)
        {
            lock (portList.SyncRoot)
            {
                if (deviceName.StartsWith("socket:///"))
                {
                    if (mClient != null)
                    {
                        mClient.Close();
                        mClient = null;
                    }

                    try
                    {
                        mClient = new SocketAsyncClient();
                        mClientSessionId = sessionId;
                        mClient.DataReceived += mClient_DataReceived;
                        mClient.Connect(deviceName.Replace("socket:///", ""));
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                else if (!portList.ContainsKey(sessionId) || (((SerialPort)portList[sessionId]).IsOpen && ((SerialPort)portList[sessionId]).PortName != deviceName))
                {
                    portList.Add(sessionId, new SerialPort(deviceName, baudRate, Parity.None, 8, StopBits.One));
                    Tools._writeDebugDiagnosticMessage(ToString(sessionId), true, true, 1);

                    ((SerialPort)portList[sessionId]).Handshake = Handshake.None;
                    ((SerialPort)portList[sessionId]).ReadTimeout = 500;
                    ((SerialPort)portList[sessionId]).WriteTimeout = 500;

                    TryOpen(sessionId);
                }
                else
                {
                    // Same session and name: an open port is an error, a closed one is opened
                    // again.
                    if (((SerialPort)portList[sessionId]).IsOpen)
                        throw new TransportLayerException("port is already opened");

                    if (!((SerialPort)portList[sessionId]).IsOpen)
                        TryOpen(sessionId);
                }
            }
        }

        /// <summary>
        /// Hooks the receive handler before opening so no early bytes are missed; on IOException or
        /// UnauthorizedAccessException the port is disposed and removed so a retry starts fresh.
        /// </summary>
        private void TryOpen(byte sessionId)
        {
            SerialDataReceivedEventHandler dataReceivedHandler = null;
            try
            {
                var sp = (SerialPort) portList[sessionId];
                if (dataReceivedHandler == null)
                    dataReceivedHandler =
                        delegate(object sender, SerialDataReceivedEventArgs e)
                            { SerialPortDataReceived(sessionId, e); };
                // Hooked before Open so bytes arriving right after opening still raise the
                // handler.
                sp.DataReceived += dataReceivedHandler;
                ((SerialPort) portList[sessionId]).Open();
                Thread.Sleep(10);
            }
            catch (IOException x)
            {
                // ReSharper disable SuspiciousTypeConversion.Global
                ((SerialPort) portList[sessionId]).Dispose();
                // ReSharper restore SuspiciousTypeConversion.Global
                portList.Remove(sessionId);
                throw new TransportLayerException(x.Message, x);
            }
            catch (UnauthorizedAccessException x)
            {
                ((SerialPort) portList[sessionId]).Dispose();
                portList.Remove(sessionId);
                throw new TransportLayerException(x.Message, x);
            }
        }

        /// <summary>
        /// The socket client delivers what it reads to the session that opened it, like a serial port.
        /// </summary>
        void mClient_DataReceived(object sender, SocketDataReceivedEventArgs e)
        {
            try
            {
                // Counted before Received, so the total includes data whose handling then fails.
                TotalBytesRecieved += e.Data.Length;
                Received(mClientSessionId, e.Data);
            }
            catch (Exception x)
            {
                // Errors from recording or from DataReceived handlers are logged here and do not
                // reach the socket client.
                Tools._writeDebugDiagnosticMessage(x.Message, true, true);
            }
        }

        /// <summary>
        /// Events for a session that has been removed or closed meanwhile are ignored.
        /// </summary>
        private void SerialPortDataReceived(byte sessionId, SerialDataReceivedEventArgs e)
        {
            if (portList.ContainsKey(sessionId) && ((SerialPort) portList[sessionId]).IsOpen)
            {
                // ReSharper disable SuspiciousTypeConversion.Global
                try
                {
                    // Reads exactly the bytes buffered when the event runs; later bytes come with
                    // a later event.
                    var bytesToRead = ((SerialPort) portList[sessionId]).BytesToRead;
                    TotalBytesRecieved += bytesToRead;

                    var buffer = new byte[bytesToRead];
                    // A short read is treated as an error: it is logged and the buffer is dropped
                    // without raising DataReceived.
                    if (((SerialPort) portList[sessionId]).Read(buffer, 0, bytesToRead) != bytesToRead)
                        throw new InvalidOperationException("readed bytes != bytes to read");

                    Received(sessionId, buffer);
                }
                catch (Exception x)
                {
                    Tools._writeDebugDiagnosticMessage(x.Message, true, true);
                }
                // ReSharper restore SuspiciousTypeConversion.Global
            }
        }

        /// <summary>
        /// Mirrors received data to the active storage files, then raises DataReceived.
        /// </summary>
        private void Received(byte sessionId, byte[] buffer)
        {
            // Chunks are built with false here and with true in Write, so recorded chunks from the
            // two paths differ in that flag.
            var datachunk = new DataChunk(buffer, sessionId, false);

            if (isWriting)
            {
                byte[] bufferWrite = datachunk.ToByteArray();
                lock (writerLocker) //жестко дожидаемся разрешения писать в хранилище
                {
                    // The header is committed before the chunk, so the file lists a session before
                    // its first chunk.
                    CommitHeader(sWriter, sessionId, mStorageHeader);
                    sWriter.Write(bufferWrite, 0, bufferWrite.Length);
                    sWriter.Flush();
                }
            }

            if (isWritingSecondary)
            {
                byte[] bufferWrite = datachunk.ToByteArray();
                lock (writerSecondaryLocker) //жестко дожидаемся разрешения писать в хранилище
                {
                    CommitHeader(sWriterSecondary, sessionId, mStorageHeaderSecondary);
                    sWriterSecondary.Write(bufferWrite, 0, bufferWrite.Length);
                    sWriterSecondary.Flush();
                }
            }

            // After writing, Position is the primary file offset just past this chunk; it is left
            // unset when no primary storage is attached.
            if (sWriter != null)
            {
                datachunk.Position = sWriter.BaseStream.Position;
            }

            // Raised on the thread that delivered the data, after recording has finished.
            if (DataReceived != null)
                DataReceived(sessionId, datachunk);
        }

        /// <summary>
        /// The header lists each session with its port name (a socket session with its connection
        /// string); the first chunk from a new session
        /// rewrites the header at offset 0 and then returns to the end so appending continues.
        /// </summary>
        private void CommitHeader(BinaryWriter writer, byte sessionId, StorageHeader header)
        {
            if (!header.Sessions.ContainsKey(sessionId))
            {
                // A session missing from portList is taken to be the socket session and listed
                // with the client's connection string.
                header.Sessions.Add(sessionId, portList.ContainsKey(sessionId)
                    ? ((SerialPort)portList[sessionId]).PortName
                    : mClient.ConnectionString);
                writer.Seek(0, SeekOrigin.Begin);
                writer.Write(header.GetBuffer(), 0, StorageHeader.STORAGE_HEADER_SIZE);
                writer.Seek(0, SeekOrigin.End);
            }
        }

        /// <summary>
        /// Throws TransportLayerException when the session has neither an open serial port nor a
        /// connected socket.
        /// </summary>
        public int Write(byte sessionId, byte[] buffer)
        {
            return Write(sessionId, buffer, true);
        }

        /// <summary>
        /// Returns buffer.Length whenever it does not throw, even if recording or sending failed
        /// and was only logged. For a serial session the chunk is recorded first and then written
        /// to the port.
        /// </summary>
        public int Write(byte sessionId, byte[] buffer, bool throwExceptionIfClosed)
        {
            var bytesToWrite = buffer.Length;
            if (portList.ContainsKey(sessionId) && ((SerialPort)portList[sessionId]).IsOpen)
            {
                try
                {

                    var datachunk = new DataChunk(buffer, sessionId, true);

                    if (isWriting)
                    {
                        byte[] bufferWrite = datachunk.ToByteArray();
                        lock (writerLocker) //жестко дожидаемся разрешения писать в хранилище
                        {
                            // DetachStorage may have run since the check above.
                            if (sWriter != null)
                            {
                                CommitHeader(sWriter, sessionId, mStorageHeader);
                                sWriter.Write(bufferWrite, 0, bufferWrite.Length);
                                sWriter.Flush();
                            }
                        }
                    }

                    if (isWritingSecondary)
                    {
                        byte[] bufferWrite = datachunk.ToByteArray();
                        lock (writerSecondaryLocker) //жестко дожидаемся разрешения писать в хранилище
                        {
                            CommitHeader(sWriterSecondary, sessionId, mStorageHeaderSecondary);
                            sWriterSecondary.Write(bufferWrite, 0, bufferWrite.Length);
                            sWriterSecondary.Flush();
                        }
                    }

                    if (sWriter != null)
                    {
                        datachunk.Position = sWriter.BaseStream.Position;
                    }

                    // ReSharper disable SuspiciousTypeConversion.Global
                    ((SerialPort) portList[sessionId]).Write(buffer, 0, bytesToWrite);
                    // ReSharper restore SuspiciousTypeConversion.Global
                }
                catch (Exception x)
                {
                    Tools._writeDebugDiagnosticMessage(x.Message, true, true);
                }
            }
            else if (mClient != null && mClient.Connected)
            {
                try
                {
                    mClient.Send(buffer);
                }
                catch (Exception x)
                {
                    Tools._writeDebugDiagnosticMessage(x.Message, true, true);
                }
            }
            else
                if (throwExceptionIfClosed)
                {
                    // The refused buffer is logged as hex before the exception.
                    Tools._writeDebugDiagnosticExceptionMessage(sessionId + " trying send: " + Tools.GetHex(buffer, " ", false));
                    throw new TransportLayerException("port is not opened");
                }
            return bytesToWrite;
        }

        /// <summary>
        /// A session with a serial port reports that port's state; any other session reports the
        /// socket client's state when a client exists.
        /// </summary>
        private bool IsOpen(byte sessionId)
        {
            lock (portList.SyncRoot)
            {
                // ReSharper disable SuspiciousTypeConversion.Global
                var result = false;
                if (portList.ContainsKey(sessionId))
                    result = ((SerialPort)portList[sessionId]).IsOpen;
                else if (mClient != null)
                    result = mClient.Connected;
                // ReSharper restore SuspiciousTypeConversion.Global
                return result;
            }
        }
        /// <summary>
        /// Taken under the writer lock, so a chunk being written finishes first; with nothing
        /// attached it only clears the flag.
        /// </summary>
        public void DetachStorage()
        {
            lock (writerLocker)
            {
                if (sWriter != null)
                {
                    sWriter.Flush();
                    sWriter.Close();
                    sWriter = null;
                }
                isWriting = false;
            }   
        }

        public void DetachSecondaryStorage()
        {
            lock (writerSecondaryLocker)
            {
                if (sWriterSecondary != null)
                {
                    sWriterSecondary.Flush();
                    sWriterSecondary.Close();
                    sWriterSecondary = null;
                }
                isWritingSecondary = false;
            }
        }

        /// <summary>
        /// A missing file is created with a fresh header. An existing file is truncated and given a
        /// fresh header when isOverWrite is set. Otherwise it is opened for appending and its
        /// header is read into mStorageHeader, so ApiType then comes from the file.
        /// </summary>
        public void AttachStorage(string path, bool isOverWrite)
        {
            mStorageHeader = new StorageHeader();
            mStorageHeader.ApiType = mApiType;
            openFilePath = path;
            FileMode fileMode;
            lock (writerLocker)
            {
                // A file attached before is closed first.
                DetachStorage();
                fileMode = FileMode.CreateNew;
                if (File.Exists(path) && isOverWrite == true)
                    fileMode = FileMode.Create;
                else if (File.Exists(path) && isOverWrite == false)
                    fileMode = FileMode.Open;

                sWriter = new BinaryWriter(new FileStream(path, fileMode));
                // For a new file the end is offset 0, so the header goes first; for an existing
                // file appending starts after its last byte.
                sWriter.Seek(0, SeekOrigin.End);
                if (fileMode == FileMode.Create || fileMode == FileMode.CreateNew)
                {
                    sWriter.Write(mStorageHeader.GetBuffer(), 0, StorageHeader.STORAGE_HEADER_SIZE);
                }
                else if (fileMode == FileMode.Open)
                {
                    byte[] _rb = new byte[StorageHeader.STORAGE_HEADER_SIZE];
                    // A second stream reads the header; its FileShare.ReadWrite lets it open while
                    // sWriter holds the file for writing.
                    var reader = new BinaryReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, StorageHeader.STORAGE_HEADER_SIZE));
                    if (StorageHeader.STORAGE_HEADER_SIZE != reader.Read(_rb, 0, StorageHeader.STORAGE_HEADER_SIZE))
                    {
                        reader.Close();
                        DetachStorage();
                        // A file shorter than one header is closed unchanged and rejected.
                        throw new ApplicationException("Invalid storage file");
                    }
                    mStorageHeader = new StorageHeader(_rb);
                    reader.Close();
                }
                // Set last, so Received and Write start recording only once the header is in
                // place.
                isWriting = true;
            }
        }

        /// <summary>
        /// Like AttachStorage for the secondary file, except that overwriting deletes the file and
        /// creates it anew, and openFilePath is left as is.
        /// </summary>
        public void AttachSecondaryStorage(string path, bool isOverWrite)
        {
            mStorageHeaderSecondary = new StorageHeader();
            mStorageHeaderSecondary.ApiType = mApiType;
            FileMode fileMode;
            lock (writerSecondaryLocker)
            {
                DetachSecondaryStorage();
                fileMode = FileMode.CreateNew;
                if (File.Exists(path) && isOverWrite == true)
                {
                    File.Delete(path);
                    fileMode = FileMode.CreateNew;
                }
                else if (File.Exists(path) && isOverWrite == false)
                    fileMode = FileMode.Open;

                sWriterSecondary = new BinaryWriter(new FileStream(path, fileMode));
                sWriterSecondary.Seek(0, SeekOrigin.End);
                if (fileMode == FileMode.CreateNew)
                {
                    sWriterSecondary.Write(mStorageHeaderSecondary.GetBuffer(), 0, StorageHeader.STORAGE_HEADER_SIZE);
                }
                else if (fileMode == FileMode.Open)
                {
                    byte[] _rb = new byte[StorageHeader.STORAGE_HEADER_SIZE];
                    var reader = new BinaryReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, StorageHeader.STORAGE_HEADER_SIZE));
                    if (StorageHeader.STORAGE_HEADER_SIZE != reader.Read(_rb, 0, StorageHeader.STORAGE_HEADER_SIZE))
                    {
                        reader.Close();
                        DetachSecondaryStorage();
                        throw new ApplicationException("Invalid storage file");
                    }
                    mStorageHeaderSecondary = new StorageHeader(_rb);
                    reader.Close();
                }
                isWritingSecondary = true;
            }
        }

        /// <summary>
        /// Only signals: the reader thread is not joined, the call just waits a fixed 100 ms.
        /// </summary>
        private void CancelOpenFromFile()
        {
            isReadCanceled = true;
            Thread.Sleep(100);
        }

        /// <summary>
        /// Each pass reads the header at offset 0, raises FileDataSourceReseted, detaches primary
        /// recording and raises DataReceived for every chunk in range. Another pass runs only when
        /// CheckFileChanged reports that the followed file got shorter.
        /// </summary>
        private void OpenFromFile(byte sessionId, BinaryReader reader, long fromPosition, long toPosition, bool isKeepAttached)
        {
            bool waitAwhile = true;
            while (waitAwhile)
            {
                waitAwhile = false;
                reader.BaseStream.Position = 0;
                try
                {
                    // If the header cannot be read the error is logged, mStorageHeader keeps its
                    // previous value, and that value is still passed to FileDataSourceReseted.
                    mStorageHeader = new StorageHeader(reader.ReadBytes(StorageHeader.STORAGE_HEADER_SIZE));
                }
                catch (Exception x)
                {
                    // ReSharper disable LocalizableElement
                    Tools._writeDebugDiagnosticExceptionMessage(x.Message);
                    // ReSharper restore LocalizableElement
                }
                if (FileDataSourceReseted != null)
                    FileDataSourceReseted(sessionId, mStorageHeader);

                // Detaches primary recording so replayed data is not written back into storage.
                DetachStorage();

                // A start inside the header is moved past it: fromPosition 0 starts at
                // STORAGE_HEADER_SIZE.
                reader.BaseStream.Position = fromPosition < StorageHeader.STORAGE_HEADER_SIZE
                    ? StorageHeader.STORAGE_HEADER_SIZE
                    : fromPosition;

                DataChunk datachunk = null;
                bool packetChecksumInvalid = false;
                // toPosition counts only when it is past the header and before the end of the
                // file; toPosition 0 reads the whole file.
                long reader_length = toPosition > StorageHeader.STORAGE_HEADER_SIZE && toPosition < reader.BaseStream.Length
                    ? toPosition
                    : reader.BaseStream.Length;

                byte REPORT_PROGRESS_STEPS_COUNT = 100;
                byte currentProgressStep = 0;
                long[] progressSteps = new long[REPORT_PROGRESS_STEPS_COUNT];

                for (int i = 0; i < REPORT_PROGRESS_STEPS_COUNT; i++)
                {
                    // Thresholds at even fractions of the range end: for reader_length 1000 they
                    // are 0, 10, 20 and so on up to 990.
                    progressSteps[i] = (reader_length * i) / REPORT_PROGRESS_STEPS_COUNT;
                }
                // Reading stops once fewer than 14 bytes are left before reader_length, or when
                // the replay is cancelled.
                while (reader.BaseStream.Position <= reader_length - 14 && !isReadCanceled)
                {
                    datachunk = DataChunk.ReadDataChunk(ref packetChecksumInvalid, reader);
                    // An incomplete or corrupt record stays unread; a followed file reads it
                    // again in CheckFileChanged.
                    if (datachunk == null)
                        break;

                    // One event goes out for each threshold passed since the last chunk. For
                    // length 1000 and a position of 35, thresholds 0, 10, 20 and 30 are passed, so
                    // 0, 1, 2 and 3 are reported, and the loop stops at 40. With 100 steps, 100 /
                    // 100 is 1, so the value reported is the step index.
                    for (; currentProgressStep < REPORT_PROGRESS_STEPS_COUNT; currentProgressStep++)
                    {
                        if (reader.BaseStream.Position <= progressSteps[currentProgressStep])
                            break;
                        else
                        {
                            if (OpenFileProgressChanged != null)
                                // ReSharper disable InconsistentNaming
                                // ReSharper disable CompareOfFloatsByEqualityOperator
                                // ReSharper disable RedundantCast
                                OpenFileProgressChanged((byte)(currentProgressStep * (100 / REPORT_PROGRESS_STEPS_COUNT)));
                            // ReSharper restore RedundantCast
                            // ReSharper restore CompareOfFloatsByEqualityOperator
                            // ReSharper restore InconsistentNaming
                        }
                    }

                    if (datachunk != null && DataReceived != null)
                    {
                        // Session 0xFF reports each chunk under the session it was recorded with;
                        // any other id reports all chunks under that id.
                        if (sessionId == 0xFF)
                            DataReceived(datachunk.SessionId, datachunk);
                        else
                            DataReceived(sessionId, datachunk);
                    }
                }
                // Reported at the end of every pass, cancelled ones included.
                if (OpenFileProgressChanged != null)
                    // ReSharper disable SuspiciousTypeConversion.Global
                    OpenFileProgressChanged(100);
                // ReSharper restore SuspiciousTypeConversion.Global
                if (isKeepAttached && toPosition == 0)
                    waitAwhile = CheckFileChanged(sessionId, reader);
            }
        }

        /// <summary>
        /// Returns null for socket sessions and unknown ids.
        /// </summary>
        public string GetDeviceName(byte sessionId)
        {
            string result = null;
            if (portList.ContainsKey(sessionId))
            {
                result = ((SerialPort)portList[sessionId]).PortName;
            }
            return result;
        }

        /// <summary>
        /// Returns the id of the first listed serial port with that name, or 0 when none matches.
        /// </summary>
        public byte GetDeviceSessionId(string sourceName)
        {
            byte result = 0;
            lock (portList.SyncRoot)
            {
                for (int index = 0; index < portList.Count; index++)
                {
                    var sp = portList.GetByIndex(index) as SerialPort;
                    if (sp != null && sp.PortName == sourceName)
                    {
                        result = (byte)portList.GetKey(index);
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Polls every 10 ms, raising DataReceived for chunks appended to the file. The inner loop
        /// ends only when ReadDataChunk flags an invalid checksum or the replay is cancelled.
        /// Returns true when the file has become shorter than the last read position, which makes
        /// OpenFromFile start over from the header, and false once cancelled.
        /// </summary>
        private bool CheckFileChanged(byte sessionId, BinaryReader reader)
        {
            bool result = false;
            while (!isReadCanceled)
            {
                bool packetChecksumInvalid = false;
                while (!packetChecksumInvalid && !isReadCanceled)
                {
                    DataChunk datachunk = DataChunk.ReadDataChunk(ref packetChecksumInvalid, reader);
                    pos = reader.BaseStream.Position;

                    if (datachunk != null && DataReceived != null)
                    {
                        if (sessionId == 0xFF)
                            DataReceived(datachunk.SessionId, datachunk);
                        else
                            DataReceived(sessionId, datachunk);
                    }
                }

                if (reader.BaseStream.Length < pos)
                {
                    result = true;
                    break;
                }

                Thread.Sleep(10);                
            }
            return result;
        }

        /// <summary>
        /// Returns "" when no header has been created or loaded.
        /// </summary>
        public string GetStorageComment()
        {
            if (mStorageHeader == null) return "";
            return mStorageHeader.Comment;
        }

        /// <summary>
        /// Null until a storage file has been attached, loaded or replayed.
        /// </summary>
        public StorageHeader GetStorageHeader()
        {
            return mStorageHeader;
        }

        public string GetSecondaryStorageComment()
        {
            if (mStorageHeaderSecondary == null) return "";
            return mStorageHeaderSecondary.Comment;
        }

        /// <summary>
        /// While recording, the comment is rewritten in the header at offset 0; otherwise it is set
        /// in the header of the file last recorded or opened for replay, which is saved back to that file.
        /// </summary>
        public void SetStorageComment(string comment)
        {
            if (isWriting)
            {
                // Under the writer lock, so a chunk recorded meanwhile is not written at offset 0.
                lock (writerLocker)
                {
                    if (comment != null && sWriter != null)
                    {
                        sWriter.Seek(0, SeekOrigin.Begin);
                        mStorageHeader.Comment = comment;
                        sWriter.Write(mStorageHeader.GetBuffer(), 0, StorageHeader.STORAGE_HEADER_SIZE);
                        sWriter.Seek(0, SeekOrigin.End);
                    }
                }
            }
            else if (openFilePath != null)
            {
                // A null comment keeps the old one, but the header is still saved to the file.
                mStorageHeader.Comment = comment ?? mStorageHeader.Comment;
                SaveStorageHeader(openFilePath);
            }
        }
        
        /// <summary>
        /// Applies only while a secondary file is attached; otherwise the comment is dropped.
        /// </summary>
        public void SetSecondaryStorageComment(string comment)
        {
            lock (writerSecondaryLocker)
            {
                if (comment != null && sWriterSecondary != null)
                {
                    sWriterSecondary.Seek(0, SeekOrigin.Begin);
                    mStorageHeaderSecondary.Comment = comment;
                    sWriterSecondary.Write(mStorageHeaderSecondary.GetBuffer(), 0, StorageHeader.STORAGE_HEADER_SIZE);
                    sWriterSecondary.Seek(0, SeekOrigin.End);
                }
            }
        }

        /// <summary>
        /// While recording, this is the end of the primary file after the last chunk written; it is
        /// 0 when nothing is attached.
        /// </summary>
        public long GetStoragePosition()
        {
            if (sWriter != null && sWriter.BaseStream != null)
                return sWriter.BaseStream.Position;
            return 0;
        }

        /// <summary>
        /// True only when the header read from filePath reports itself valid. An error while
        /// opening the file reaches the caller, while an error while parsing the header is logged
        /// and gives false.
        /// </summary>
        public bool LoadStorageHeader(string filePath)
        {
            bool isValid = false;
            var reader = new BinaryReader(new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, StorageHeader.STORAGE_HEADER_SIZE));
            reader.BaseStream.Position = 0;
            try
            {
                // A rejected file leaves the current header as it was.
                var header = new StorageHeader(reader.ReadBytes(StorageHeader.STORAGE_HEADER_SIZE));
                isValid = header.IsValid;
                if (isValid)
                    mStorageHeader = header;
            }
            catch (Exception x)
            {
                // ReSharper disable LocalizableElement
                Tools._writeDebugDiagnosticExceptionMessage(x.Message);
            }
            finally
            {
                reader.Close();
            }
            // ReSharper restore LocalizableElement
            return isValid;
        }

        /// <summary>
        /// Opens an existing file write-only and overwrites only its first STORAGE_HEADER_SIZE
        /// bytes; a missing file makes the FileStream throw.
        /// </summary>
        private void SaveStorageHeader(string filePath)
        {
            var writer = new BufferedStream(new FileStream(filePath, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, StorageHeader.STORAGE_HEADER_SIZE), StorageHeader.STORAGE_HEADER_SIZE);
            writer.Seek(0, SeekOrigin.Begin);
            writer.Write(mStorageHeader.GetBuffer(), 0, StorageHeader.STORAGE_HEADER_SIZE);
            writer.Close();
        }
        #endregion Private methods

        #region Properties
        /// <summary>
        /// Bytes received from serial ports and the socket since construction or ResetStatistics;
        /// sent and replayed data is not counted.
        /// </summary>
        public long TotalBytesRecieved { get; private set; }
        #endregion Properties
    }
}
