using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    [ReleasedInterface]
    public interface IRequiredLib3 : IRequiredLib2
    {
        /// <summary>The placeholder by which the library is referenced (empty: by its name).</summary>
        string PlaceHolderLib { get; }
    }
}
