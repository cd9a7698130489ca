/*
 * Keeps a TCP connection to a host given as "ip:port" and reads from it through a chain of
 * asynchronous receives. Connect opens the socket and calls WaitForData, which posts one receive.
 * OnDataReceived hands the bytes to DataReceived subscribers and posts the next receive. The loop
 * runs until the peer closes, the socket is closed, or a socket error occurs. Send writes
 * synchronously on the same socket, and Close ends the loop by closing the socket.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ZWave.Layers.Transport
{
    //Client socket.
    public class SocketAsyncClient
    {
        /// <summary>
        /// Not read or written; received data goes through Packet buffers.
        /// </summary>
        private byte[] m_DataBuffer = new byte[10];
        private IAsyncResult m_asynResult;
        /// <summary>
        /// Created on the first WaitForData and reused for every later receive.
        /// </summary>
        public AsyncCallback pfnCallBack;
        public Socket m_socClient;

        public event EventHandler<SocketDataReceivedEventArgs> DataReceived;

        string mConnectionString;
        public string ConnectionString
        {
            get { return mConnectionString; }
        }

        public bool Connected
        {
            get { return m_socClient != null && m_socClient.Connected; }
        }

        public void Connect(string connectionString)
        {
            // Null, empty or colon-less strings are rejected before any socket is made.
            if(!string.IsNullOrEmpty(connectionString) && connectionString.Contains(":"))
            {
                // The socket is IPv4 and the string is split on every colon, so only an IPv4
                // literal followed by a port works; only the first two pieces are read.
                string[] param = connectionString.Split(new char[] { ':' });
                // Kept even when the connect below fails.
                mConnectionString = connectionString;
                try
                {
                    // Create the socket instance
                    m_socClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                    // Get the remote IP address
                    System.Net.IPAddress ip = System.Net.IPAddress.Parse(param[0]);
                    // ToUInt16 throws for non-numeric text or for values outside 0 to 65535; for
                    // example, a port of 70000 ends in the general catch below.
                    int iPortNo = System.Convert.ToUInt16(param[1]);
                    // Create the end point 
                    IPEndPoint ipEnd = new IPEndPoint(ip, iPortNo);
                    // Connect to the remote host
                    m_socClient.Connect(ipEnd);
                    //Watch for data
                    WaitForData();
                }
                catch (SocketException se)
                {
                    // A failed connect leaves no socket behind.
                    m_socClient.Close();
                    m_socClient = null;
                    throw se;
                }
                catch (Exception ex)
                {
                    m_socClient.Close();
                    m_socClient = null;
                    throw ex;
                }
            }
            else
            {
                throw new Exception(string.Format("Invalid connection string '{0}'.", connectionString));
            }
        }

        internal void WaitForData()
        {
            try
            {
                // Read once: Close may clear the field on another thread meanwhile.
                Socket socket = m_socClient;
                if (socket != null)
                {
                    // Set the call back function
                    if (pfnCallBack == null)
                    {
                        pfnCallBack = new AsyncCallback(OnDataReceived);
                    }
                    // instanciate new Packet object
                    Packet theSocPkt = new Packet();
                    // The packet carries the socket, so the callback works on the socket this
                    // receive began on even if the field changes later.
                    theSocPkt.thisSocket = socket;
                    // Each receive asks for dataBuffer.Length bytes, which is one, so DataReceived
                    // fires once for every byte received.
                    m_asynResult = socket.BeginReceive(theSocPkt.dataBuffer, 0, theSocPkt.dataBuffer.Length, SocketFlags.None, pfnCallBack, theSocPkt);
                }
            }
            catch (SocketException)
            {
            }
        }

        internal void OnDataReceived(IAsyncResult asyn)
        {
            try
            {
                Packet theSockId = (Packet)asyn.AsyncState;
                // A socket that is no longer connected ends the loop without calling EndReceive.
                if (theSockId.thisSocket != null && theSockId.thisSocket.Connected)
                { 
                    // A receive of no bytes means the peer closed the connection: the loop ends.
                    if (theSockId.thisSocket.EndReceive(asyn) == 0)
                        return;
                    //process the data.
                    if (DataReceived != null)
                    {
                        // Each event gets the packet's own buffer; every receive creates a new
                        // Packet, so an array a subscriber keeps is not overwritten by the next
                        // receive. The handler runs on the thread that completes the receive.
                        DataReceived(this, new SocketDataReceivedEventArgs(theSockId.dataBuffer));
                    }

                        
                    //Wait for new data.
                    WaitForData();
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException)
            {
            }
        }

        public void Close()
        {
            if(m_socClient != null)
            {
                m_socClient.Close();
                m_socClient = null;
                // Blocks the caller for 800 ms after closing, but only when a socket was open.
                Thread.Sleep(800);
            }
        }

        public void Send(byte[] buffer)
        {
            // Before Connect, or after Close, the data is dropped without error.
            if (m_socClient != null)
            {
                m_socClient.Send(buffer);
            }
        }
    }

    // simple packet
    public class Packet
    {
        /// <summary>
        /// Holds one byte per receive; see WaitForData.
        /// </summary>
        public byte[] dataBuffer = new byte[1];
        public Socket thisSocket;
    }

    public class SocketDataReceivedEventArgs : EventArgs
    {
        public SocketDataReceivedEventArgs(byte[] data)
        {
            // Stores the caller's array itself, not a copy.
            Data = data;
        }

        byte[] mData;
        public byte[] Data
        {
            get { return mData; }
            set { mData = value; }
        }
    }
}
