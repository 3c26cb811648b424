/*
 * Finds the application that holds a module instance by walking up its parents until it reaches an
 * application object.
 */
using System;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Composer;

namespace ApplicationComposerDeviceDiagnosis
{
    /// <summary>Helpers over module instances.</summary>
    public class ModuleHelpers
    {
        /// <summary>The application that holds the module instance (Guid.Empty if none).</summary>
        public Guid GetToplevelHome(IModuleInstanceObject mio)
        {
            // A null instance, or one not yet in a project, has no home.
            if (mio == null || mio.MetaObject == null)
                return Guid.Empty;
            int nProj = mio.MetaObject.ProjectHandle;
            // Reads each ancestor and then steps to that ancestor's parent guid. The walk ends at
            // the root, whose parent is Guid.Empty, so an instance outside any application gives
            // Guid.Empty.
            for (Guid gd = mio.MetaObject.ParentObjectGuid; gd != Guid.Empty; gd = GH.OM.GetMetaObjectStub(nProj, gd).ParentObjectGuid)
                if (GH.OM.GetObjectToRead(nProj, gd).Object is IApplicationObject)
                    return gd;
            return Guid.Empty;
        }
    }
}
