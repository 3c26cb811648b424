using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// How an editor page looks on its tab, version 2: whether it has an online mode.
    /// </summary>
    [ReleasedInterface]
    public interface IEditorPageAppearance2 : IEditorPageAppearance
    {
        bool HasOnlineMode { get; }
    }
}
