using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// An open device editor as other plug-ins find it among the editors: its editor and the
    /// device it edits.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceEditorFrame
    {
        IEditor Editor { get; }

        /// <summary>The edited device; bToModify asks for the copy that may be changed.</summary>
        IDeviceObject GetDeviceObject(bool bToModify);
    }
}
