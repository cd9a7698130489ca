namespace ZWave.ZnifferApplication
{
    /// <summary>
    /// A frequency the capture device can listen on: its code and the name it reports.
    /// </summary>
    public class RadioFrequency
    {
        public byte Code { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
