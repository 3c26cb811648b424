using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// An editor page that is told when it is shown and hidden.
    /// </summary>
    [ReleasedInterface]
    public interface IVisibleEditor
    {
    }
}
