using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceObject;
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.IECTextEditor;
using PELTELOR.ElreVia.InputAssistant;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    /// <summary>
    /// Factory for factored providers and services.
    /// </summary>
    internal static class APEnvironment
    {
        public static string ProfileName => s_bag.Value.ProfileInformation.ProfileName;
        public static CANDeviceNotification CANDeviceNotification => s_bag.Value.CANDeviceNotificationProvider.Value;
        public static IMessageServiceWithKeys MessageService => s_bag.Value.MessageServiceProvider.Value;
        public static IWinFormWrapper FrameForm => s_bag.Value.FrameFormProxy.FrameForm;
        public static IDeviceManager DeviceMgr => s_bag.Value.DeviceMgrProvider.Value;
        public static IObjectFactory CreateDeviceObjectFactory() => s_bag.Value.DeviceObjectFactoryProvider.Create();
        public static IObjectManager ObjectMgr => s_bag.Value.ObjectMgrProvider.Value;
        public static IMessageStorage MessageStorage => s_bag.Value.MessageStorageProvider.Value;
        public static IDeviceDescriptionConverterFactory CreateEdsDeviceDescriptionConverterFactory() => s_bag.Value.EdsDeviceDescriptionConverterFactoryProvider.Create();
        public static Guid EdsDeviceDescriptionConverterFactoryTypeGuid => s_bag.Value.EdsDeviceDescriptionConverterFactoryProvider.TypeGuid;
        public static IEngine8 Engine => s_bag.Value.EngineProvider.Value;
        public static IStandardCommand? TryCreateReplaceDeviceCmd() => s_bag.Value.ReplaceDeviceCmdProvider.Create();
        public static ILanguageModelManager25 LanguageModelMgr => s_bag.Value.LanguageModelMgrProvider.Value;
        public static ICompilerVersionManager6 CompilerVersionMgr => s_bag.Value.CompilerVersionMgrProvider.Value;
        public static IDeviceRepository7 DeviceRepository => s_bag.Value.DeviceRepositoryProvider.Value;
        public static IVariablesInputAssistantCategory CreateVariablesInputAssistantCategory() => s_bag.Value.VariablesInputAssistantCategoryProvider.Create();

        public static IInputAssistantService CreateInputAssistantService() => s_bag.Value.InputAssistantServiceProvider.Create();
        public static IIntelliSenseBuilder CreateIntelliSenseBuilder() => s_bag.Value.IntelliSenseBuilderProvider.Create();
        public static ISingleLineIECTextEditor8 CreateSingleLineIECTextEditor() => s_bag.Value.SingleLineIECTextEditorProvider.Create();
        public static IEnumerable<IHiddenObjectAdorner> HiddenObjectAdorners => s_bag.Value.HiddenObjectAdornersProvider.Value;

        /// <summary>
        /// Lazy delays building the bag until the first member is read and, by default, builds it
        /// only once even when threads race.
        /// </summary>
        private static Lazy<DependencyBag> s_bag = new Lazy<DependencyBag>(() => new DependencyBag());
    }
}
