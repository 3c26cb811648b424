// Stand-in for the IDE platform: keeps the target settings that the device descriptions give (the
// device repository registers them), by type, id and version.
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.Core.TargetSettings
{
    [TypeGuid("{C61D8E37-4B92-4F05-A7E3-28D9B5F16C04}")]
    [SystemInterface("PELTELOR.ElreVia.Core.TargetSettings.ITargetSettingsManager")]
    public class TargetSettingsManager : ITargetSettingsManager, ITargetSettingsCollection
    {
        private readonly Dictionary<string, ITargetSettings> _settings = new Dictionary<string, ITargetSettings>(System.StringComparer.OrdinalIgnoreCase);

        private static string Key(IDeviceIdentification id) => id.Type + "/" + id.Id + "/" + id.Version;

        public ITargetSettingsCollection Settings => this;

        public void Register(IDeviceIdentification id, ITargetSettings settings)
        {
            _settings[Key(id)] = settings;
        }

        public ITargetSettings GetTargetSettingsById(IDeviceIdentification id)
        {
            ITargetSettings settings;
            return id != null && _settings.TryGetValue(Key(id), out settings) ? settings : null;
        }
    }
}
