using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Online;
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    using PELTELOR.ElreVia.Core;
    using PELTELOR.ElreVia.Core.UserManagement;
    using PELTELOR.ElreVia.Core.Utilities;

    /// <summary>
    /// List of device users with lookup by index or by name.
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptDeviceUserList : IEnumerable<IScriptDeviceUser>
    {
        /// <summary>
        /// Gets the flags of the device user management.
        /// </summary>
        [Name("flags")]
        DeviceUserManagementFlags flags { get; }

        /// <summary>
        /// Returns the number of entries in the device user list.
        /// </summary>
        [Obsolete("The signature for this member is wrong, it should have been a method instead of a property. The implementationactually contains a correct method which will be found by the python binder.")]
        [Name("__len__")]
        int __len__ { get; }

        /// <summary>
        /// Gets the entry at a specific index of the device user list.
        /// </summary>
        /// <param name="index">Index of the entry.</param>
        /// <returns>The entry if it exists.</returns>
        IScriptDeviceUser this[[Name("index")]int index] { get; }

        /// <summary>
        /// Gets an entry of the device user list with a specific name.
        /// </summary>
        /// <param name="name">The device user name.</param>
        IScriptDeviceUser this[[Name("name")]string name] { get; }

        /// <summary>
        /// Adds a new device user to the end of the device user list.
        /// </summary>
        /// <param name="name">The name of the new device user.</param>
        /// <returns>The newly created device user.</returns>
        [return:Name("device_user")]
        IScriptDeviceUser add([Name("name")]string name);

        /// <summary>
        /// Removes a device user of the device user list.
        /// </summary>
        /// <param name="name">The name of the device user.</param>
        /// <returns>True if the device user was found and successfully removed.</returns>
        [return:Name("success")]
        bool remove([Name("name")]string name);

        /// <summary>
        /// Clears the entire device user list.
        /// </summary>
        void clear();
    }
}
