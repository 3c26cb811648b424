using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// How a data element is mapped to IEC addresses and variables.
    /// </summary>
    [ReleasedInterface]
    public interface IIoMapping
    {
        /// <summary>Whether the IEC address is given by the device's place (true) or set by the user.</summary>
        bool AutomaticIecAddress { get; set; }

        /// <summary>The IEC address that the user set (%IW4, for example).</summary>
        string IecAddress { get; set; }

        /// <summary>The variables that the element is mapped to.</summary>
        IVariableMappingCollection VariableMappings { get; }
    }
}
