/*
 * Gathers the editor's access to platform services in one place. Each property looks its service
 * up again on every read, rather than keeping it in a field. The lookup goes through
 * SystemInstances, the ComponentManager registry or a singleton.
 */
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.TargetSettings;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>What the CANbus editor takes from the platform and the plug-ins beside it.</summary>
    internal static class APEnvironment
    {
        public static IEngine Engine => SystemInstances.Engine;

        public static IObjectManager ObjectMgr => SystemInstances.ObjectMgr;

        public static ILanguageModelManager LanguageModelMgr => SystemInstances.LanguageModelMgr;

        public static IMessageStorage MessageStorage => SystemInstances.MessageStorage;

        /// <summary>
        /// This is a direct cast: a registered instance of another type throws
        /// InvalidCastException, while a null lookup result passes through as null.
        /// </summary>
        public static IDeviceRepository DeviceRepository =>
            (IDeviceRepository)ComponentManager.Singleton.GetSystemInstance("PELTELOR.ElreVia.DeviceObject.IDeviceRepository");

        public static IDeviceManager DeviceMgr =>
            (IDeviceManager)ComponentManager.Singleton.GetSystemInstance(typeof(IDeviceManager).FullName);

        /// <summary>
        /// OfType filters lazily, so the instances are tested only when the caller enumerates the
        /// result.
        /// </summary>
        public static IEnumerable<IHiddenObjectAdorner> HiddenObjectAdorners =>
            ComponentManager.Singleton.SystemInstanceObjects.OfType<IHiddenObjectAdorner>();

        public static ITargetSettingsManager TargetSettingsMgr => TargetSettingsManager.Singleton;

        public static CANNotification CANNotification => CANNotification.SystemInstance;

        /// <summary>
        /// Unlike the properties, this returns a new object on each call.
        /// </summary>
        public static LibManObject.ILibraryPlaceholderResolution CreatePlaceholderResolution() => new PlaceholderResolution();

        public static IManagedLibraryManager ManagedLibraryMgr =>
            (IManagedLibraryManager)ComponentManager.Singleton.GetSystemInstance(typeof(IManagedLibraryManager).FullName);
    }
}
