namespace ZWaveZnifferUI.DatagramView.ViewModels
{
    /// <summary>
    /// Datagrams of the Transport Service command class. A segment: command class; command (bits 7-3)
    /// and datagram size bits 10-8; size bits 7-0; session id (bits 7-4), header extension flag (bit 3)
    /// and, in a subsequent segment, offset bits 10-8; in a subsequent segment offset bits 7-0; when
    /// flagged, the header extension's length and bytes; the datagram's bytes; a 2-byte checksum.
    /// </summary>
    public class DatagramTransportViewModel : DatagramViewModel
    {
        public DatagramTransportViewModel()
            : base("Transport Service Datagrams", "COMMAND_CLASS_TRANSPORT_SERVICE", "COMMAND_FIRST_SEGMENT", "COMMAND_SUBSEQUENT_SEGMENT")
        {
        }

        protected override void ReadHeader(byte[] payload, bool isFirst, out int tag, out int offset, out int start, out int end)
        {
            tag = payload[3] >> 4;
            offset = isFirst ? 0 : (payload[3] & 0x07) << 8 | payload[4];
            start = isFirst ? 4 : 5;
            if ((payload[3] & 0x08) != 0)
                start += 1 + payload[start];
            end = payload.Length - 2;
        }
    }
}
