using System.IO;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A file that a device description brings along (for example the EDS file of an EtherNet/IP
    /// device), kept in the device repository.
    /// </summary>
    [ReleasedInterface]
    public interface IRepositoryFileReference
    {
        /// <summary>The key under which the description names the file.</summary>
        string Key { get; }

        /// <summary>The file's name.</summary>
        string Name { get; }

        Stream OpenFileStream();
    }
}
