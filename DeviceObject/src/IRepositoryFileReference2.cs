using System.IO;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A repository file with its place on the disk.
    /// </summary>
    [ReleasedInterface]
    public interface IRepositoryFileReference2 : IRepositoryFileReference
    {
        string GetFilePath { get; }
    }
}
