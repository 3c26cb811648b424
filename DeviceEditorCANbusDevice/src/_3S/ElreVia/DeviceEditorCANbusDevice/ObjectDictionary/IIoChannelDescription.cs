using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    /// <summary>
    /// Describes the IO channel attached to an object dictionary entry. Every member is settable.
    /// </summary>
    public interface IIoChannelDescription
    {
        /// <summary>
        /// Safety flag
        /// </summary>
        bool Safety { get; set; }

        /// <summary>
        /// Type of the IO channel
        /// </summary>
        ChannelType IOChannelType { get; set; }

        /// <summary>
        /// Name of the CANbus object
        /// </summary>
        string stName { get; set; }

        /// <summary>
        /// Description of the CANbus object
        /// </summary>
        string stDescription { get; set; }

        /// <summary>
        /// Data type as string (allows arrays, structures, enumerations)
        /// </summary>
        string stDataType { get; set; }

        /// <summary>
        /// Section to put the default CANbus object to
        /// </summary>
        IParameterSection Section { get; set; }

        /// <summary>
        /// VariableMapping entry for the parameters of type IOChannel
        /// </summary>
        VariableMapping VariableMapping { get; set; }

        /// <summary>
        /// Mappings for sub-elements, held alongside the single VariableMapping entry. The whole
        /// list can be replaced through its setter.
        /// </summary>
        List<VariableMapping> SubVariableMapping { get; set; }
    }
}
