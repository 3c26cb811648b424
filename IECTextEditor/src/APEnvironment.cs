/*
 * Gives the IEC text editor's classes one place to reach the platform services; each property
 * reads SystemInstances anew on every access, so nothing is cached here.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.IECTextEditor
{
    /// <summary>The platform services that the IEC text editor uses.</summary>
    internal static class APEnvironment
    {
        internal static IObjectManager ObjectMgr => SystemInstances.ObjectMgr;

        internal static IEngine Engine => SystemInstances.Engine;

        internal static ILanguageModelManager LanguageModelMgr => SystemInstances.LanguageModelMgr;

        internal static IMessageStorage MessageStorage => SystemInstances.MessageStorage;

        internal static IOptionStorage OptionStorage => SystemInstances.OptionStorage;

        /// <summary>
        /// A new LineScanner is made on each call, so callers never share scanner state.
        /// </summary>
        internal static ILineScanner CreateLineScanner() => new LineScanner();
    }
}
