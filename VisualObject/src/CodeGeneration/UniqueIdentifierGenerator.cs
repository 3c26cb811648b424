using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>
    /// Gives generated variables names that no other variable of the same block (signature) has:
    /// the base name, or the base name with the first free number appended.
    /// </summary>
    public class UniqueIdentifierGenerator
    {
        private readonly Dictionary<string, HashSet<string>> _used = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);

        public string GetUniqueVariableName(string stSignature, string stBase)
        {
            HashSet<string> used;
            if (!_used.TryGetValue(stSignature, out used))
                _used[stSignature] = used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            string stName = stBase;
            for (int i = 1; !used.Add(stName); i++)
                stName = stBase + "_" + i;
            return stName;
        }
    }
}
