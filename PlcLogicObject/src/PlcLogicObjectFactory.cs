using System;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.PlcLogicObject
{
    /// <summary>
    /// "Add object" for the "PLC logic" node. Whether it fits below a parent is the object's decision;
    /// once it is in the project the application of the device is added below it.
    /// </summary>
    public abstract class PlcLogicObjectFactory : IObjectFactory
    {
        public string Name => "Plc Logic";

        public string Description => "The PLC logic of a device, with its application.";

        public string ObjectBaseName => "Plc Logic";

        public abstract Type ObjectType { get; }

        public bool AcceptsParentObject(IObject parentObject)
        {
            return ((PlcLogicObject)Create()).AcceptsParentObject(parentObject);
        }

        public abstract IObject Create();

        public IObject Create(string[] stBatchArguments)
        {
            if (stBatchArguments.Length > 0)
                throw new ArgumentException("The PLC logic takes no arguments.");
            return Create();
        }

        public abstract void ObjectCreated(int nProjectHandle, Guid guidObject);

        public abstract string DefaultApplicationName { get; }

        /// <summary>The name of the device's application; the target settings here name none, so the default.</summary>
        protected string GetApplicationNameFromTargetSettings(IMetaObjectStub plcLogicObject)
        {
            return DefaultApplicationName;
        }
    }
}
