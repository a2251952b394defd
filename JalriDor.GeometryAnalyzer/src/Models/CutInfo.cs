namespace JalriDor.GeometryAnalyzer.Models
{
    /// <summary>
    /// Data about a cut that the cut parsers and their predicates read.
    /// </summary>
    public class CutInfo
    {
    }
}
