// Stand-in for the IDE platform: finds an object of the primary project by its path of names
// ("Device/Application/PLC_PRG", case-insensitive), or by its name alone when that is unique; and
// gives an object's path.
using System;
using System.Linq;

namespace PELTELOR.ElreVia.Core.Objects
{
    public static class ObjectPaths
    {
        public static Guid Find(string stPath)
        {
            IProject project = SystemInstances.Engine.Projects.PrimaryProject;
            if (project == null)
                throw new InvalidOperationException("There is no project: create one first (project new NAME).");
            IObjectManager om = SystemInstances.ObjectMgr;
            IMetaObjectStub[] all = om.GetAllObjects(project.Handle).Select(g => om.GetMetaObjectStub(project.Handle, g)).ToArray();
            string[] names = stPath.Split('/');
            Guid parent = Guid.Empty;
            if (names.Length == 1)
            {
                IMetaObjectStub[] found = all.Where(s => string.Equals(s.Name, stPath, StringComparison.OrdinalIgnoreCase)).ToArray();
                if (found.Length == 1)
                    return found[0].ObjectGuid;
            }
            foreach (string stName in names)
            {
                IMetaObjectStub stub = all.FirstOrDefault(s => s.ParentObjectGuid == parent && string.Equals(s.Name, stName, StringComparison.OrdinalIgnoreCase));
                if (stub == null)
                    throw new ArgumentException("The project has no object '" + stPath + "'.");
                parent = stub.ObjectGuid;
            }
            return parent;
        }

        /// <summary>The object's path of names from the top of the primary project, as Find takes it.</summary>
        public static string PathOf(Guid objectGuid)
        {
            int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
            for (Guid guid = objectGuid; guid != Guid.Empty; guid = SystemInstances.ObjectMgr.GetMetaObjectStub(nProject, guid).ParentObjectGuid)
                names.Insert(0, SystemInstances.ObjectMgr.GetMetaObjectStub(nProject, guid).Name);
            return string.Join("/", names);
        }
    }
}
