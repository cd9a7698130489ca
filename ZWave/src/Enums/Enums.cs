/*
 * Lists communication source kinds and busy, done or failed statuses.
 */
namespace ZWave.Enums
{
    public enum CommunicationSourceTypes
    {
        SerialPort,
        File
    }

    public enum CommunicationStatuses
    {
        Busy,
        Done,
        Failed
    }
}
