/*
 * Application layer contract, wired to session and transport layers through Init.
 */
namespace ZWave.Layers
{
    public interface IApplicationLayer
    {
        void Init(ISessionLayer sessionLayer, ITransportLayer transportLayer, bool useExternalCommandClassesStorage);

        byte ApiType { get; }
    }
}
