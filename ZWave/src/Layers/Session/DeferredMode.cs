/*
 * Two session modes: Normal and KeepOpened.
 */
namespace ZWave.Layers.Session
{
    public enum DeferredMode
    {
        Normal,
        KeepOpened
    }
}
