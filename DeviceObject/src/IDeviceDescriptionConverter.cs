using System.IO;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Converts a device file into one or more device descriptions, which the repository installs.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceDescriptionConverter
    {
        /// <summary>Reads the file; false when it is none that this converter knows.</summary>
        bool Import(Stream stream, string stStreamName);

        int DeviceDescriptionCount { get; }

        /// <summary>Writes the description nIndex to the stream and returns its name.</summary>
        string GetDeviceDescription(int nIndex, Stream stream);
    }
}
