namespace JalriDor.GeometryAnalyzer.ValueObjects
{
    /// <summary>
    /// Outline of a profile given by vectors.
    /// </summary>
    public class ProfileByVectors
    {
    }
}
