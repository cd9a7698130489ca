/*
 * Enumerations for frame transmission outcomes, request versus response frame types, and timer
 * actions.
 */
namespace ZWave.Enums
{
    public enum FrameTransmitionStatuses : int
    {
        Sent,
        Received,
        NotValidReceived
    }
    public enum FrameTypes : int
    { 
        Request,
        Response
    }
    public enum TimerActions : int
    { 
        None,
        SetUp,
        TearDown,
        Extend
    }
}
