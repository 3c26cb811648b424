using PELTELOR.ElreVia.Core.Components;
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// IO generator data
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleGeneratedIO : IEquatable<IScriptModuleGeneratedIO>
    {
        /// <summary>
        /// Gets the IO ID for referencing
        /// </summary>
        string io_id { get; }

        /// <summary>
        /// Gets the ID of a device that need to be created/connected for this IO
        /// or and empty string if an existing device is directly addressed.
        /// </summary>
        string parent_id { get; }

        /// <summary>
        /// Gets the connected parameter ID or an empty string
        /// if no parameter has been specified.
        /// </summary>
        string connected_parameter_id { get; }

        /// <summary>
        /// Gets the conntected connector ID or and empty string if the connection target of the
        /// parent device is not unique or is unavailable, the connected connector has to be part of
        /// the specified parent ID device tree.
        /// </summary>
        string connected_connector_id { get; }

        /// <summary>
        /// maybe: DEPRECATED, for future use Gets the path of the connected element starting at device ID, e.g.
        /// mySlaveDevice.InputA
        /// or empty of a valid parameter/connector has bin specified otherwise.
        /// </summary>
        string connected_element_path { get; }

        /// <summary>
        /// Gets the description for the I/Os that the rutime need to create
        /// or and empty string if parent_id points to a existing device.
        /// </summary>
        string demanded_description { get; }

        /// <summary>
        /// Gets the list of IO channels to be created or an empty array if a device path was specified
        /// </summary>
        IList<string> demanded_properties { get; }
    }
}
