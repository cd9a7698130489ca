/*
 * Names a data source with a settable string; Connect accepts one.
 */
namespace ZWave.Layers
{
    public interface IDataSource {
        string SourceName { get; set; }
    }
}
