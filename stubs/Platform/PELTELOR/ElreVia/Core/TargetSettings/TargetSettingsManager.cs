// Stand-in for the IDE platform: the target settings manager: keeps the target settings that the device descriptions give, by device identification.
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Device;
namespace PELTELOR.ElreVia.Core.TargetSettings
{
    public class TargetSettingsManager : ITargetSettingsManager, ITargetSettingsRepository
    {
        public static readonly TargetSettingsManager Singleton = new TargetSettingsManager();

        private readonly Dictionary<string, DeviceTargetSettings> _settings = new Dictionary<string, DeviceTargetSettings>();

        public ITargetSettingsRepository Settings => this;

        private static string Key(IDeviceIdentification devIdent) => devIdent.Type + "/" + devIdent.Id + "/" + devIdent.Version;

        /// <summary>Keeps the target settings that a device's description gives.</summary>
        public void Register(IDeviceIdentification devIdent, DeviceTargetSettings settings)
        {
            _settings[Key(devIdent)] = settings;
        }

        public ITargetSettings GetTargetSettingsById(IDeviceIdentification devIdent)
        {
            DeviceTargetSettings settings;
            return devIdent != null && _settings.TryGetValue(Key(devIdent), out settings) ? settings : null;
        }
    }
}
