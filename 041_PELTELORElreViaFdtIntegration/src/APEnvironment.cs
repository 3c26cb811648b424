namespace PELTELOR.ElreVia.FdtIntegration
{
    using System;
    using System.Windows.Forms;
    using PELTELOR.ElreVia.Core;
    using PELTELOR.ElreVia.Core.Components;
    using PELTELOR.ElreVia.Core.LanguageModel;
    using PELTELOR.ElreVia.Core.Messages;
    using PELTELOR.ElreVia.Core.Objects;
    using PELTELOR.ElreVia.Core.Options;
    using PELTELOR.ElreVia.DeviceObject;

    /// <summary>
    /// What the FDT integration takes from the platform.
    /// </summary>
    internal static class APEnvironment
    {
        public static IEngine Engine => SystemInstances.Engine;

        public static Form FrameForm => SystemInstances.FrameForm;

        public static IMessageService MessageService => SystemInstances.MessageService;

        public static IMessageStorage MessageStorage => SystemInstances.MessageStorage;

        public static IObjectManager ObjectMgr => SystemInstances.ObjectMgr;

        public static IOptionStorage OptionStorage => SystemInstances.OptionStorage;

        public static ILanguageModelManager LanguageModelMgr => SystemInstances.LanguageModelMgr;

        public static IDeviceRepository DeviceRepository => (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);

        /// <summary>The OEM's FDT frame manager; null where none is installed.</summary>
        public static object FdtOemFrameMgrOrNull => FdtHelper.GetFdtOemFrameManager();
    }
}
