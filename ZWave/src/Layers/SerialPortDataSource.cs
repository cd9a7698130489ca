/*
 * Holds a serial port name and baud rate as an IDataSource.
 */
using ZWave.Enums;

namespace ZWave.Layers
{
    public class SerialPortDataSource : IDataSource
    {
        public string SourceName { get; set; }
        public BaudRates BaudRate { get; set; }

        public SerialPortDataSource()
        {
        }
    }
}
