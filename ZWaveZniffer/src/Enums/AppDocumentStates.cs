/*
 * Lists four document states: stopped, started, paused or opened.
 */
namespace ZWaveZniffer.Enums {
    using System.Windows;
    using System.Windows.Controls;

    public enum AppDocumentStates {
        Stopped,
        Started,
        Paused,
        Opened,
    }
}
