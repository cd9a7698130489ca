using System;
using System.Collections.Generic;
using System.Text;

namespace ZWave
{
    /// <summary>
    /// The fixed-size block at the start of a stored capture (.zlf):
    /// signature "ZLF" and format version (4 bytes), ApiType (1), session count (1) and for each session
    /// its id (1), name length (1) and UTF-8 name, then the comment's length (2) and UTF-8 text. The rest is zero.
    /// The data records (DataChunk) follow it.
    /// </summary>
    public class StorageHeader
    {
        public const int STORAGE_HEADER_SIZE = 2048;
        private static readonly byte[] SIGNATURE = { (byte)'Z', (byte)'L', (byte)'F', 1 };

        private readonly Dictionary<byte, string> mSessions = new Dictionary<byte, string>();

        public byte ApiType { get; set; }

        /// <summary>
        /// Session id to the name of its source (port name or socket connection string).
        /// </summary>
        public Dictionary<byte, string> Sessions
        {
            get { return mSessions; }
        }

        public string Comment { get; set; }

        /// <summary>
        /// False when the block read did not start with the signature.
        /// </summary>
        public bool IsValid { get; private set; }

        public StorageHeader()
        {
            Comment = "";
            IsValid = true;
        }

        /// <summary>
        /// Reads a stored block; one that is too short or lacks the signature gives an invalid, empty header.
        /// </summary>
        public StorageHeader(byte[] buffer)
        {
            Comment = "";
            if (buffer == null || buffer.Length < STORAGE_HEADER_SIZE)
                return;
            for (int i = 0; i < SIGNATURE.Length; i++)
                if (buffer[i] != SIGNATURE[i])
                    return;
            ApiType = buffer[4];
            int pos = 6;
            for (int i = 0; i < buffer[5]; i++)
            {
                byte id = buffer[pos];
                int length = buffer[pos + 1];
                mSessions[id] = Encoding.UTF8.GetString(buffer, pos + 2, length);
                pos += 2 + length;
            }
            int commentLength = Math.Min(buffer[pos] | buffer[pos + 1] << 8, STORAGE_HEADER_SIZE - pos - 2);
            Comment = Encoding.UTF8.GetString(buffer, pos + 2, commentLength);
            IsValid = true;
        }

        /// <summary>
        /// Always STORAGE_HEADER_SIZE bytes; a comment that does not fit is cut.
        /// </summary>
        public byte[] GetBuffer()
        {
            byte[] buffer = new byte[STORAGE_HEADER_SIZE];
            Array.Copy(SIGNATURE, buffer, SIGNATURE.Length);
            buffer[4] = ApiType;
            buffer[5] = (byte)mSessions.Count;
            int pos = 6;
            foreach (var session in mSessions)
            {
                byte[] name = Encoding.UTF8.GetBytes(session.Value ?? "");
                int length = Math.Min(name.Length, 255);
                buffer[pos] = session.Key;
                buffer[pos + 1] = (byte)length;
                Array.Copy(name, 0, buffer, pos + 2, length);
                pos += 2 + length;
            }
            byte[] comment = Encoding.UTF8.GetBytes(Comment ?? "");
            int commentLength = Math.Min(comment.Length, STORAGE_HEADER_SIZE - pos - 2);
            buffer[pos] = (byte)commentLength;
            buffer[pos + 1] = (byte)(commentLength >> 8);
            Array.Copy(comment, 0, buffer, pos + 2, commentLength);
            return buffer;
        }
    }
}
