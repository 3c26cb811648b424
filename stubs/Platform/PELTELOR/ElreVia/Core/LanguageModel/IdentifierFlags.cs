// Stand-in for the IDE platform: what an identifier names.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    [Flags]
    public enum IdentifierFlags
    {
        None = 0,
        IsVariable = 1,
        IsSignature = 2
    }
}
