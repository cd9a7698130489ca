/*
 * Lists three values telling whether a document is default, newly created or opened.
 */
namespace ZWaveZniffer.Enums {
    using System.Windows;
    using System.Windows.Controls;

    public enum AppDocumentSources {
        Default,
        CreatedNew,
        Opened,
    }
}
