using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A device of a project: created from a device description, it holds the device's own
    /// parameters and its connectors, each with the parameters of its host.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceObject : IObject
    {
        /// <summary>The identification of the description that the device was created from.</summary>
        IDeviceIdentification DeviceIdentification { get; }

        /// <summary>Name, vendor and order number as the description gives them.</summary>
        IDeviceInfo DeviceInfo { get; }

        /// <summary>The connectors in the order of the description.</summary>
        IConnectorCollection Connectors { get; }

        /// <summary>The parameters of the device that belong to no connector.</summary>
        IParameterSet DeviceParameterSet { get; }

        /// <summary>The active path to the device's controller.</summary>
        ICommunicationSettings CommunicationSettings { get; }

        /// <summary>The attributes that the device description gives the device (a DTM device's "dtmType", ...).</summary>
        IDeviceAttributesCollection Attributes { get; }

        /// <summary>Whether the IDE talks to the device itself (a controller of the PLC categories).</summary>
        bool AllowsDirectCommunication { get; }

        /// <summary>
        /// The interfaces that a device inserted among the children at that position may plug in
        /// with: those of the device's own buses (Parent connectors); empty when it has none.
        /// </summary>
        string[] GetPossibleInterfacesForInsert(int nInsertPosition);

        /// <summary>Raised after the value of one of the device's parameters has changed.</summary>
        event ParameterChangedEventHandler ParameterChanged;
    }
}
