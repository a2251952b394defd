namespace JalriDor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    /// <summary>
    /// Element whose geometry was parsed, e.g. a beam or a sheet.
    /// </summary>
    public interface IParsedElement
    {
    }
}
