namespace ZWaveZnifferUI.DatagramView.ViewModels
{
    /// <summary>
    /// Datagrams of the Z/IP 6LoWPAN command class. A fragment: command class; command (bits 7-3) and
    /// datagram size bits 10-8; size bits 7-0; the datagram tag; in a subsequent fragment the offset in
    /// units of 8 bytes; the datagram's bytes.
    /// </summary>
    public class Datagram6lowPanViewModel : DatagramViewModel
    {
        public Datagram6lowPanViewModel()
            : base("6lowPan Datagrams", "COMMAND_CLASS_ZIP_6LOWPAN", "LOWPAN_FIRST_FRAGMENT", "LOWPAN_SUBSEQUENT_FRAGMENT")
        {
        }

        protected override void ReadHeader(byte[] payload, bool isFirst, out int tag, out int offset, out int start, out int end)
        {
            tag = payload[3];
            offset = isFirst ? 0 : payload[4] * 8;
            start = isFirst ? 4 : 5;
            end = payload.Length;
        }
    }
}
