using System;

namespace PELTELOR.ElreVia.VarDeclObject
{
    /// <summary>The modifiers of a declaration's section.</summary>
    [Flags]
    public enum VarDeclarationFlags
    {
        None = 0,
        Constant = 1,
        Retain = 2,
        Persistent = 4,
    }
}
