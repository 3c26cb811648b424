using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;


namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Device module companion object: Formerly optional connector support: 
    /// - maybe missing <see cref="IDriverInfo">driver info</see>,
    /// - maybe no connection between device object and device's IO module 
    ///   (conatining <see cref="IConnector.Interface">interface</see> identifier) at runtime
    /// </summary>
    /// <remarks>
    /// Replaced by <see cref="IExplicitConnector"/> and <see cref="IImplicitConnector"/>.
    /// </remarks>
    [ReleasedInterface]
    public interface IConnector2 : IConnector
    {
        /// <summary>
        /// Optional driver information.
        /// </summary>
        IDriverInfo DriverInfo { get; }
    }

    /// <summary>
    /// Removed support of optional driver info.
    /// </summary>
    [ReleasedInterface]
    public interface IConnector3 : IConnector2
    {
        /// <summary>
        /// Returns the device containing this connector.
        /// </summary>
        /// <returns>Device object.</returns>
        /// <since>2.3.9.49</since>
        IDeviceObject GetHost();
    }

    /// <summary>
    /// Connector object support updating I/O variables of PLC and Fieldbus devices.
    /// </summary>
    [ReleasedInterface]
    public interface IConnector4 : IConnector3
    {
        /// <summary>PLC task name for IO updating.</summary>
        string IoUpdateTask { get; set; }
    }

    /// <summary>
    /// Removed information about allowed pages.
    /// </summary>
    [ReleasedInterface]
    public interface IConnector5 : IConnector4
    {
        /// <summary>
        /// Creates an iterator over the I/O modules reachable through this connector; every call
        /// returns a new iterator.
        /// </summary>
        IIoModuleIterator CreateModuleIterator();
    }

    /// <summary>
    /// Support host type attributes for implicit connectors.
    /// </summary>
    [ReleasedInterface]
    public interface IConnector6 : IConnector5
    {
        /// <summary>
        /// Pages that can be displayed in the extension pane for fieldbus masters. Made obsolete since 2.3.9.49. Use IConnector6 and IDeviceObject to find out details about size and format of IO cache.
        /// </summary>
        string[] AllowedPages { get; }

        /// <summary>
        /// Is the AlwaysMapping-Property set (for fieldbus masters only)?
        /// </summary>
        /// <since>2.4.0.7</since>
        bool AlwaysMapping { get; set; }

        /// <summary>
        /// For an implicit connector holds the GUID of the corresponding client connector, else <c>Guid.Empty</c>.
        /// </summary>
        /// <since>3.0.0.0</since>
        string Client { get; }

        /// <summary>
        /// Returns the maximal input data size (bytes).
        /// </summary>
        /// <since>3.0.0.0</since>
        uint MaxInputSize { get; }

        /// <summary>
        /// Returns the maximal output data size (bytes).
        /// </summary>
        /// <since>3.0.0.0</since>
        uint MaxOutputSize { get; }

        /// <summary>
        /// Returns the maximal in- and output data size (bytes).
        /// </summary>
        /// <since>3.0.0.0</since>
        uint MaxInOutputSize { get; }

        /// <summary>
        /// Returns the GUID of the corresponding client connectors guid. (gw.hostconn.ClientTypeGuid == host.client_typeguid).
        /// </summary>
        Guid ClientTypeGuid { get; }

        /// <summary>
        /// Returns the GUID of the corresponding adapter.Interface.
        /// </summary>
        string ClientConnectorInterface { get; }

        /// <summary>
        /// Returns the GUID of the corresponding adapter.ID
        /// </summary>
        int ClientConnectorId { get; }
    }

    /// <summary> Selection of contained properties interfaces</summary>
    /// <since>3.1.0.0</since>
    [ReleasedInterface]
    public interface IConnector7 : IConnector6
    {
        /// <summary>
        /// Extra property interfaces the connector exposes, in an untyped list; each element has to
        /// be cast by the reader.
        /// </summary>
        System.Collections.ArrayList AdditionalInterfaces { get; }

        /// <summary> Indicates if the connector should be hided in the StatusPage of the Configuration editor or not.</summary>
        /// <since>3.4.0.0</since>
        bool HideInStatusPage { get; }
    }

    /// <summary>support less restricted scan filter definition in IAdapterList.AddAdapter.</summary>
    /// <since>2.3.9.51</since>
    [ReleasedInterface]
    public interface IConnector8 : IConnector7
    {
        /// <summary>to be used by IAdapterList.AddAdapter(index=0)
        /// default (empty list) is to allow devices whose IDeviceIdentification.DeviceFamily matches Description's IDeviceDescription.DeviceFamily.<br>
        /// list size > 0 enables adding any device from list regardless of IDeviceDescription.DeviceFamily.</br>
        /// </summary>
        /// <since>2.3.9.51</since>
        IDeviceIdentification[] AllowOnlyDevices { get; }
    }

    /// <summary>only implicit adapter connectors!</summary>
    /// <since>3.3.0.0</since>
    [ReleasedInterface]
    public interface IConnector9 : IConnector8
    {
        /// <summary>
        /// Indicates that always mapping feature in the I/O configuration should be disabled or not.
        /// </summary>
        bool AlwaysMappingDisabled { get; set; }
    }

    /// <summary>
    /// Adds the BlobWriter initialisation switch on top of IConnector9. The chain IConnector2
    /// through IConnector10 only ever extends, so a caller casts to the highest version it needs
    /// and must be ready for the cast to fail on older implementations.
    /// </summary>
    [ReleasedInterface]
    public interface IConnector10 : IConnector9
    {
        /// <summary>
        /// use BlobWriter to init variables
        /// </summary>
        bool UseBlobInitConst { get; set; }
    }
}
