using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.ComponentModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.AlarmConfigurationObjects;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.POUObject;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.STObject;
using PELTELOR.ElreVia.VisualObject;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VarDeclObject;
using PELTELOR.ElreVia.GVLObject;

namespace ApplicationComposerAlarmGenerator
{
    /// <summary>
    /// Static facade over the host services. Every member reads s_bag.Value, so the first call from
    /// any member builds the bag and runs the injection. Later calls reuse that one bag for the
    /// lifetime of the AppDomain.
    /// </summary>
    internal static class APEnvironment
    {
        /// <summary>
        /// Lazy&lt;T&gt; with only a factory uses ExecutionAndPublication, so concurrent first
        /// calls run the factory once. If the factory throws, the exception is cached and every
        /// later access rethrows it, with no retry.
        /// </summary>
        private static Lazy<DependencyBag> s_bag = new Lazy<DependencyBag>(() =>
        {
            // Runs inside the first s_bag.Value read, so an injection failure surfaces at
            // whichever facade member happens to be called first, not when the class loads.
            return new DependencyBag();
        });

        /// <summary>
        /// Creates a new GVL Object.
        /// </summary>
        public static IGVLObject CreateGVLObject()
        {
            // Create is asked on every call and nothing is stored in the facade. Whether callers
            // get distinct instances depends on the provider, not on this class.
            return s_bag.Value.GVLObjectProvider.Create();
        }

        /// <summary>
        /// Creates a new <see cref="IObjectFactory"/> to create Alarm Group Objects
        /// </summary>        
        /// <returns>The <see cref="IObjectFactory"/> to create Alarm Group Objects</returns>
        public static IObjectFactory CreateAlarmGroupObjectFactory()
        {
            // Returns the same type as CreateAlarmConfigurationObjectFactory; only the injected
            // provider tells them apart. Swapping the two providers still compiles but yields a
            // factory for a different object kind.
            return s_bag.Value.AlarmGroupObjectFactoryProvider.Create();
        }

        /// <summary>
        /// Create <see cref="IAlarm"/> object
        /// </summary>
        /// <returns>The created object</returns>
        public static IAlarm CreateAlarm()
        {
            return s_bag.Value.AlarmProvider.Create();
        }

        /// <summary>
        /// Create a new <see cref="ILowerLimitObservation"/> instance
        /// </summary>
        /// <returns>The <see cref="ILowerLimitObservation"/> instance</returns>
        public static ILowerLimitObservation CreateLowerLimitObservation()
        {
            return s_bag.Value.LowerLimitObservationProvider.Create();
        }

        /// <summary>
        /// Create the <see cref="IObjectFactory"/> for <see cref="IAlarmConfigurationObject"/>
        /// </summary>
        /// <returns>The <see cref="IObjectFactory"/> for <see cref="IAlarmConfigurationObject"/></returns>
        public static IObjectFactory CreateAlarmConfigurationObjectFactory()
        {
            // Counterpart of CreateAlarmGroupObjectFactory: same IObjectFactory type, different
            // provider.
            return s_bag.Value.AlarmConfigurationObjectFactoryProvider.Create();
        }

        /// <summary>
        /// Create the <see cref="IAlarmNotificationActionFactory"/>
        /// </summary>
        /// <returns>The <see cref="IAlarmNotificationActionFactory"/></returns>
        public static IAlarmNotificationActionFactory CreateAlarmNotificationActionFactory()
        {
            return s_bag.Value.AlarmNotificationActionFactoryProvider.Create();
        }

        /// <summary>
        /// Create a new <see cref="IDigitalObservation"/>
        /// </summary>
        /// <returns>The new <see cref="IDigitalObservation"/></returns>
        public static IDigitalObservation CreateDigitalObservation()
        {
            return s_bag.Value.DigitalObservationProvider.Create();
        }

        /// <summary>
        /// Create a new <see cref="IChangeObservation"/>
        /// </summary>
        /// <returns>The new <see cref="IChangeObservation"/></returns>
        public static IChangeObservation CreateChangeObservation()
        {
            return s_bag.Value.ChangeObservationProvider.Create();
        }

        /// <summary>
        /// Create a new <see cref="ICallNotifiable"/>
        /// </summary>
        /// <returns>The new <see cref="ICallNotifiable"/></returns>
        public static ICallNotifiable CreateCallNotifiable()
        {
            return s_bag.Value.CallNotifiableProvider.Create();
        }

        /// <summary>
        /// Create a new <see cref="IOutOfAreaObservation"/> instance
        /// </summary>
        /// <returns>The <see cref="IOutOfAreaObservation"/> instance</returns>
        public static IOutOfAreaObservation CreateOutOfAreaObservation()
        {
            return s_bag.Value.OutOfAreaObservationProvider.Create();
        }

        /// <summary>
        /// Create a new <see cref="IForbiddenAreaObservation"/>
        /// </summary>
        /// <returns>The new <see cref="IForbiddenAreaObservation"/></returns>
        public static IForbiddenAreaObservation CreateForbiddenAreaObservation()
        {
            return s_bag.Value.ForbiddenAreaObservationProvider.Create();
        }

        /// <summary>
        /// Create a new <see cref="IUpperLimitObservation"/> instance
        /// </summary>
        /// <returns>The <see cref="IUpperLimitObservation"/> instance</returns>
        public static IUpperLimitObservation CreateUpperLimitObservation()
        {
            return s_bag.Value.UpperLimitObservationProvider.Create();
        }

        /// <summary>
        /// An <see cref="IObjectManager"/> that manages all objects within the current running ElreVia instance.
        /// </summary>
        public static IObjectManager13 ObjectMgr
        {
            // Reads Value from a provider injected with Shared = true, unlike the Create methods,
            // which call Create each time. LanguageModelUtilities, Engine, LanguageModelMgr and
            // LibraryLoader follow the same pattern.
            get { return s_bag.Value.ObjectMgrProvider.Value; }
        }

        /// <summary>
        /// Creates a new instance of an <see cref="IArchiveWriter"/>.
        /// </summary>
        public static IArchiveWriter CreateNewBinaryArchiveWriter()
        {
            // The writer and the reader come from separate providers; nothing here ties one to the
            // other.
            return s_bag.Value.NewBinaryArchiveWriterProvider.Create();
        }

        /// <summary>
        /// Creates a new instance of an <see cref="IArchiveReader"/>.
        /// </summary>
        public static IArchiveReader CreateNewBinaryArchiveReader()
        {
            return s_bag.Value.NewBinaryArchiveReaderProvider.Create();
        }

        /// <summary>
        /// Create an instance of the <see cref="ILibManObject"/>
        /// </summary>
        /// <returns>The object</returns>
        public static ILibManObject3 CreateLibManObject()
        {
            return s_bag.Value.LibManObjectProvider.Create();
        }
        /// <summary>
        /// Create the <see cref="IPOUObject"/> object for a ElreVia program
        /// The returned object is not registered as ElreVia Object, but can be inserted into the project
        /// by calling its InsertBelow method
        /// </summary>
        /// <returns>The POU object</returns>
        public static IPOUObject CreatePOUObject()
        {
            return s_bag.Value.POUObjectProvider.Create();
        }

        /// <summary>
        /// Allows to create a new <see cref="IFolderObject"/>.
        /// </summary>
        /// <returns>The new folder object</returns>
        public static IFolderObject CreateFolderObject()
        {
            return s_bag.Value.FolderObjectProvider.Create();
        }

        /// <summary>
        /// May be used to deal with textual programming languages.
        /// </summary>
        public static ILanguageModelUtilities LanguageModelUtilities
        {
            get { return s_bag.Value.LanguageModelUtilitiesProvider.Value; }
        }

        /// <summary>
        /// Provides features for implementations of the ST programming language.
        /// </summary>
        /// <returns>The object</returns>
        public static ISTImplementationObject CreateSTImplementationObject()
        {
            return s_bag.Value.STImplementationObjectProvider.Create();
        }

        /// <summary>
        /// Used to find objects inside of another one, generic algorithm.
        /// </summary>
        /// <returns>The object</returns>
        public static IVisualObjectSearchAlgorithms2 CreateVisualizationAlgorithmHelper()
        {
            return s_bag.Value.VisualizationAlgorithmHelperProvider.Create();
        }

        /// <summary>
        /// Creates a new <see cref="IAvailableHotkeysProvider"/>.
        /// </summary>
        /// <returns>The <see cref="IAvailableHotkeysProvider"/></returns>
        public static IAvailableHotkeysProvider CreateUnifiingHotkeysProvider()
        {
            return s_bag.Value.UnifiingHotkeysProviderProvider.Create();
        }

        /// <summary>
        /// Create a new visualization element which is suitable for generic object and is applicable to graphical objects.
        /// </summary>
        /// <returns>The created object</returns>
        public static IVisualElem15 CreateGenericVisualElem()
        {
            return s_bag.Value.GenericVisualElemProvider.Create();
        }

        /// <summary>
        /// Represents Core.Engine which can only create one type.
        /// </summary>
        public static IEngine Engine
        {
            get { return s_bag.Value.EngineProvider.Value; }
        }

        /// <summary>
        /// Create a new object <see cref="IObjectProperty"/> for the read-only property AutoGenerated
        /// </summary>
        /// <returns>The new object</returns>
        public static IObjectProperty CreateAutoGenProperty()
        {
            return s_bag.Value.AutoGenPropertyProvider.Create();
        }


        /// <summary>
        /// Provides access to ElreVia language models.
        /// </summary>
        public static ILanguageModelManager LanguageModelMgr
        {
            get { return s_bag.Value.LanguageModelMgrProvider.Value; }
        }

        /// <summary>
        /// Loads and unloads libraries on demand.
        /// </summary>
        public static ILibraryLoader13 LibraryLoader
        {
            get { return s_bag.Value.LibraryLoaderProvider.Value; }
        }
    }

    /// <summary>
    /// Holds one provider per host service. Properties marked InjectSpecificInstance bind to the
    /// implementation registered under that GUID, so changing a GUID silently binds another
    /// implementation of the same interface. Properties marked InjectSingleInstance(Shared = true)
    /// bind by type alone. Setters are private and nothing in this class assigns them; only
    /// InjectDependencies fills them.
    /// </summary>
    internal class DependencyBag : IDependencyInjectable
    {
        /// <summary>
        /// Built by the Lazy factory in APEnvironment; all facade members share that one bag.
        /// </summary>
        public DependencyBag()
        {
            // Injection runs in the constructor, so the bag is fully populated before s_bag.Value
            // hands it out. GetType() rather than typeof(DependencyBag) means that a derived type
            // would have its own properties injected as well.
            ComponentModel.Singleton.InjectDependencies(this, GetType());
        }

        /// <summary>
        /// Required by IDependencyInjectable; nothing needs to happen once the properties are set.
        /// </summary>
        public void InjectionComplete()
        {
        }

        /// <summary>
        /// The specific provider of the GVLObject.
        /// </summary>
        [InjectSpecificInstance("{ffbfa93a-b94d-45fc-a329-229860183b1d}")]
        public ISingleInstanceProvider<IGVLObject> GVLObjectProvider { get; private set; }

        /// <summary>
        /// The specific provider of the AlarmGroupObjectFactory.
        /// </summary>
        [InjectSpecificInstance("{060f8799-f661-4043-8d59-fe05cd42ab6a}")]
        public ISingleInstanceProvider<IObjectFactory> AlarmGroupObjectFactoryProvider { get; private set; }

        /// <summary>
        /// The specific provider of the Alarm.
        /// </summary>
        [InjectSpecificInstance("{24db3d30-991e-4330-9002-3d2815bba445}")]
        public ISingleInstanceProvider<IAlarm> AlarmProvider { get; private set; }

        /// <summary>
        /// The specific provider of the LowerLimitObservation.
        /// </summary>
        [InjectSpecificInstance("{1cf5048f-30d5-4133-b94c-4153018132bb}")]
        public ISingleInstanceProvider<ILowerLimitObservation> LowerLimitObservationProvider { get; private set; }

        /// <summary>
        /// The specific provider of the AlarmConfigurationObjectFactory.
        /// </summary>
        [InjectSpecificInstance("{9648a4d4-b4ea-4911-bf8b-cb330ffee21b}")]
        public ISingleInstanceProvider<IObjectFactory> AlarmConfigurationObjectFactoryProvider { get; private set; }

        /// <summary>
        /// The specific provider of the AlarmNotificationActionFactory.
        /// </summary>
        [InjectSpecificInstance("{a8ea5042-02a0-4953-8709-91e7bf1b297e}")]
        public ISingleInstanceProvider<IAlarmNotificationActionFactory> AlarmNotificationActionFactoryProvider { get; private set; }

        /// <summary>
        /// The specific provider of the DigitalObservation.
        /// </summary>
        [InjectSpecificInstance("{49b5b622-1e6e-4135-86f1-cbdaed25643c}")]
        public ISingleInstanceProvider<IDigitalObservation> DigitalObservationProvider { get; private set; }

        /// <summary>
        /// The specific provider of the ChangeObservation.
        /// </summary>
        [InjectSpecificInstance("{597943f6-9f0b-4518-b4ac-b9f1e54e821c}")]
        public ISingleInstanceProvider<IChangeObservation> ChangeObservationProvider { get; private set; }

        /// <summary>
        /// The specific provider of the CallNotifiable.
        /// </summary>
        [InjectSpecificInstance("{9ee2fb53-ba71-45d8-b2ad-edfd743d1513}")]
        public ISingleInstanceProvider<ICallNotifiable> CallNotifiableProvider { get; private set; }

        /// <summary>
        /// The specific provider of the OutOfAreaObservation.
        /// </summary>
        [InjectSpecificInstance("{361c8a6d-ad37-4853-bc6c-fac83307b13a}")]
        public ISingleInstanceProvider<IOutOfAreaObservation> OutOfAreaObservationProvider { get; private set; }

        /// <summary>
        /// The specific provider of the ForbiddenAreaObservation.
        /// </summary>
        [InjectSpecificInstance("{c8edf587-43ae-4621-874a-8951d23cd687}")]
        public ISingleInstanceProvider<IForbiddenAreaObservation> ForbiddenAreaObservationProvider { get; private set; }

        /// <summary>
        /// The specific provider of the UpperLimitObservation.
        /// </summary>
        [InjectSpecificInstance("{c80cf0d0-e3f9-4971-85b2-8d06284aac37}")]
        public ISingleInstanceProvider<IUpperLimitObservation> UpperLimitObservationProvider { get; private set; }

        /// <summary>
        /// Access to ObjectMgr, which provides all objects which are registered within the current running ElreVia instance.
        /// </summary>
        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<IObjectManager13> ObjectMgrProvider { get; private set; }

        /// <summary>
        /// The specific provider of the NewBinaryArchiveWriter.
        /// </summary>
        [InjectSpecificInstance("{0ac4fa61-b0f0-45ad-ac61-149faa314427}")]
        public ISingleInstanceProvider<IArchiveWriter> NewBinaryArchiveWriterProvider { get; private set; }

        /// <summary>
        /// The specific provider of the NewBinaryArchiveReader.
        /// </summary>
        [InjectSpecificInstance("{786c81e3-e4af-43b8-a8e3-c458229c1e85}")]
        public ISingleInstanceProvider<IArchiveReader> NewBinaryArchiveReaderProvider { get; private set; }

        /// <summary>
        /// The specific provider of the LibManObject.
        /// </summary>
        [InjectSpecificInstance("{adb5cb65-8e1d-4a00-b70a-375ea27582f3}")]
        public ISingleInstanceProvider<ILibManObject3> LibManObjectProvider { get; private set; }

        /// <summary>
        /// The specific provider of the POUObject.
        /// </summary>
        [InjectSpecificInstance("{6f9dac99-8de1-4efc-8465-68ac443b7d08}")]
        public ISingleInstanceProvider<IPOUObject> POUObjectProvider { get; private set; }

        /// <summary>
        /// The specific provider of the FolderObject.
        /// </summary>
        [InjectSpecificInstance("{738bea1e-99bb-4f04-90bb-a7a567e74e3a}")]
        public ISingleInstanceProvider<IFolderObject> FolderObjectProvider { get; private set; }

        /// <summary>
        /// Provides the language model utilities.
        /// </summary>
        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<ILanguageModelUtilities> LanguageModelUtilitiesProvider { get; private set; }

        /// <summary>
        /// The specific provider of the STImplementationObject.
        /// </summary>
        [InjectSpecificInstance("{3b83b776-fb25-43b8-99f2-3c507c9143fc}")]
        public ISingleInstanceProvider<ISTImplementationObject> STImplementationObjectProvider { get; private set; }

        /// <summary>
        /// The specific provider of the VisualizationAlgorithmHelper.
        /// </summary>
        [InjectSpecificInstance("{a27d413d-c3a5-4a98-8cd6-cad2d059da44}")]
        public ISingleInstanceProvider<IVisualObjectSearchAlgorithms2> VisualizationAlgorithmHelperProvider { get; private set; }

        /// <summary>
        /// The specific provider of the UnifiingHotkeysProvider.
        /// </summary>
        [InjectSpecificInstance("{4d21ce94-afa2-4089-9eeb-9ce07e70b889}")]
        public ISingleInstanceProvider<IAvailableHotkeysProvider> UnifiingHotkeysProviderProvider { get; private set; }

        /// <summary>
        /// The specific provider of the GenericVisualElem.
        /// </summary>
        [InjectSpecificInstance("{f86c2928-8614-4cca-824b-e819ac4d58c4}")]
        public ISingleInstanceProvider<IVisualElem15> GenericVisualElemProvider { get; private set; }

        /// <summary>
        /// The engine of ElreVia.
        /// </summary>
        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<IEngine> EngineProvider { get; private set; }

        /// <summary>
        /// The specific provider of the ObjectProperty.
        /// </summary>
        [InjectSpecificInstance("{464ca9fa-12ab-4a3d-8a6d-e610f055506b}")]
        public ISingleInstanceProvider<IObjectProperty> AutoGenPropertyProvider { get; private set; }

        /// <summary>
        /// Manages all language models of ElreVia.
        /// </summary>
        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<ILanguageModelManager> LanguageModelMgrProvider { get; private set; }

        /// <summary>
        /// Loads and unloads library files on demand.
        /// </summary>
        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<ILibraryLoader13> LibraryLoaderProvider { get; private set; }
    }
}
