namespace ZWave.Xml.FrameHeader
{
    /// <summary>
    /// One header type a filter can select.
    /// </summary>
    public class HeaderFilter
    {
        public byte Key { get; set; }
        public string Text { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
