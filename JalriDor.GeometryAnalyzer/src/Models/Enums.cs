/*
 * Holds two enums; each first member is zero, so it is their default value.
 */
namespace JalriDor.GeometryAnalyzer.Models
{
    public enum CurvesConnectionType
    {
        None = 0,
        AreEqual,
        Common
    }

    public enum MarkingInfoType
    {
        Beam = 0,
        Dummy,
    }

}
