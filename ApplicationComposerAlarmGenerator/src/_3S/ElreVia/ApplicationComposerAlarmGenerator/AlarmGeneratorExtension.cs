/*
 * Plugs alarm generation into the composer. Most extension hooks answer with empty collections or
 * do nothing. The active ones hand out a generator factory, an alarm declaration spec, the prefix
 * "alg" and the name of the environment extender function block. The composer helper passed in is
 * kept in the static ACH.Helpers. Indices reported for declared extender blocks are kept per
 * application GUID in a static dictionary, so both are shared by every instance of this class.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Composer;
using ApplicationComposerAlarmGenerator;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core;
using Alarms = PELTELOR.ElreVia.AlarmConfigurationObjects;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.ApplicationComposerAlarmGenerator
{
    [TypeGuid("{8CFAC37C-5B49-40B4-8CCB-8660E7800F39}")]
    class AlarmGeneratorExtension : IComposerExtension4
    {
        #region IComposerExtension Members
        /// <summary>
        /// Returns a fresh empty list on each call, so no script extenders are added for module
        /// instances; GetScriptModuleExtender below does the same for modules.
        /// </summary>
        public IEnumerable<object> GetScriptObjectExtender(IModuleInstanceObject mio)
        {
            return new List<object>();
        }

        public IEnumerable<object> GetScriptModuleExtender(IModule md)
        {
            return new List<object>();
        }

        /// <summary>
        /// Stores the helper in a static field, so a later call replaces it for every reader of
        /// ACH.Helpers.
        /// </summary>
        public void SetComposerHelperClass(IComposerHelper helperClass)
        {
            ACH.Helpers = helperClass;
        }
        #endregion

        #region IComposerDeclExtension Members
        public IEnumerable<IInsertDeclSpec> InsertDeclSpecs
        {
            get
            {
                return new List<IInsertDeclSpec>();
            }
        }
        #endregion

        /// <summary>
        /// Left empty, so no default instance data is written into defSec for any module instance.
        /// </summary>
        public void SetDefaultModuleInstanceData(ISec defSec, IModuleInstanceObject mio)
        {
        }

        public string ExtensionPrefix { get { return PREFIX; } }
        public static readonly string PREFIX = "alg";

        public IModuleInstanceSubeditorFactory[] SubeditorFactories
        {
            get { return new IModuleInstanceSubeditorFactory[0]; }
        }

        public IModuleInstanceDataFactory[] InstanceDataFactories
        {
            get { return new IModuleInstanceDataFactory[0]; }
        }

        /// <summary>
        /// Builds a new factory on every read, so callers never share one GeneratorFactory instance
        /// through this property.
        /// </summary>
        public IGeneratorFactory[] GeneratorFactories
        {
            get
            {
                return new IGeneratorFactory[] {  new GeneratorFactory() };
            }
        }

        #region ModuleClass IDeclSpec
        public IDeclSpec DeclSpec
        {
            get { return new AlarmDeclSpec(); }
        }

        #endregion

        /// <summary>
        /// Wraps a SetAlarmFromDeclProvider and copies the result into a new list on each read, so
        /// a caller can change its list without affecting other callers.
        /// </summary>
        public static IEnumerable<ISetAlarmProvider> SetAlarmProviders
        {
            get
            {
                return new List<ISetAlarmProvider>(
                  (IEnumerable<ISetAlarmProvider>)Fun.Tuple<SetAlarmFromDeclProvider>(
                    new SetAlarmFromDeclProvider()));
            }
        }

        public string GetEnvironmentExtenderFB()
        {
            return AlarmGeneratorExtension.STR_ACALARMFB;
        }

        public static readonly string STR_ACALARMFB = "AC_Alarming.ACAlarmExtender";

        /// <summary>
        /// Static, so the map outlives any single extension instance and is shared by everything
        /// that reads EnvironmentExtenderIndices.
        /// </summary>
        private static IDictionary<Guid, int> s_EnvExtIndices = new Dictionary<Guid, int>();
        public static IDictionary<Guid, int> EnvironmentExtenderIndices
        {
            get { return AlarmGeneratorExtension.s_EnvExtIndices; }
        }

        /// <summary>
        /// Records the extender block index for an application; because the indexer assigns, a
        /// repeated GUID overwrites the earlier index instead of throwing.
        /// </summary>
        public void OnEvironmentExtenderFBDeclared(Guid gdApp, int index)
        {
            AlarmGeneratorExtension.s_EnvExtIndices[gdApp] = index;
        }
    }
}
