using System;

namespace PELTELOR.ElreVia.AutoDeclare
{
    /// <summary>Proposes a name for a new instance of a function block in an object.</summary>
    public interface IAutoNameService
    {
        string GetNameProposal(int nProjectHandle, Guid objectGuid, string stTypeName);
    }
}
