// Stand-in for the IDE platform: the storage versions of the archive being read.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IArchiveVersionInfo
    {
        /// <summary>The storage version that the archive holds for the object (a System.Version).</summary>
        object GetTargetVersion(object archivable);
    }
}
