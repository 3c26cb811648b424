using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// How an editor page looks on its tab, version 3.
    /// </summary>
    [ReleasedInterface]
    public interface IEditorPageAppearance3 : IEditorPageAppearance
    {
        /// <summary>Set by the device editor while an application of the device's controller is logged in.</summary>
        bool IsOnline { set; }
    }
}
