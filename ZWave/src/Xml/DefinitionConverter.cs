using System.IO;
using System.Xml.Serialization;
using ZWave.Xml.Application;

namespace ZWave.Xml
{
    /// <summary>
    /// Loads a command class definition file. Its format is the only one there is, so converting to it is
    /// reading it; a missing or broken file throws.
    /// </summary>
    public class DefinitionConverter
    {
        private readonly string mPath;

        public ZWaveDefinition ZWaveDefinition { get; private set; }

        /// <param name="path">The definition file</param>
        /// <param name="outputPath">Where a converted file would be written; there is no older format</param>
        public DefinitionConverter(string path, string outputPath)
        {
            mPath = path;
        }

        public void UpgradeConvert(bool isSaved)
        {
            using (var reader = File.OpenRead(mPath))
                ZWaveDefinition = (ZWaveDefinition)new XmlSerializer(typeof(ZWaveDefinition)).Deserialize(reader);
        }
    }
}
