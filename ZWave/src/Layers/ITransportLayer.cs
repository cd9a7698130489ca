/*
 * Transport contract keyed by byte session ids: Connect binds a session to an IDataSource, Write
 * sends raw bytes, and DataReceived raises incoming chunks. It also manages primary and secondary
 * storage, each with a path, an overwrite flag and a comment.
 */
using System;
using System.Collections.Generic;
using ZWave.Enums;

namespace ZWave.Layers
{
    public interface ITransportLayer
    {
        CommunicationStatuses Connect(byte sessionId, IDataSource dataSource);
        event Action<byte, StorageHeader> FileDataSourceReseted;
        event Action<byte> OpenFileProgressChanged;

        int Write(byte sessionId, byte[] buffer);
        /// <summary>
        /// This overload lets the caller choose whether writing to a closed session throws.
        /// </summary>
        int Write(byte sessionId, byte[] buffer, bool throwExceptionIfClosed);

        IList<string> GetDeviceNames();

        event Action<byte, DataChunk> DataReceived;
        void DetachStorage();
        void DetachSecondaryStorage();
        void AttachStorage(string workingStoragePath, bool isOverWrite);
        string GetStorageComment();
        StorageHeader GetStorageHeader();
        string GetSecondaryStorageComment();
        void SetStorageComment(string comment);

        void SetSecondaryStorageComment(string comment);

        void AttachSecondaryStorage(string path, bool isOverWrite);

        void ResetStatistics();

        long TotalBytesRecieved { get;}
        string GetDeviceName(byte sessionId);
        byte GetDeviceSessionId(string sourceName);

        string ToString(byte sessionId);

        long GetStoragePosition();
        /// <summary>
        /// Returns a bool instead of the header.
        /// </summary>
        bool LoadStorageHeader(string filePath);
    }
}
