using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A parameter of a device or connector: a data element with its id in the parameter set.
    /// </summary>
    [ReleasedInterface]
    public interface IParameter : IDataElement
    {
        /// <summary>Id of the parameter, unique in its parameter set.</summary>
        long Id { get; }

        /// <summary>Whether the parameter is an I/O channel, and of which direction.</summary>
        ChannelType ChannelType { get; }

        /// <summary>Access rights online (true) or while editing (false).</summary>
        AccessRight GetAccessRight(bool bOnline);
        /// <summary>The section that holds the parameter; null when it stands in none.</summary>
        IParameterSection Section { get; }

        /// <summary>Whether the parameter is written to the device at download.</summary>
        bool Download { get; }
    }
}
