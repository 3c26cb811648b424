using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    /// <summary>
    /// The platform's services as this plug-in reaches them.
    /// </summary>
    internal static class APEnvironment
    {
        public static IEngine Engine => SystemInstances.Engine;

        public static IMessageService MessageService => SystemInstances.MessageService;

        public static IMessageStorage MessageStorage => SystemInstances.MessageStorage;

        public static Core.Objects.IObjectManager ObjectMgr => SystemInstances.ObjectMgr;

        public static IDeviceManager DeviceMgr =>
            (IDeviceManager)ComponentManager.Singleton.GetSystemInstance("PELTELOR.ElreVia.DeviceObject.IDeviceManager");

        public static IDeviceRepository DeviceRepository =>
            (IDeviceRepository)ComponentManager.Singleton.GetSystemInstance("PELTELOR.ElreVia.DeviceObject.IDeviceRepository");

        public static System.Collections.Generic.IEnumerable<Core.Views.IHiddenObjectAdorner> HiddenObjectAdorners =>
            System.Linq.Enumerable.OfType<Core.Views.IHiddenObjectAdorner>(ComponentManager.Singleton.SystemInstanceObjects);

        public static System.Windows.Forms.Form FrameForm => SystemInstances.FrameForm;

        /// <summary>The system instance that keeps the buffers of the EtherNet/IP devices (scanners, remote adapters).</summary>
        public static EtherNetIP.ENIPScannerNotification ENIPAdapterNotification =>
            (EtherNetIP.ENIPScannerNotification)ComponentManager.Singleton.GetSystemInstance(typeof(EtherNetIP.IENIPScannerNotification).FullName);

        /// <summary>
        /// The platform's command that replaces a device of a project by another description
        /// (arguments: project handle, type, id, version, object guid); null where the platform has
        /// none: the stand-in has none (its "device update" takes an object path).
        /// </summary>
        public static Core.Commands.IStandardCommand TryCreateReplaceDeviceCmd() => null;

        public static ILanguageModelManager LanguageModelMgr =>
            (ILanguageModelManager)ComponentManager.Singleton.GetSystemInstance("PELTELOR.ElreVia.Core.LanguageModel.ILanguageModelManager");
    }
}
