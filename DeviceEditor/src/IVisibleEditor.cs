using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// An editor page that is told when it is shown and hidden.
    /// </summary>
    [ReleasedInterface]
    public interface IVisibleEditor
    {
        /// <summary>Set by the device editor: false while the page's tab is the selected one.</summary>
        bool IsHidden { get; set; }
    }
}
