using System;
using PELTELOR.ElreVia.Composer;
using PELTELOR.ElreVia.Core.Objects;

namespace ApplicationComposerDeviceDiagnosis
{
    /// <summary>The generators' helpers over the composer's own services.</summary>
    public static class CH
    {
        /// <summary>The compile information that buffers the declarations it finds.</summary>
        public static readonly Guid GUID_COMPILEINFOBUFFERD = new Guid("{3D9F27B5-6A41-4E8C-B2F0-95C7D1E4A368}");

        public static ModuleHelpers MH { get; } = new ModuleHelpers();

        /// <summary>Marks the object as made by the composer (so a later generation may replace it).</summary>
        public static T AddAutoGenProperty<T>(T obj) where T : IObject
        {
            if (obj != null && obj.MetaObject != null)
                GeneratedObjects.Add(obj.MetaObject.ObjectGuid);
            return obj;
        }

        /// <summary>The objects that the composer generated.</summary>
        public static System.Collections.Generic.HashSet<Guid> GeneratedObjects { get; } = new System.Collections.Generic.HashSet<Guid>();
    }
}
