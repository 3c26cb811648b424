using System;
using System.Collections;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Device module companion object: a list of connectors, a child node of a device.
    /// </summary>
    [ReleasedInterface]
    public interface IConnectorCollection : ICollection
    {
        /// <summary>
        /// Returns a connector for a device id in the list.
        /// </summary>
        /// <param name="nIndex">Index of a connector.</param>
        /// <returns>Connector.</returns>
        IConnector this[int nIndex] { get; }
    }

    /// <summary>
    /// Device module companion object: a list of connectors, a child node of a device.
    /// </summary>
    [ReleasedInterface]
    public interface IConnectorCollection2 : IConnectorCollection
    {
        /// <summary>
        /// Returns a connector with specific id in the list.
        /// </summary>
        /// <param name="nConnectorId">Id of a connector.</param>
        /// <returns>Connector or null if not present.</returns>
        IConnector GetById(int nConnectorId);

        /// <summary>
        /// Returns whether the list contains a connector with specific id.
        /// </summary>
        /// <param name="nConnectorId">Id of a connector.</param>
        /// <returns>True if present, false otherwise.</returns>
        bool ContainsConnectorId(int nConnectorId);
    }

    /// <summary>
	/// Device module companion object: Device-internal support for explicit device-to-device interaction,
	/// for both building and running state.
	/// It is established as a composition object component. It is a nested object of type
	/// scanner (master) or adapter (slave) within their containing device. One device object can 
	/// have multiple connectors.
	/// 
	/// Connectors are required for 
	/// - network boot up
	/// - direct IO access during run state, when IO addresses are assigned,
	///   for both peers involved
	/// </summary>
    [ReleasedInterface]
    [Obsolete("This interface has been replaced by IExplicitConnector and should not be used any more")]
    public interface IConnectorObject : IConnector, PELTELOR.ElreVia.Core.Objects.IObject
    {
        /// <summary>Connector can accept addition of specific devices.</summary>
        /// <param name="nInsertPosition">Position/index at which the new module is to be inserted.</param>
        /// <returns>Interface identifiers.</returns>
        string[] GetPossibleInterfacesForInsert(int nInsertPosition);

        /// <summary>
        /// Insert device but avoid cycle errors.
        /// </summary>
        /// <param name="nInsertPosition">Connector index at which the new module is to be inserted.</param>
        /// <param name="device">Device to be inserted.</param>
        void InsertDevice(int nInsertPosition, IDeviceObject device);
    }

}
