namespace PELTELOR.ElreVia.EdsFiles
{
    /// <summary>An EDS or DCF file that has been read (CanEdsFile).</summary>
    public interface ICanEdsFile
    {
    }
}
