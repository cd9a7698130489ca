using System.Collections.Generic;
using ZWave.Xml.FrameHeader;
using ZWave.ZnifferApplication.Data;

namespace ZWaveZniffer
{
    /// <summary>
    /// A frame as the details pane shows it: the frame, its header type and its decoded command class.
    /// </summary>
    public class ZnifferFrame
    {
        public ZnifferFrame(DataItem item)
        {
            Item = item;
        }

        public DataItem Item { get; private set; }
        public Header HeaderObject { get; set; }
        /// <summary>
        /// Name and value of the command class, the command and each parameter.
        /// </summary>
        public List<KeyValuePair<string, string>> CommandClassObjects { get; set; }
    }
}
