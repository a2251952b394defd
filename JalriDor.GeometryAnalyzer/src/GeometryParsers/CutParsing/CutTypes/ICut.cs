namespace JalriDor.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    /// <summary>
    /// Cut found in a parsed element by a cut parser.
    /// </summary>
    public interface ICut
    {
    }
}
