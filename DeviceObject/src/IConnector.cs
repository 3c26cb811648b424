using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;


namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Device module companion object: Device-internal support for device-to-device interaction,
    /// for both building and running state.
    /// It is established as a composition object component. It is a nested object of type
    /// scanner (master) or adapter (slave) within their containing device. One device object can 
    /// have multiple connectors.
    /// <br>
    /// Connectors are required for 
    /// - network boot up
    /// - direct IO access during run state, when IO addresses are assigned,
    ///   for both peers involved
    /// </br>
    /// </summary>
    /// <since>2.3.4.0</since>
    [ReleasedInterface]
    public interface IConnector
    {
        /// <summary>
        /// Module type guid for any I/O module conbnected to the connector or Guid.Empty.
        /// </summary>
        /// <since>2.3.4.0</since>
        int ModuleType { get; }

        /// <summary>
        /// Interface name or null.
        /// </summary>
        /// <since>2.3.4.0</since>
        string Interface { get; }

        /// <summary>
        /// Interface visible name or null.
        /// </summary>
        /// <since>3.1.0.0</since>
        string VisibleInterfaceName { get; }

        /// <summary>
        /// Connector's id.
        /// </summary>
        /// <since>2.3.4.0</since>
        int ConnectorId { get; }

        /// <summary>
        /// Compiler generated property, do not show in GUI.
        /// </summary>
        /// <since>2.3.4.0</since>
        int HostPath { get; }

        /// <summary>
        /// Specifies if it is a parent conncector, with explicit child connection list, or it is a child connector,
        /// with exactly one parent connection .
        /// </summary>
        /// <since>2.3.4.0</since>
        ConnectorRole ConnectorRole { get; }

        /// <summary>
        /// Specifies if the connector is created by user or created by the system. The system generated connectors
        /// are not shown in the treeview.
        /// </summary>
        /// <since>3.5.4.0</since>
        bool IsExplicit { get; }

        /// <summary>
        /// Adapter/Modules list, for connector role ConnectorRole.Parent.
        /// </summary>
        /// <since>2.3.4.0</since>
        IAdapterList Adapters { get; }

        /// <summary>
        /// Parameter set of the device hosting this connector.
        /// </summary>
        IParameterSet HostParameterSet { get; }

        /// <summary>
        /// Custom "extension" lines in the device description.
        /// </summary>
        ICustomItemList CustomItems { get; }

        /// <summary>
        /// Indicates if the Bus cycle task calls should be generated
        /// </summary>
        bool NeedsBusCycle { get; set; }

        /// <summary> BusCycle task guid.</summary>
        Guid BusCycleTaskGuid { get; set; }

        /// <summary>
        /// Returns the device containing this connector.
        /// </summary>
        /// <returns>Device object.</returns>
        /// <since>3.3.0.0</since>
        IDeviceObject GetDeviceObject();
    }
}
