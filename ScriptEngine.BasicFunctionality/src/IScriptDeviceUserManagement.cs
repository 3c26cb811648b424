using PELTELOR.ElreVia.Core.Components;
using System.Linq;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    using System.Xml;

    /// <summary>
    /// Holds the device users and groups. Edits stay in memory until store_to_project writes them
    /// to the device object.
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptDeviceUserManagement
    {
        /// <summary>
        /// Gets the online device object. If it could not be determined, null is returned.
        /// </summary>
        [Name("online_device")]
        IScriptOnlineDevice online_device { get; }

        /// <summary>
        /// Gets the device user list.
        /// </summary>
        [Name("users")]
        IScriptDeviceUserList users { get; }

        /// <summary>
        /// Gets the device group list.
        /// </summary>
        [Name("groups")]
        IScriptDeviceGroupList groups { get; }

        /// <summary>
        /// Reloads all device users and groups from the associated device object's data.
        /// </summary>
        void reload_from_project();

        /// <summary>
        /// Stores all device users and groups to the associated device object's data.
        /// This is necessary before downloading to an online device for this to become active.
        /// </summary>
        void store_to_project();

        /// <summary>
        /// Uploads the user management from the associated online device.
        /// </summary>
        void upload();

        /// <summary>
        /// Downloads the user management to associated online device.
        /// </summary>
        void download();

        /// <summary>
        /// Loads users and groups from a XML document.
        /// </summary>
        /// <param name="xml_or_file_name">The XML document.</param>
        void load(string xml_or_file_name);

        /// <summary>
        /// Loads users and groups from a XML element. This can be the <![CDATA[<DeviceUserManagement>]]> element
        /// of the device object.
        /// </summary>
        /// <param name="element">The XML element.</param>
        void load(XmlElement element);

        /// <summary>
        /// Exports the current users and groups an XML string.
        /// </summary>
        /// <returns>The XML string, never null.</returns>
        string save();

        /// <summary>
        /// Exports the current users and groups an file.
        /// </summary>
        /// <param name="file_name">The file name.</param>
        void save(string file_name);

        /// <summary>
        /// Exports the current users and groups to an XML document.
        /// </summary>
        /// <param name="writer">The XML writer.</param>
        void save(XmlWriter writer);
    }
}
