using System.Xml.Serialization;

namespace ZWave.Xml.FrameHeader
{
    /// <summary>
    /// A condition on data: the byte at IndexInData, under MaskInData, equals OffsetInData.
    /// </summary>
    public class DataIndex
    {
        [XmlAttribute]
        public int IndexInData { get; set; }
        [XmlAttribute]
        public byte MaskInData { get; set; }
        [XmlAttribute]
        public byte OffsetInData { get; set; }

        public bool Matches(byte[] data)
        {
            return data != null && IndexInData < data.Length && (data[IndexInData] & MaskInData) == OffsetInData;
        }
    }
}
