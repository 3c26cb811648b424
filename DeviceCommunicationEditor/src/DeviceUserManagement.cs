using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    /// <summary>
    /// The user management of a controller: its groups (with their flags), users and objects, and
    /// what each object grants or denies a group; read from and written to the controller through its
    /// user management services (service group SERVICE_GROUP).
    /// </summary>
    internal class DeviceUserManagement
    {
        internal const long SERVICE_GROUP = 0x0C;
        private const int CMD_READ = 1, CMD_SET_PERMISSIONS = 2, TAG_RESULT = 1, TAG_DATA = 2;

        internal readonly Dictionary<string, DeviceUserManagementFlags> Groups = new Dictionary<string, DeviceUserManagementFlags>();
        internal readonly Dictionary<string, string[]> Users = new Dictionary<string, string[]>();
        internal readonly List<DeviceUserManagementObject> Objects = new List<DeviceUserManagementObject>();

        /// <summary>Reads the controller's user management, each line "G name flags", "U name groups", "O path" or "P group path granted denied", tab-separated.</summary>
        internal static DeviceUserManagement Read(IOnlineDevice3 device)
        {
            var userManagement = new DeviceUserManagement();
            var lines = Execute(device, CMD_READ, string.Empty).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split('\t')).ToList();
            foreach (string[] line in lines)
            {
                if (line[0] == "G")
                    userManagement.Groups[line[1]] = (DeviceUserManagementFlags)int.Parse(line[2]);
                else if (line[0] == "U")
                    userManagement.Users[line[1]] = line[2].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                else if (line[0] == "O")
                    userManagement.Objects.Add(new DeviceUserManagementObject(line[1]));
            }
            foreach (string[] line in lines.Where(l => l[0] == "P"))
                userManagement.Objects.Single(o => o.Path == line[2]).SetPermissions(line[1], (DevicePermissions)int.Parse(line[3]), (DevicePermissions)int.Parse(line[4]));
            return userManagement;
        }

        /// <summary>Writes what the object grants and denies the group to the controller.</summary>
        internal static void WritePermissions(IOnlineDevice3 device, string stGroup, DeviceUserManagementObject obj)
        {
            DevicePermissions granted, denied;
            obj.GetPermissions(stGroup, out granted, out denied);
            Execute(device, CMD_SET_PERMISSIONS, stGroup + "\t" + obj.Path + "\t" + (int)granted + "\t" + (int)denied);
        }

        private static string Execute(IOnlineDevice3 device, int nCommand, string stData)
        {
            ITaggedServiceWriter service = device.CreateService(SERVICE_GROUP, nCommand);
            service.AddDataTag(TAG_DATA, ContentAlignment.Align40).Write(Encoding.UTF8.GetBytes(stData));
            uint nResult = uint.MaxValue;
            string stText = string.Empty;
            foreach (IServiceTagReader tag in device.ExecuteService(service))
            {
                if (tag.TagId == TAG_RESULT)
                    nResult = tag.ReadUInt();
                else if (tag.TagId == TAG_DATA)
                    stText = Encoding.UTF8.GetString(tag.ReadBytes());
            }
            if (nResult != 0)
                throw new InvalidOperationException(stText);
            return stText;
        }
    }

    /// <summary>An object of the controller (a path) and what it grants and denies each group that has an entry.</summary>
    internal class DeviceUserManagementObject
    {
        private readonly Dictionary<string, KeyValuePair<DevicePermissions, DevicePermissions>> _permissions = new Dictionary<string, KeyValuePair<DevicePermissions, DevicePermissions>>();

        internal DeviceUserManagementObject(string stPath)
        {
            Path = stPath;
        }

        internal string Path { get; }

        /// <summary>False when the object has no entry for the group (the group's flags decide).</summary>
        internal bool GetPermissions(string stGroup, out DevicePermissions granted, out DevicePermissions denied)
        {
            KeyValuePair<DevicePermissions, DevicePermissions> entry;
            bool bFound = _permissions.TryGetValue(stGroup, out entry);
            granted = entry.Key;
            denied = entry.Value;
            return bFound;
        }

        internal void SetPermissions(string stGroup, DevicePermissions granted, DevicePermissions denied)
        {
            _permissions[stGroup] = new KeyValuePair<DevicePermissions, DevicePermissions>(granted, denied);
        }
    }
}
