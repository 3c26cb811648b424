using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// One user entry of the device user management. It is separate from project users.
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptDeviceUser
    {
        /// <summary>
        /// Gets the flags of the device user.
        /// </summary>
        [Name("flags")]
        DeviceUserManagementFlags flags { get; }

        /// <summary>
        /// Gets or sets the user name.
        /// </summary>
        [Name("name")]
        string name { get; set; }

        /// <summary>
        /// Sets the password of the device user to a new plain text password. The password hash will be generated automatically.
        /// </summary>
        /// <param name="password">The new plain text password.</param>
        void set_password(string password);

        /// <summary>
        /// Gets or sets the password hash.
        /// </summary>
        string password_hash { get; set; }
    }
}
