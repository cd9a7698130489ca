namespace uVisonProjectGenerator.PROJ
{
    /// <summary>
    /// File-type numbers of the project format, written into ProjectTargetGroupFile.FileType.
    /// </summary>
    public static class FileType
    {
        public const sbyte C = 1;
        public const sbyte A_Source = 2;
        public const sbyte Obj = 3;
        public const sbyte Lib = 4;
        public const sbyte H = 5;
    }
}
