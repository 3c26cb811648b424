/*
 * Gives the editor's code static access to host services and plug-in classes through one lazily
 * built DependencyBag. The first member read builds the bag, and the bag's constructor asks the
 * component model to fill its provider properties from their injection attributes. Properties
 * return a provider's Value or read through a proxy, while the Create methods call the provider's
 * Create on each call. All members share that one bag, so no call order is needed.
 */
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.ComponentModel;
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
        /// <summary>
        /// Reads through ProfileInformation, which has no injection attribute, unlike most other
        /// properties of the bag.
        /// </summary>
        public static string ProfileName => s_bag.Value.ProfileInformation.ProfileName;
        public static CANDeviceNotification CANDeviceNotification => s_bag.Value.CANDeviceNotificationProvider.Value;
        public static IMessageServiceWithKeys MessageService => s_bag.Value.MessageServiceProvider.Value;
        /// <summary>
        /// Goes through the proxy on each read rather than keeping the form.
        /// </summary>
        public static IWinFormWrapper FrameForm => s_bag.Value.FrameFormProxy.FrameForm;
        public static IDeviceManager DeviceMgr => s_bag.Value.DeviceMgrProvider.Value;
        /// <summary>
        /// Each call goes back to the provider's Create, so callers that need the same factory
        /// twice should keep the result.
        /// </summary>
        public static IObjectFactory CreateDeviceObjectFactory() => s_bag.Value.DeviceObjectFactoryProvider.Create();
        public static IObjectManager ObjectMgr => s_bag.Value.ObjectMgrProvider.Value;
        public static IMessageStorage MessageStorage => s_bag.Value.MessageStorageProvider.Value;
        public static IDeviceDescriptionConverterFactory CreateEdsDeviceDescriptionConverterFactory() => s_bag.Value.EdsDeviceDescriptionConverterFactoryProvider.Create();
        /// <summary>
        /// Reads TypeGuid from the same provider that CreateEdsDeviceDescriptionConverterFactory
        /// uses, without calling Create.
        /// </summary>
        public static Guid EdsDeviceDescriptionConverterFactoryTypeGuid => s_bag.Value.EdsDeviceDescriptionConverterFactoryProvider.TypeGuid;
        public static IEngine8 Engine => s_bag.Value.EngineProvider.Value;
        /// <summary>
        /// The return type admits null, and the provider behind it is injected with Optional set,
        /// so callers must handle null.
        /// </summary>
        public static IStandardCommand? TryCreateReplaceDeviceCmd() => s_bag.Value.ReplaceDeviceCmdProvider.Create();
        public static ILanguageModelManager25 LanguageModelMgr => s_bag.Value.LanguageModelMgrProvider.Value;
        public static ICompilerVersionManager6 CompilerVersionMgr => s_bag.Value.CompilerVersionMgrProvider.Value;
        public static IDeviceRepository7 DeviceRepository => s_bag.Value.DeviceRepositoryProvider.Value;
        public static IVariablesInputAssistantCategory CreateVariablesInputAssistantCategory() => s_bag.Value.VariablesInputAssistantCategoryProvider.Create();

        public static IInputAssistantService CreateInputAssistantService() => s_bag.Value.InputAssistantServiceProvider.Create();
        public static IIntelliSenseBuilder CreateIntelliSenseBuilder() => s_bag.Value.IntelliSenseBuilderProvider.Create();
        public static ISingleLineIECTextEditor8 CreateSingleLineIECTextEditor() => s_bag.Value.SingleLineIECTextEditorProvider.Create();
        /// <summary>
        /// Yields the instances of every implementation the component model found for the provider,
        /// which is marked optional.
        /// </summary>
        public static IEnumerable<IHiddenObjectAdorner> HiddenObjectAdorners => s_bag.Value.HiddenObjectAdornersProvider.Value;

        /// <summary>
        /// Lazy delays building the bag until the first member is read and, by default, builds it
        /// only once even when threads race.
        /// </summary>
        private static Lazy<DependencyBag> s_bag = new Lazy<DependencyBag>(() => new DependencyBag());
    }
    /// <summary>
    /// The providers of the host's services and of the plug-in classes that the part uses, filled
    /// by the component model when the bag is made.
    /// </summary>
    internal class DependencyBag : IDependencyInjectable
    {
        /// <summary>
        /// Injection runs inside the constructor, so the properties are set before the Lazy in
        /// APEnvironment hands the bag out.
        /// </summary>
        public DependencyBag()
        {
            // Passes the runtime type so the component model reads the injection attributes
            // declared on this class.
            ComponentModel.Singleton.InjectDependencies(this, GetType());
        }

        /// <summary>
        /// Required by IDependencyInjectable; nothing has to be finished after the properties are
        /// filled.
        /// </summary>
        public void InjectionComplete()
        {
        }

        public IProfileInformation ProfileInformation { get; private set; }

        public IFrameFormProxy FrameFormProxy { get; private set; }

        /// <summary>
        /// Shared injection gives a provider of type ISharedSingleInstanceProvider, whose Value the
        /// static facade returns.
        /// </summary>
        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<CANDeviceNotification> CANDeviceNotificationProvider { get; private set; }

        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<IMessageServiceWithKeys> MessageServiceProvider { get; private set; }

        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<IDeviceManager> DeviceMgrProvider { get; private set; }

        /// <summary>
        /// The specific-instance attribute names the implementation by the identifier string, not
        /// only by the requested interface.
        /// </summary>
        [InjectSpecificInstance("{84d12aa5-3225-473b-9df6-18af40889bdf}")]
        public ISingleInstanceProvider<IObjectFactory> DeviceObjectFactoryProvider { get; private set; }

        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<IObjectManager> ObjectMgrProvider { get; private set; }

        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<IMessageStorage> MessageStorageProvider { get; private set; }

        [InjectSpecificInstance("{1ce4a9c1-37d3-496c-9e80-cd99ad3807ee}")]
        public ISingleInstanceProvider<IDeviceDescriptionConverterFactory> EdsDeviceDescriptionConverterFactoryProvider { get; private set; }

        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<IEngine8> EngineProvider { get; private set; }

        /// <summary>
        /// Optional means the editor must run without this command, which is why
        /// TryCreateReplaceDeviceCmd returns a nullable result.
        /// </summary>
        [InjectSpecificInstance("{361c88a2-559e-4893-9fc5-c2fc635dcbc4}", Optional = true)]
        public ISingleInstanceProvider<IStandardCommand> ReplaceDeviceCmdProvider { get; private set; }

        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<ILanguageModelManager25> LanguageModelMgrProvider { get; private set; }

        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<ICompilerVersionManager6> CompilerVersionMgrProvider { get; private set; }

        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<IDeviceRepository7> DeviceRepositoryProvider { get; private set; }

        /// <summary>
        /// Injected without Shared, so the property type is ISingleInstanceProvider and the facade
        /// uses Create rather than Value.
        /// </summary>
        [InjectSingleInstance]
        public ISingleInstanceProvider<IVariablesInputAssistantCategory> VariablesInputAssistantCategoryProvider { get; private set; }

        [InjectSingleInstance]
        public ISingleInstanceProvider<IInputAssistantService> InputAssistantServiceProvider { get; private set; }

        [InjectSingleInstance]
        public ISingleInstanceProvider<IIntelliSenseBuilder> IntelliSenseBuilderProvider { get; private set; }

        /// <summary>
        /// The single-line editor comes from the implementation with this identifier; the facade
        /// creates one on each call.
        /// </summary>
        [InjectSpecificInstance("{CAA263F7-7301-49c4-8777-36D1300AFBB5}")]
        public ISingleInstanceProvider<ISingleLineIECTextEditor8> SingleLineIECTextEditorProvider { get; private set; }

        /// <summary>
        /// Multiple instances are collected for this interface, and Optional lets injection succeed
        /// when none exist.
        /// </summary>
        [InjectMultipleInstances(Optional = true)]
        public ISharedMultipleInstancesProvider<IHiddenObjectAdorner> HiddenObjectAdornersProvider { get; private set; }
    }
}
