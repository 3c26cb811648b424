using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.ImplementationObject;

namespace PELTELOR.ElreVia.STObject
{
    /// <summary>Makes empty bodies in Structured Text, for POUs that a plug-in creates.</summary>
    [TypeGuid("{5E0C2B7A-94D1-4F3E-B826-7A1D0C9E3F52}")]
    public class STImplementationObjectFactory : IImplementationObjectFactory
    {
        public string Name => "Structured Text (ST)";

        public IImplementationObject Create() => new STImplementationObject();
    }
}
