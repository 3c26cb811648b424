using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// The editor of one connector of a device, made by a matching IConnectorEditorFactory. The
    /// device editor sets ConnectorId and ConnectorEditorFrame, then calls Reload.
    /// </summary>
    [ReleasedInterface]
    public interface IConnectorEditor : IBaseDeviceEditor
    {
        int ConnectorId { get; set; }

        IConnectorEditorFrame ConnectorEditorFrame { get; set; }

        /// <summary>True: the generic parameter page of the connector is not shown.</summary>
        bool HideGenericEditor { get; }

        /// <summary>Which parameters the generic parameter page leaves out; null shows them all.</summary>
        HideParameterDelegate GetParameterFilter();
    }
}
