namespace JalriDor.Utilities.XMLUtils
{
    /// <summary>
    /// XML validation result.
    /// </summary>
    public enum ValidationResult
    {
       /// <summary>
       /// Validation succeed.
       /// </summary>
       Success,
       /// <summary>
       /// Validation failed.
       /// </summary>
       Failed
    }

    /// <summary>
    /// XML read result.
    /// </summary>
    public enum ReadResult
    {
       /// <summary>
       /// Reading succeed.
       /// </summary>
       Success,
       /// <summary>
       /// Reading failed.
       /// </summary>
       Failed
    }
}
