/*
 * Lists capture states, where None is zero and so the value unset fields hold.
 */
namespace ZWaveZniffer.Enums {
    using System.Windows;
    using System.Windows.Controls;

    public enum ZnifferStates {
        None,
        Started,
        Paused,
    }
}
