// Stand-in for the IDE platform: asks each loaded OEM customisation provider in turn; the first that
// has the key answers. Without one, no key has a value.
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Framework;

namespace PELTELOR.ElreVia.Core
{
    public class OEMCustomization : IOEMCustomization
    {
        private List<IOEMCustomizationProvider> _providers;

        private IEnumerable<IOEMCustomizationProvider> Providers
        {
            get
            {
                if (_providers == null)
                {
                    ComponentManager cm = ComponentManager.Singleton;
                    _providers = cm.GetTypeGuids(typeof(IOEMCustomizationProvider)).Select(g => cm.CreateInstance<IOEMCustomizationProvider>(g)).ToList();
                }
                return _providers;
            }
        }

        public bool HasValue(string stSection, string stKey) => Providers.Any(p => p.HasValue(stSection, stKey));

        public object GetValue(string stSection, string stKey)
        {
            IOEMCustomizationProvider provider = Providers.FirstOrDefault(p => p.HasValue(stSection, stKey));
            return provider?.GetValue(stSection, stKey);
        }

        public bool GetBoolValue(string stSection, string stKey) => GetValue(stSection, stKey) is bool b && b;

        public string GetStringValue(string stSection, string stKey) => GetValue(stSection, stKey) as string;

        public int GetIntValue(string stSection, string stKey) => GetValue(stSection, stKey) is int n ? n : 0;

        /// <summary>The OEM's value [Product] PathComponent, else "ElreVia".</summary>
        public string ProductPathComponent => GetStringValue("Product", "PathComponent") ?? "ElreVia";
    }
}
