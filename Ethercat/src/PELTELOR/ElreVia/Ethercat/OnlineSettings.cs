using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>
    /// Classes that a device's description puts in place of the standard ones for its online
    /// services: the target setting (SECTION.NAME) holds the [TypeGuid] of the class.
    /// </summary>
    internal static class OnlineSettings
    {
        /// <summary>The class that sends the services to the EtherCAT slaves (an IETCServices).</summary>
        public const string ETC_SERVICE = "online.etc-service";

        /// <summary>An instance of the class that the device's setting names; null where it names none.</summary>
        public static object CreateCustomClassInstance(string stSetting, IDeviceObject device)
        {
            string stTypeGuid = device == null ? null : SystemInstances.TargetSettingsMgr.Settings.GetTargetSettingsById(device.DeviceIdentification)?.GetStringValue(stSetting, null);
            if (string.IsNullOrEmpty(stTypeGuid))
                return null;
            try
            {
                return ComponentManager.Singleton.CreateInstance(new Guid(stTypeGuid));
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException)
            {
                throw new OnlineSettingsException(device, "The setting " + stSetting + " names no class: " + stTypeGuid);
            }
        }
    }

    /// <summary>A device's description names a class for an online service that cannot be made.</summary>
    internal class OnlineSettingsException : Exception
    {
        public readonly IDeviceObject m_dev;

        public OnlineSettingsException(IDeviceObject device, string stMessage) : base(stMessage)
        {
            m_dev = device;
        }
    }
}
