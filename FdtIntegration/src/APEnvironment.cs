/*
 * Gathers the platform services the FDT integration uses behind one static class. Each member
 * reads through to SystemInstances or ComponentManager on every access, so this class stores only
 * one GUID and caches no service.
 */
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
        /// <summary>
        /// Expression-bodied, so every read asks SystemInstances again instead of keeping a copy.
        /// </summary>
        public static IEngine Engine => SystemInstances.Engine;

        public static Form FrameForm => SystemInstances.FrameForm;

        public static IMessageService MessageService => SystemInstances.MessageService;

        public static IMessageStorage MessageStorage => SystemInstances.MessageStorage;

        public static IObjectManager ObjectMgr => SystemInstances.ObjectMgr;

        public static IOptionStorage OptionStorage => SystemInstances.OptionStorage;

        public static ILanguageModelManager LanguageModelMgr => SystemInstances.LanguageModelMgr;

        /// <summary>
        /// Looked up on each read by the interface's full type name. A non-null instance of another
        /// type makes the cast throw.
        /// </summary>
        public static IDeviceRepository DeviceRepository => (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);

        /// <summary>A new device description builder (the platform's component).</summary>
        public static DeviceDescriptionBuilder.IBuilder2 CreateDeviceDescriptionBuilder() => (DeviceDescriptionBuilder.IBuilder2)ComponentManager.Singleton.CreateInstance(GUID_DEVICEDESCRIPTIONBUILDER);

        /// <summary>
        /// Component type id handed to CreateInstance. Each CreateDeviceDescriptionBuilder call
        /// therefore gets a new builder, not a shared one.
        /// </summary>
        private static readonly Guid GUID_DEVICEDESCRIPTIONBUILDER = new Guid("{7BAC9D1C-3D8C-4ce4-B614-108CF39EEEF3}");

        /// <summary>The OEM's FDT frame manager; null where none is installed.</summary>
        public static object FdtOemFrameMgrOrNull => FdtHelper.GetFdtOemFrameManager();
    }
}
