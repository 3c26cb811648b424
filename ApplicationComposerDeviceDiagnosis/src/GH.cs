using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Composer;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace ApplicationComposerDeviceDiagnosis
{
    /// <summary>The generators' helpers over the projects' objects and the components.</summary>
    public static class GH
    {
        /// <summary>The editor of a module instance's top-level settings (log positions point into it).</summary>
        public static readonly Guid GUID_TOPLEVELEDITOR = new Guid("{E4B7A2D6-1F38-4C95-B0A7-3D62E8F19C54}");

        /// <summary>The module of the device diagnosis.</summary>
        public const string MODULE_DEVICEDIAGNOSIS = "AC_DD.DeviceDiagnosis";

        public static IObjectManager OM => SystemInstances.ObjectMgr;

        public static int PrimaryProjectHandle => SystemInstances.Engine.Projects.PrimaryProject?.Handle ?? -1;

        public static bool StrEqIC(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        public static IEnumerable<IModuleInstance> FilterForDeviceDiagnosis(IEnumerable<IModuleInstance> instances)
        {
            return instances.Where(mi => StrEqIC(mi.ModuleName, MODULE_DEVICEDIAGNOSIS)).ToList();
        }

        /// <summary>The object to read (the default when there is none of the type).</summary>
        public static T Resolve<T>(int nProj, Guid gd) => GeneratorObjects.Resolve<T>(nProj, gd);

        /// <summary>The object to modify (store it with Commit).</summary>
        public static T ResolveW<T>(int nProj, Guid gd) => GeneratorObjects.ResolveW<T>(nProj, gd);

        public static void Commit(IObject obj) => GeneratorObjects.Commit(obj);

        public static void RemoveObject(int nProj, Guid gd)
        {
            OM.RemoveObject(nProj, gd);
        }

        /// <summary>The device at the top of the tree above the object (null if none).</summary>
        public static IObject FindToplevelDeviceOfObject(IObject obj)
        {
            if (obj == null || obj.MetaObject == null)
                return null;
            int nProj = obj.MetaObject.ProjectHandle;
            IObject top = null;
            for (Guid gd = obj.MetaObject.ObjectGuid; gd != Guid.Empty; gd = OM.GetMetaObjectStub(nProj, gd).ParentObjectGuid)
            {
                IObject o = OM.GetObjectToRead(nProj, gd).Object;
                if (o is IDeviceObject)
                    top = o;
            }
            return top;
        }

        /// <summary>The objects of the type directly below the object.</summary>
        public static IEnumerable<T> EnumChildrenOfType<T>(IObject obj)
        {
            int nProj = obj.MetaObject.ProjectHandle;
            foreach (Guid gd in OM.GetMetaObjectStub(nProj, obj.MetaObject.ObjectGuid).SubObjectGuids)
            {
                object child = OM.GetObjectToRead(nProj, gd).Object;
                if (child is T)
                    yield return (T)child;
            }
        }

        /// <summary>An instance of the class of the type Guid (the default when none is loaded).</summary>
        public static T CreateInstance<T>(Guid typeGuid) => GeneratorObjects.CreateInstance<T>(typeGuid);

        public static T GetSystemInstance<T>() where T : class
        {
            return ComponentManager.Singleton.GetSystemInstance(typeof(T).FullName) as T;
        }

        /// <summary>The name, or the name with the first free number "_N", among the objects below the parent.</summary>
        public static string MakeNameUnique(int nProj, Guid gdParent, string stName) => GeneratorObjects.MakeNameUnique(nProj, gdParent, stName);

        /// <summary>The name, or the name with the first free number "_N", among the names (case ignored).</summary>
        public static string FirstFreeName(string stName, IEnumerable<string> names) => GeneratorObjects.FirstFreeName(stName, names);
    }
}
