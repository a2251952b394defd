namespace JalriDor.ElementExtentions.StorageClasses.CNC.DataClasses
{
    /// <summary>
    /// Machining command referred to by a CncCommandInfo.
    /// </summary>
    public class CncCommand
    {
    }
}
