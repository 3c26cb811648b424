using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The visualisations that the generators made for module instances, for the visualisation generator after them.</summary>
    public static class VisuExtender
    {
        private static readonly Dictionary<Guid, Tuple<int, Guid>> s_visus = new Dictionary<Guid, Tuple<int, Guid>>();

        public static void ClearVisus()
        {
            s_visus.Clear();
        }

        public static void AddVisu(Guid gdInstance, int nProj, Guid gdVisu)
        {
            s_visus[gdInstance] = Tuple.Create(nProj, gdVisu);
        }

        /// <summary>The project and visualisation made for the module instance, or null.</summary>
        public static Tuple<int, Guid> GetVisu(Guid gdInstance)
        {
            Tuple<int, Guid> visu;
            return s_visus.TryGetValue(gdInstance, out visu) ? visu : null;
        }
    }
}
