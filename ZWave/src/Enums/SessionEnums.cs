namespace ZWave.Enums
{
    /// <summary>
    /// Enumerates the baud rate of communication.
    /// </summary>
    public enum BaudRates
    {
        /// <summary>
        /// Unknown rate
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Rate 115200
        /// </summary>
        Rate_115200 = 115200,
        /// <summary>
        /// Rate 230400
        /// </summary>
        Rate_230400 = 230400
    }

    /// <summary>
    /// Enumerates the chip type.
    /// </summary>
    public enum ChipTypes : byte
    {
        /// <summary>
        /// Unknown chip type
        /// </summary>
        UNKNOWN = 0x00,
        /// <summary>
        /// 100 series chip type
        /// </summary>
        ZW010x = 0x01,
        /// <summary>
        /// 200 series chip type 
        /// </summary>
        ZW020x = 0x02,
        /// <summary>
        /// 300 series chip type
        /// </summary>
        ZW030x = 0x03,
        /// <summary>
        /// 400 series chip type
        /// </summary>
        ZW040x = 0x04
    }
}
