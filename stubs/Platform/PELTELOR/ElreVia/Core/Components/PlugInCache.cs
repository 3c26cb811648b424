// Stand-in for the IDE platform: the plug-ins found beside the launcher, by name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.Core.Components
{
    public class PlugInCache
    {
        private readonly Dictionary<PlugInName, PlugInInformation> _plugIns = new Dictionary<PlugInName, PlugInInformation>();

        internal void Add(PlugInInformation info)
        {
            _plugIns[info.Name] = info;
        }

        public PlugInInformation GetPlugInInformation(PlugInName name)
        {
            PlugInInformation info;
            if (name == null || !_plugIns.TryGetValue(name, out info))
                throw new ArgumentException("Unknown plug-in: " + name);
            return info;
        }

        /// <summary>The type GUIDs of the loaded classes that implement the interface (or derive from the
        /// class) of the full name.</summary>
        public Guid[] GetTypesFast(string stInterfaceName, VersionConstraint versionConstraint)
        {
            return ComponentManager.Singleton.GetTypeGuids(stInterfaceName).ToArray();
        }

        public Guid[] GetTypesFast(string stInterfaceName)
        {
            return GetTypesFast(stInterfaceName, null);
        }

        /// <summary>The type GUIDs of the loaded classes that implement the interface of the full name.</summary>
        public System.Collections.Generic.IEnumerable<Guid> GetTypes(string stInterfaceName)
        {
            return ComponentManager.Singleton.GetTypeGuids(stInterfaceName);
        }

        public Guid[] GetTypes(string stInterfaceName, VersionConstraint versionConstraint)
        {
            return System.Linq.Enumerable.ToArray(ComponentManager.Singleton.GetTypeGuids(stInterfaceName));
        }

        public bool Contains(PlugInName name)
        {
            return name != null && _plugIns.ContainsKey(name);
        }
    }
}
