// Stand-in for the IDE platform: the plug-ins found beside the launcher, by name.
using System;
using System.Collections.Generic;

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

        public bool Contains(PlugInName name)
        {
            return name != null && _plugIns.ContainsKey(name);
        }
    }
}
