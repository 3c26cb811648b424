using PELTELOR.ElreVia.Core.Components;
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// Instance reference generation data
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleGeneratedInstRef : IEquatable<IScriptModuleGeneratedInstRef>
    {
        /// <summary>
        /// Gets the instance reference ID
        /// </summary>
        string inst_ref_id { get; }

        /// <summary>
        /// Gets the parent ID of the instance reference
        /// </summary>
        /// <remarks>
        /// THis is either an internal ID of a module that the genearated instance reference needs
        /// to be connceted to or the ID of an existing device.
        /// </remarks>
        string parent_id { get; }

        /// <summary>
        /// Gets the measuring unit (e.g. &quot;milli Ampere&quot;) of the physical property supplied by the instance reference
        /// </summary>
        string demanded_description { get; }

        /// <summary>
        /// Gets the list of demanded physcial properties internal names (e.g. &quot;_IOVALUE&quot;)
        /// </summary>
        IList<string> demanded_properties { get; }
    }
}
