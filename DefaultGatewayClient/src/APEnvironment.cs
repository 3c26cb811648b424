using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.DefaultGatewayClient
{
    /// <summary>
    /// What the gateway client takes from the platform: the values by which an OEM customises the
    /// online behaviour (null while no engine runs).
    /// </summary>
    internal static class APEnvironment
    {
        public static EnvironmentForCustomization EnvironmentForCustomizationOrNull
        {
            get
            {
                IEngine3 engine = SystemInstances.Engine as IEngine3;
                return engine?.OEMCustomization == null ? null : new EnvironmentForCustomization(engine.OEMCustomization);
            }
        }
    }

    /// <summary>The OEM customisation's string values by section and key.</summary>
    internal class EnvironmentForCustomization
    {
        private readonly IOEMCustomization _customization;

        public EnvironmentForCustomization(IOEMCustomization customization)
        {
            _customization = customization;
        }

        public bool TryGetValue(string stSection, string stKey, out string stValue)
        {
            stValue = _customization.HasValue(stSection, stKey) ? _customization.GetStringValue(stSection, stKey) : null;
            return stValue != null;
        }
    }
}
