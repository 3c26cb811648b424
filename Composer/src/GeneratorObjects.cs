using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>What the generators do with the projects' objects and the components (their GH helpers call it).</summary>
    public static class GeneratorObjects
    {
        private static IObjectManager OM => SystemInstances.ObjectMgr;

        /// <summary>The object to read (the default when there is none of the type).</summary>
        public static T Resolve<T>(int nProj, Guid gd)
        {
            if (gd == Guid.Empty || !OM.ExistsObject(nProj, gd))
                return default(T);
            object obj = OM.GetObjectToRead(nProj, gd).Object;
            return obj is T ? (T)obj : default(T);
        }

        /// <summary>The object to modify (store it with Commit).</summary>
        public static T ResolveW<T>(int nProj, Guid gd)
        {
            if (gd == Guid.Empty || !OM.ExistsObject(nProj, gd))
                return default(T);
            object obj = OM.GetObjectToModify(nProj, gd).Object;
            return obj is T ? (T)obj : default(T);
        }

        public static void Commit(IObject obj)
        {
            if (obj != null && obj.MetaObject != null)
                OM.SetObject(obj.MetaObject, true, null);
        }

        /// <summary>An instance of the class of the type Guid (the default when none is loaded).</summary>
        public static T CreateInstance<T>(Guid typeGuid)
        {
            object obj = ComponentManager.Singleton.GetType(typeGuid) == null ? null : ComponentManager.Singleton.CreateInstance(typeGuid);
            return obj is T ? (T)obj : default(T);
        }

        /// <summary>The name, or the name with the first free number "_N", among the objects below the parent.</summary>
        public static string MakeNameUnique(int nProj, Guid gdParent, string stName)
        {
            IEnumerable<Guid> siblings = gdParent == Guid.Empty
                ? OM.GetAllObjects(nProj).Where(gd => OM.GetMetaObjectStub(nProj, gd).ParentObjectGuid == Guid.Empty)
                : OM.GetMetaObjectStub(nProj, gdParent).SubObjectGuids;
            return FirstFreeName(stName, siblings.Select(gd => OM.GetMetaObjectStub(nProj, gd).Name));
        }

        /// <summary>The name, or the name with the first free number "_N", among the names (case ignored).</summary>
        public static string FirstFreeName(string stName, IEnumerable<string> names)
        {
            HashSet<string> taken = new HashSet<string>(names, StringComparer.OrdinalIgnoreCase);
            string stUnique = stName;
            for (int i = 1; taken.Contains(stUnique); i++)
                stUnique = stName + "_" + i;
            return stUnique;
        }
    }
}
