namespace JalriDor.Revit.ExcelReader.Utils
{
    /// <summary>
    /// Wartość argumentu polecenia.
    /// </summary>
    public interface IArgument<T>
    {
        /// <summary>
        /// Wartość argumentu.
        /// </summary>
        T Value { get; }
    }
}
