using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// The device editor as the commands of its pages see it: the page in front and the edited device.
    /// </summary>
    [ReleasedInterface]
    public interface IEditorFrameBase
    {
        /// <summary>The page of the tab in front; null when the editor shows none.</summary>
        IEditorPage GetActiveEditorPage();

        IDeviceObject GetDeviceObject(bool bToModify);
    }
}
