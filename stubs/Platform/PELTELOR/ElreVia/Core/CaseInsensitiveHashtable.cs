// Stand-in for the IDE platform: a hash table whose string keys are compared without case.
using System;

namespace PELTELOR.ElreVia.Core
{
    public class CaseInsensitiveHashtable : System.Collections.Hashtable
    {
        public CaseInsensitiveHashtable() : base(StringComparer.OrdinalIgnoreCase)
        {
        }
    }
}
