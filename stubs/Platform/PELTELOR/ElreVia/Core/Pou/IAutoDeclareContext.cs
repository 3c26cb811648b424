// Stand-in for the IDE platform: where an object that is no POU declares its unknown identifiers.
using System;

namespace PELTELOR.ElreVia.Core.Pou
{
    public interface IAutoDeclareContext
    {
        Guid ApplicationGuid { get; }

        string PouName { get; }

        string ActionName { get; }
    }
}
