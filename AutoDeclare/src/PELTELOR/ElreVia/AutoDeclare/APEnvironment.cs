/*
 * Gives auto declare short access to the platform's object manager, engine and language model
 * manager, read from SystemInstances on each use.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.TargetSettings;

namespace PELTELOR.ElreVia.AutoDeclare
{
    /// <summary>The platform services that auto declare uses.</summary>
    internal static class APEnvironment
    {
        internal static IObjectManager ObjectMgr => SystemInstances.ObjectMgr;

        internal static IEngine Engine => SystemInstances.Engine;

        internal static ILanguageModelManager LanguageModelMgr => SystemInstances.LanguageModelMgr;

        /// <summary>
        /// Looked up by full type name on each read. The cast throws if the instance returned does
        /// not implement the interface.
        /// </summary>
        internal static ITargetSettingsProvider TargetSettingsProvider => (ITargetSettingsProvider)Core.Components.ComponentManager.Singleton.GetSystemInstance("PELTELOR.ElreVia.Core.TargetSettings.ITargetSettingsProvider");
    }
}
