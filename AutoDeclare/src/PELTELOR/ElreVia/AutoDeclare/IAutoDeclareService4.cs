using System;

namespace PELTELOR.ElreVia.AutoDeclare
{
    /// <summary>An auto declare service that declares a name of the given type and tells what it declared; null when cancelled.</summary>
    public interface IAutoDeclareService4 : IAutoDeclareService2
    {
        IAutoDeclare[] Invoke2(int nProjectHandle, Guid objectGuid, string stName, bool bSilent, string stType, string stProposedName);
    }
}
