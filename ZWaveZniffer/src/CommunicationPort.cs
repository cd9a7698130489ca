namespace ZWaveZniffer
{
    /// <summary>
    /// A port the capture device may be on: its name, and the text shown for it (what answered on it).
    /// </summary>
    public class CommunicationPort
    {
        public string Name { get; set; }
        public string Text { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
