using System.IO;
using System.Xml.Serialization;
using ZWave.Xml.FrameHeader;

namespace ZWave.Xml
{
    /// <summary>
    /// Loads the frame definition file; a missing or broken file throws.
    /// </summary>
    public class XmlDataManager
    {
        public FrameDefinition FrameDefinition { get; private set; }

        public void LoadFrameDefinition(string path)
        {
            using (var reader = File.OpenRead(path))
                FrameDefinition = (FrameDefinition)new XmlSerializer(typeof(FrameDefinition)).Deserialize(reader);
        }
    }
}
