using PELTELOR.ElreVia.Core.Components;
using System;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// Device generator data
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleGeneratedDevice : IEquatable<IScriptModuleGeneratedDevice>
    {
        /// <summary>
        /// Gets the generatd device ID
        /// </summary>
        /// <remarks>
        /// This is an internal ID, it needs to be mapped to the real device GUID by the device generator implementation.
        /// </remarks>
        string device_id { get; }

        /// <summary>
        /// Gets the parent device id of the generated device or an empty string
        /// if the generated device has no parent.
        /// </summary>
        string parent_device_id { get; }

        /// <summary>
        /// Gets the device type name
        /// </summary>
        string device_type { get; }

        /// <summary>
        /// Gets the device identification ID
        /// </summary>
        string device_identification_id { get; }

        /// <summary>
        /// Gets the device version
        /// </summary>
        string device_version { get; }

        /// <summary>
        /// Gets the device module ID
        /// </summary>
        string device_module_id { get; }

        /// <summary>
        /// Gets the wildcard device type or an empty string if none applies
        /// </summary>
        string wildcard_type { get; }

        /// <summary>
        /// Gets the wildcard description
        /// </summary>
        string wildcard_description { get; }

        /// <summary>
        /// Gets the maximum length of a flexible wildcard array
        /// </summary>
        int flexible_wildcard_maximum { get; }
    }
}
