using PELTELOR.ElreVia.Core.Components;
using System;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// Device parameter generation data
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleGeneratedDeviceParameter : IEquatable<IScriptModuleGeneratedDeviceParameter>
    {
        /// <summary>
        /// Gets the target device ID
        /// </summary>
        string target_id { get; }

        /// <summary>
        /// Gets the internal generator ID
        /// </summary>
        string internal_id { get; }

        /// <summary>
        /// Gets the connected parameter ID
        /// </summary>
        string connected_parameter_id { get; }

        /// <summary>
        /// Gets the connected connector ID or an empty string if the target or a valid parameters
        /// </summary>
        string connected_connector_id { get; }

        /// <summary>
        /// Gets the path of the connected element starting at device ID, e.g.
        /// mySlaveDevice.InputA
        /// or empty of a valid parameter/connector has bin specified otherwise.
        /// </summary>
        string connected_element_path { get; }

        /// <summary>
        /// Gets the name of the device parameter to add (generatored by runtime)
        /// </summary>
        string add_parameter_name { get; }

        /// <summary>
        /// Gets the type specifier for adding new device parameters
        /// </summary>
        string add_parameter_type { get; }

        /// <summary>
        /// Gets the value of the device parameter to be set
        /// </summary>
        string set_parameter_value { get; }
    }
}
