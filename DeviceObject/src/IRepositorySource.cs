using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A place where device descriptions are installed.
    /// </summary>
    [ReleasedInterface]
    public interface IRepositorySource
    {
        string Name { get; }

        /// <summary>Where the descriptions are installed, as a URL (file:// for a folder).</summary>
        string LocationUrl { get; }
    }
}
