using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// The device editor as its connector editors and pages see it.
    /// </summary>
    [ReleasedInterface]
    public interface IConnectorEditorFrame : IParameterSetEditorFrame
    {
        /// <summary>The editor of the device object (its project handle and object guid).</summary>
        IEditor Editor { get; }

        /// <summary>The connector of the edited device; bToModify asks for the copy that may be changed.</summary>
        IConnector GetConnector(int nConnectorId, bool bToModify);

        IDeviceObject GetAssociatedDeviceObject(bool bToModify);
    }
}
