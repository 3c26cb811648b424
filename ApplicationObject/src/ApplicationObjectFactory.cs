using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.ApplicationObject
{
    /// <summary>"Add object" for applications.</summary>
    [TypeGuid("{0E1B7C52-38D4-4A9F-B6E3-5C2D8F9A1B07}")]
    public class ApplicationObjectFactory : IObjectFactory
    {
        public string Name => "Application";

        public string Description => "An application: the POUs and variable lists below it are compiled together.";

        public string ObjectBaseName => "Application";

        public Type ObjectType => typeof(ApplicationObject);

        public bool AcceptsParentObject(IObject parentObject) => true;

        public IObject Create() => new ApplicationObject();

        public IObject Create(string[] stBatchArguments)
        {
            if (stBatchArguments.Length != 0)
                throw new ArgumentException("An application takes no arguments.");
            return new ApplicationObject();
        }

        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
        }
    }
}
