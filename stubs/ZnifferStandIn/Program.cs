// Stand-in for the capture hardware (a radio receiver that reports the frames it hears). It is not the
// device: it speaks the device's byte protocol (see ZWave.Layers.Frame.ZnifferFrameLayer) over TCP on
// 127.0.0.1, answers commands from its own state, and while started reports the radio frames listed in a
// text file, then keeps quiet until it is stopped or started again.
// Usage: ZnifferStandIn.exe <port, 0 for any free one> <frames file>; it prints "Listening on 127.0.0.1:<port>".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ZnifferStandIn
{
    class Program
    {
        static readonly string[] FrequencyNames = { "EU", "US", "ANZ", "HK", "MY", "IN", "JP" };
        static byte currentFrequency;
        static List<byte[]> reports;
        static int sending;

        static void Main(string[] args)
        {
            reports = File.ReadAllLines(args[1]).Select(ParseLine).Where(r => r != null).ToList();
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("Listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                    Serve(client.GetStream());
                Interlocked.Increment(ref sending);
            }
        }

        /// <summary>
        /// "[beam] speed channel rssi hex bytes" to a report message; comments and blank lines give null.
        /// </summary>
        static byte[] ParseLine(string line)
        {
            string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
                return null;
            byte type = 0x01;
            if (words[0] == "beam")
            {
                type = 0x02;
                words = words.Skip(1).ToArray();
            }
            byte[] data = words.Take(3).Select(byte.Parse).Concat(words.Skip(3).Select(w => Convert.ToByte(w, 16))).ToArray();
            return Message(0x21, type, data);
        }

        static byte[] Message(byte sof, byte type, byte[] data)
        {
            byte[] message = new byte[data.Length + 4];
            message[0] = sof;
            message[1] = type;
            message[2] = (byte)data.Length;
            data.CopyTo(message, 3);
            message[message.Length - 1] = Checksum(message);
            return message;
        }

        static byte Checksum(byte[] message)
        {
            byte checksum = 0xFF;
            for (int i = 1; i < message.Length - 1; i++)
                checksum ^= message[i];
            return checksum;
        }

        static void Send(Stream stream, byte[] message)
        {
            lock (stream)
                stream.Write(message, 0, message.Length);
        }

        /// <summary>
        /// Reads commands until the host disconnects and answers each with the same type.
        /// </summary>
        static void Serve(NetworkStream stream)
        {
            try
            {
                int sof;
                while ((sof = stream.ReadByte()) >= 0)
                {
                    if (sof != 0x23)
                        continue;
                    int type = stream.ReadByte(), length = stream.ReadByte();
                    byte[] message = new byte[length + 4];
                    message[0] = 0x23;
                    message[1] = (byte)type;
                    message[2] = (byte)length;
                    for (int i = 3; i < message.Length; i++)
                        message[i] = (byte)stream.ReadByte();
                    if (Checksum(message) == message[message.Length - 1])
                        Send(stream, Message(0x23, (byte)type, Answer((byte)type, message.Skip(3).Take(length).ToArray(), stream)));
                }
            }
            catch (IOException)
            {
            }
        }

        static byte[] Answer(byte type, byte[] data, NetworkStream stream)
        {
            switch (type)
            {
                case 0x01:
                    return new byte[] { 2, 55 };
                case 0x02:
                    var answer = new List<byte> { currentFrequency };
                    for (int i = 0; i < FrequencyNames.Length; i++)
                    {
                        answer.Add((byte)i);
                        answer.Add((byte)FrequencyNames[i].Length);
                        answer.AddRange(Encoding.ASCII.GetBytes(FrequencyNames[i]));
                    }
                    return answer.ToArray();
                case 0x03:
                    if (data.Length != 1 || data[0] >= FrequencyNames.Length)
                        return new byte[] { 0 };
                    currentFrequency = data[0];
                    return new byte[] { 1 };
                case 0x04:
                    int run = Interlocked.Increment(ref sending);
                    new Thread(() => SendReports(stream, run)) { IsBackground = true }.Start();
                    return new byte[] { 1 };
                case 0x05:
                    Interlocked.Increment(ref sending);
                    return new byte[] { 1 };
            }
            return new byte[] { 0 };
        }

        /// <summary>
        /// Sends the file's reports once, as long as no later start or stop has come.
        /// </summary>
        static void SendReports(NetworkStream stream, int run)
        {
            Thread.Sleep(20);
            try
            {
                foreach (byte[] report in reports)
                {
                    if (sending != run)
                        return;
                    Send(stream, report);
                    Thread.Sleep(5);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
