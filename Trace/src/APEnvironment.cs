using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.Trace
{
    /// <summary>What the trace editor takes from the platform.</summary>
    internal static class APEnvironment
    {
        public static IEngine Engine => SystemInstances.Engine;

        public static IObjectManager ObjectMgr => SystemInstances.ObjectMgr;

        public static IOptionStorage OptionStorage => SystemInstances.OptionStorage;

        public static ILanguageModelManager LanguageModelMgr => SystemInstances.LanguageModelMgr;

        /// <summary>The trace manager of the controller (the stand-in; no controller runs here).</summary>
        public static IDeviceTraceManager6 TraceMgr => DeviceTraceManager.Singleton;

        public static IArchiveWriter CreateBinaryArchiveWriter() => new XmlArchiveWriter();

        public static IArchiveReader CreateBinaryArchiveReader() => new XmlArchiveReader();
    }
}
