// Stand-in for the IDE platform: how a cross reference uses its variable.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    [Flags]
    public enum AccessFlag
    {
        None = 0,
        Read = 1,
        Write = 2,
        Declaration = 4,
        Call = 8,
    }
}
