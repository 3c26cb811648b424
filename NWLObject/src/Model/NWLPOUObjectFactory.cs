using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.POUObject;

namespace PELTELOR.ElreVia.NWLObject
{
    /// <summary>
    /// "Add object" for POUs in the ladder diagram: a POU (as the POU factory makes it from the same
    /// arguments) whose implementation is an implementation object of networks, shown as LD.
    /// </summary>
    [TypeGuid("{6C2F0B8E-4D1A-4F7B-9E35-2A8C1D7E5B46}")]
    public class NWLPOUObjectFactory : IObjectFactory
    {
        private readonly POUObjectFactory _pouFactory = new POUObjectFactory();

        public string Name => "LD";

        public string Description => "A program, function block or function in the Ladder Diagram (networks of contacts, coils and boxes).";

        public string ObjectBaseName => _pouFactory.ObjectBaseName;

        public Type ObjectType => typeof(POUObject.POUObject);

        public bool AcceptsParentObject(IObject parentObject) => _pouFactory.AcceptsParentObject(parentObject);

        public IObject Create() => WithNetworks(_pouFactory.Create());

        public IObject Create(string[] stBatchArguments) => WithNetworks(_pouFactory.Create(stBatchArguments));

        private static IObject WithNetworks(IObject obj)
        {
            IPOUObject pou = (IPOUObject)obj;
            pou.Implementation = new NWLImplementationObject { DefaultViewMode = "Ld", OwnerObject = pou };
            return pou;
        }

        public void ObjectCreated(int nProjectHandle, Guid guidObject) => _pouFactory.ObjectCreated(nProjectHandle, guidObject);
    }
}
