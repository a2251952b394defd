namespace JalriDor.Revit.ExcelReader.Utils
{
    /// <summary>
    /// Wartość argumentu polecenia.
    /// </summary>
    class Argument<T> : IArgument<T>
    {
        /// <summary>
        /// Wartość polecenia.
        /// </summary>
        T _value;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="value">Wartość argumentu.</param>
        public Argument(T value)
        {
            // Null is not rejected; it is stored and returned unchanged.
            _value = value;
        }

        /// <summary>
        /// Wartość argumentu.
        /// </summary>
        T IArgument<T>.Value
        {
            // Explicit interface member, so Value is readable only through an IArgument<T>
            // reference, not Argument<T>.
            get
            {
                return _value;
            }
        }
    }
}
