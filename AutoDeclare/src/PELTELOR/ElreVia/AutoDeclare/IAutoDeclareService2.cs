using System;

namespace PELTELOR.ElreVia.AutoDeclare
{
    /// <summary>An auto declare service that declares the undeclared names of statements of an object.</summary>
    public interface IAutoDeclareService2 : IAutoDeclareService
    {
        void Invoke(int nProjectHandle, Guid objectGuid, string stStatements, bool bSilent, string stType, string stName);
    }
}
