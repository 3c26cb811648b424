// Stand-in for the IDE platform: the object factories of the loaded plug-ins, and adding the object
// that one of them creates to the primary project.
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Objects
{
    public static class ObjectFactories
    {
        public static IList<IObjectFactory> All
        {
            get
            {
                ComponentManager cm = ComponentManager.Singleton;
                return cm.GetTypeGuids(typeof(IObjectFactory)).Select(g => cm.CreateInstance<IObjectFactory>(g)).OrderBy(f => f.Name).ToList();
            }
        }

        /// <summary>
        /// Creates an object with the factory (from batch arguments, or as the user asks when they are
        /// null) and adds it below the parent of the primary project, named after the factory's base
        /// name, made unique among its siblings. Returns null when the user cancelled.
        /// </summary>
        public static IMetaObject Add(IObjectFactory factory, Guid parentGuid, string[] batchArguments)
        {
            IProject project = SystemInstances.Engine.Projects.PrimaryProject;
            if (project == null)
                throw new InvalidOperationException("There is no project: create one first (project new NAME).");
            IObjectManager om = SystemInstances.ObjectMgr;
            IObject parent = parentGuid == Guid.Empty ? null : om.GetObjectToRead(project.Handle, parentGuid).Object;
            if (!factory.AcceptsParentObject(parent))
                throw new InvalidOperationException("A " + factory.Name + " cannot be placed there.");
            IObject obj = batchArguments == null ? factory.Create() : factory.Create(batchArguments);
            if (obj == null)
                return null;
            HashSet<string> names = new HashSet<string>(om.GetAllObjects(project.Handle).Select(g => om.GetMetaObjectStub(project.Handle, g))
                .Where(s => s.ParentObjectGuid == parentGuid).Select(s => s.Name), StringComparer.OrdinalIgnoreCase);
            string stName = factory.ObjectBaseName;
            for (int i = 1; names.Contains(stName); i++)
                stName = factory.ObjectBaseName + "_" + i;
            Guid guid = om.AddObject(project.Handle, parentGuid, Guid.NewGuid(), obj, stName, -1);
            factory.ObjectCreated(project.Handle, guid);
            return om.GetObjectToRead(project.Handle, guid);
        }
    }
}
