using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace ZWave.Xml.FrameHeader
{
    /// <summary>
    /// The header types of radio frames, as FrameDefinition.xml lists them.
    /// </summary>
    public class FrameDefinition
    {
        [XmlElement("Header")]
        public List<Header> Header { get; set; }
    }

    /// <summary>
    /// One header type: its key and text, what kind of frame it is, and how it is recognised: the frame's
    /// speed code and the bytes its DataIndex conditions name (a wake-up beam's header matches only beams).
    /// </summary>
    public class Header
    {
        [XmlAttribute]
        public byte Key { get; set; }
        [XmlAttribute]
        public string Text { get; set; }
        [XmlAttribute]
        public byte Speed { get; set; }
        [XmlAttribute]
        public bool IsRouted { get; set; }
        [XmlAttribute]
        public bool IsAck { get; set; }
        [XmlAttribute]
        public bool IsError { get; set; }
        [XmlAttribute]
        public bool IsWakeupBeam { get; set; }
        [XmlElement("DataIndex")]
        public List<DataIndex> DataIndex { get; set; }

        public bool Matches(byte speed, byte[] data, bool isWakeupBeam)
        {
            return Speed == speed && IsWakeupBeam == isWakeupBeam && (DataIndex == null || DataIndex.All(x => x.Matches(data)));
        }
    }
}
