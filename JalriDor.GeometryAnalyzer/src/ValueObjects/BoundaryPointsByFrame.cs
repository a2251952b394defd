namespace JalriDor.GeometryAnalyzer.ValueObjects
{
    /// <summary>
    /// Boundary points of a part, given in its frame.
    /// </summary>
    public class BoundaryPointsByFrame
    {
    }
}
