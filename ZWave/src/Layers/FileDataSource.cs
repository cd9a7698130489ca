using System.Linq;
using ZWave;
using ZWave.Enums;
using ZWave.Exceptions;

namespace ZWave.Layers
{
    /// <summary>
    /// Used for getting data from binary file as a device
    /// </summary>
    public class FileDataSource : IDataSource
    {
        /// <summary>
        /// Get/Set file name as a data source name 
        /// </summary>
        public string SourceName { get; set; }

        /// <summary>
        /// Enables to open the file on initilization and keep it opened 
        /// </summary>
        public bool IsKeepOpened { get; set; }

        /// <summary>
        /// Get/Set the start position of a reading data from a file
        /// </summary>
        public long FromPosition { get; set; }

        /// <summary>
        /// Get/Set the last position of a reading data from a file
        /// </summary>
        public long ToPosition { get; set; }
    }
}
