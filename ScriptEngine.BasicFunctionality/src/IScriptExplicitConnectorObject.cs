using PELTELOR.ElreVia.Core.Components;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// Explicit IO connector that child devices can be added to or inserted into directly.
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptExplicitConnectorObject : IScriptExplicitConnectorObjectMarker, IScriptConnector
    {
        /// <summary>
        /// Lists the interface names allowed at one child position of this connector.
        /// </summary>
        IList<String> allowed_interfaces_at([Named("index")]int index);

        /// <summary>
        /// Inserts a device a specific index to the explicit IO connector
        /// </summary>
        /// <param name="name">name of the child device</param>
        /// <param name="index">zero based insertion point</param>
        /// <param name="device">device identification</param>
        /// <param name="module">optional module identification</param>
        [return: Name("inserted_device")]
        void insert(string name, int index, IDeviceId device, [Optional]string module);

        /// <summary>
        /// Inserts a device a specific index to the explicit IO connector
        /// </summary>
        /// <param name="name">name of the child device</param>
        /// <param name="index">zero based insertion point</param>
        /// <param name="type">device type</param>
        /// <param name="id">device id</param>
        /// <param name="version">device version</param>
        /// <param name="module">optional module identification</param>
        [return: Name("inserted_device")]
        void insert(string name, int index, int type, string id, string version, [Optional]string module);

        /// <summary>
        /// Adds a device at the end of the child device list to the explicit IO connector
        /// </summary>
        /// <param name="name">name of the child device</param>
        /// <param name="device">device identification</param>
        /// <param name="module">optional module identification</param>
        [return: Name("added_device")]
        void add(string name, IDeviceId device, [Optional]string module);

        /// <summary>
        /// Adds a device at the end of the child device list to the explicit IO connector
        /// </summary>
        /// <param name="name">name of the child device</param>
        /// <param name="type">device type</param>
        /// <param name="id">device id</param>
        /// <param name="version">device version</param>
        /// <param name="module">optional module identification</param>
        [return: Name("added_device")]
        void add(string name, int type, string id, string version, [Optional]string module);
    }
}
