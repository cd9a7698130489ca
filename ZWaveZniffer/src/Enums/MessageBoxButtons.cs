namespace ZWaveZniffer.Enums
{
    /// <summary>
    /// The buttons a message box model asks for (MessageBoxModelObject.Buttons): 1 OK, 2 OK and Cancel.
    /// </summary>
    public static class MessageBoxButtons
    {
        public const byte OK = 1;
        public const byte OKCancel = 2;
    }
}
