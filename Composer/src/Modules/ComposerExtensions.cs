using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The composer's extensions of the loaded plug-ins, each made once and handed the composer's helpers.</summary>
    public static class ComposerExtensions
    {
        private static List<IComposerExtension4> s_all;

        public static IList<IComposerExtension4> All
        {
            get
            {
                if (s_all == null)
                {
                    s_all = ComponentManager.Singleton.GetTypeGuids(typeof(IComposerExtension4)).Select(gd => (IComposerExtension4)ComponentManager.Singleton.CreateInstance(gd)).ToList();
                    foreach (IComposerExtension4 ext in s_all)
                        ext.SetComposerHelperClass(ComposerHelper.Instance);
                }
                return s_all;
            }
        }

        /// <summary>
        /// Declares the extenders in the environment of each application that holds module instances: the i-th
        /// extension with a function block stands at AC_Environment.exts[i]; each extension is told its index.
        /// </summary>
        public static void DeclareEnvironmentExtenders(int nProj, IEnumerable<IModuleInstance> toplevel)
        {
            foreach (Guid gdApp in toplevel.OfType<IModuleInstanceObject>().Select(mio => ComposerHelper.Instance.GetToplevelHome(mio)).Distinct())
            {
                int nIndex = 0;
                foreach (IComposerExtension4 ext in All.Where(e => e.GetEnvironmentExtenderFB() != null))
                    ext.OnEvironmentExtenderFBDeclared(gdApp, nIndex++);
            }
        }
    }
}
