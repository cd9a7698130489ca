using System.Collections.Generic;
using System.Xml.Serialization;
using Utils;

namespace ZWave.Xml.Application
{
    /// <summary>
    /// The command classes, as ZWave_system_cmd_classes.xml lists them.
    /// </summary>
    public class ZWaveDefinition
    {
        [XmlElement("CommandClass")]
        public List<CommandClass> CommandClasses { get; set; }
    }

    /// <summary>
    /// A command class: Key is its id in hex ("0x20"), KeyId the same as a byte.
    /// </summary>
    public class CommandClass
    {
        [XmlAttribute]
        public string Key { get; set; }
        [XmlAttribute]
        public string Text { get; set; }
        [XmlElement("Command")]
        public List<Command> Command { get; set; }

        [XmlIgnore]
        public byte KeyId
        {
            get { return Tools.GetByte(Key); }
        }
    }

    /// <summary>
    /// A command of a command class and the parameters that follow it in the payload.
    /// </summary>
    public class Command
    {
        [XmlAttribute]
        public string Key { get; set; }
        [XmlAttribute]
        public string Text { get; set; }
        [XmlElement("Param")]
        public List<Param> Param { get; set; }

        [XmlIgnore]
        public byte KeyId
        {
            get { return Tools.GetByte(Key); }
        }
    }

    /// <summary>
    /// A parameter of a command: its name and size in bytes (0: the rest of the payload).
    /// </summary>
    public class Param
    {
        [XmlAttribute]
        public string Text { get; set; }
        [XmlAttribute]
        public int Size { get; set; }
    }
}
