namespace Utils
{
    /// <summary>
    /// Two values; a class with a parameterless constructor and settable members so XmlSerializer can store it.
    /// </summary>
    public class Pair<T1, T2>
    {
        public T1 First { get; set; }
        public T2 Second { get; set; }

        public Pair()
        {
        }

        public Pair(T1 first, T2 second)
        {
            First = first;
            Second = second;
        }
    }
}
