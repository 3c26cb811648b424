// Stand-in for the IDE platform: the relocations of compiled code, each an offset in the code
// that holds an address of a data area.
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
    public class RelocationList : IRiscRelocationList
    {
        public List<KeyValuePair<int, int>> Relocations { get; } = new List<KeyValuePair<int, int>>();

        public void AddRelocation(int iArea, int nOffset)
        {
            Relocations.Add(new KeyValuePair<int, int>(iArea, nOffset));
        }
    }
}
