// Stand-in for the IDE platform: the component manager. It reads the profiles beside the launcher,
// loads the plug-in assemblies that the active profile names, finds their [TypeGuid] classes,
// creates instances, and creates each [SystemInterface] class once.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using PELTELOR.ElreVia.Core.Licensing;

namespace PELTELOR.ElreVia.Core.Components
{
    public class ComponentManager
    {
        private static ComponentManager s_singleton;

        private readonly List<Profile> _profiles = new List<Profile>();
        private readonly Dictionary<Guid, Type> _types = new Dictionary<Guid, Type>();
        private readonly Dictionary<string, object> _systemInstances = new Dictionary<string, object>();
        private readonly HashSet<PlugInName> _unlicensed = new HashSet<PlugInName>();
        private string _activeProfileName;

        public ComponentManager()
        {
            s_singleton = this;
            RootFolder = AppDomain.CurrentDomain.BaseDirectory;
            InstanceFactory = new InstanceFactory(this);
            RegisterAssembly(typeof(ComponentManager).Assembly);
        }

        public static ComponentManager Singleton => s_singleton;

        /// <summary>The folder of the launcher and the plug-ins.</summary>
        public string RootFolder { get; private set; }

        public string CommonFolder => Path.Combine(RootFolder, "Common");

        public PlugInCache PlugInCache { get; } = new PlugInCache();

        public InstanceFactory InstanceFactory { get; }

        public IList<Profile> Profiles => _profiles.AsReadOnly();

        public event EventHandler AllSystemInstancesCreated;

        public CultureInfo CultureOverride { get; set; }

        /// <summary>False when the setting "StartupCulture" in the launcher's configuration names a culture.</summary>
        public bool SameStartupCultureAsOS => string.IsNullOrEmpty(ConfigurationManager.AppSettings["StartupCulture"]);

        public CultureInfo SpecificStartupCulture
        {
            get
            {
                string stCulture = ConfigurationManager.AppSettings["StartupCulture"];
                return string.IsNullOrEmpty(stCulture) ? CultureInfo.CurrentUICulture : new CultureInfo(stCulture);
            }
        }

        public event UnhandledExceptionEventHandler UnhandledException;

        /// <summary>
        /// Reads the profiles (Profiles/*.profile.xml) of the plug-in folder and puts each plug-in
        /// that they name and that lies in the folder into the cache. A plug-in that needs a licence
        /// scheme is reported to the licensing reporter: this platform has no licensing runtime, so it
        /// knows no scheme and the plug-in is not loaded.
        /// </summary>
        public void InitializePlugInCache(string stPlugInFolder, ILicensingInitializationReporter reporter, out bool bRestartRequired)
        {
            bRestartRequired = false;
            if (stPlugInFolder != null)
                RootFolder = stPlugInFolder;
            _profiles.Clear();
            string stProfiles = Path.Combine(RootFolder, "Profiles");
            if (Directory.Exists(stProfiles))
            {
                foreach (string stFile in Directory.GetFiles(stProfiles, "*.profile.xml").OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                    _profiles.Add(Profile.FromFile(stFile));
            }
            foreach (Profile profile in _profiles)
                AddToCache(profile, reporter);
        }

        /// <summary>Fills the plug-in cache from the launcher's folder.</summary>
        public void InitializePlugInCache(ILicensingInitializationReporter reporter, out bool bRestartRequired)
        {
            InitializePlugInCache(null, reporter, out bRestartRequired);
        }

        private void AddToCache(Profile profile, ILicensingInitializationReporter reporter)
        {
            foreach (ProfilePlugIn plugIn in profile.PlugIns)
            {
                if (plugIn.LicenseScheme != null)
                {
                    if (_unlicensed.Add(plugIn.Name) && reporter != null)
                        reporter.ReportUnknownLicenseScheme(plugIn.LicenseScheme);
                    continue;
                }
                string stPath = Path.Combine(RootFolder, plugIn.Name.Name + ".dll");
                if (!File.Exists(stPath))
                    stPath = Path.Combine(RootFolder, plugIn.Name.Name + ".exe");
                if (File.Exists(stPath))
                    PlugInCache.Add(new PlugInInformation(plugIn.Name, plugIn.Title, stPath));
            }
        }

        public string ActiveProfileName
        {
            get { return _activeProfileName; }
            set
            {
                Profile profile = _profiles.FirstOrDefault(p => string.Equals(p.Name, value, StringComparison.OrdinalIgnoreCase));
                if (profile == null)
                    throw new ArgumentException("Unknown profile: " + value);
                SetActiveProfile(profile.Name, profile);
            }
        }

        /// <summary>Makes the profile the active one and loads the plug-ins that it names.</summary>
        public void SetActiveProfile(string stName, Profile profile)
        {
            if (profile == null)
                throw new ArgumentNullException(nameof(profile));
            if (!_profiles.Contains(profile))
                AddToCache(profile, null);
            foreach (ProfilePlugIn plugIn in profile.PlugIns)
            {
                if (_unlicensed.Contains(plugIn.Name) || plugIn.LicenseScheme != null)
                    continue;
                if (!PlugInCache.Contains(plugIn.Name))
                    throw new FileNotFoundException("Plug-in '" + plugIn.Name + "' of profile '" + stName + "' is missing.");
                RegisterAssembly(Assembly.LoadFrom(PlugInCache.GetPlugInInformation(plugIn.Name).Path));
            }
            _activeProfileName = stName;
        }

        private void RegisterAssembly(Assembly assembly)
        {
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                types = e.Types.Where(t => t != null).ToArray();
            }
            foreach (Type type in types)
            {
                TypeGuidAttribute attr = TypeGuidAttribute.FromType(type);
                if (attr != null && !type.IsAbstract && !type.IsInterface)
                    _types[attr.Guid] = type;
            }
        }

        /// <summary>The type GUIDs of the loaded classes that implement or derive from the given type.</summary>
        public IEnumerable<Guid> GetTypeGuids(Type baseType)
        {
            return _types.Where(kv => baseType.IsAssignableFrom(kv.Value)).Select(kv => kv.Key).ToList();
        }

        /// <summary>The type GUIDs of the loaded classes that implement the interface or derive from the class of the full name.</summary>
        public IEnumerable<Guid> GetTypeGuids(string stTypeName)
        {
            return _types.Where(kv => kv.Value.GetInterfaces().Any(i => i.FullName == stTypeName) || Bases(kv.Value).Any(b => b.FullName == stTypeName)).Select(kv => kv.Key).ToList();
        }

        private static IEnumerable<Type> Bases(Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
                yield return t;
        }

        public Type GetType(Guid typeGuid)
        {
            Type type;
            return _types.TryGetValue(typeGuid, out type) ? type : null;
        }

        public object CreateInstance(Guid typeGuid)
        {
            Type type = GetType(typeGuid);
            if (type == null)
                throw new ArgumentException("No class with the type GUID " + typeGuid.ToString("B") + " is loaded.");
            return Activator.CreateInstance(type, true);
        }

        public T CreateInstance<T>(Guid typeGuid)
        {
            return (T)CreateInstance(typeGuid);
        }

        /// <summary>
        /// Creates each loaded [SystemInterface] class once; the platform's own first, then those of the
        /// plug-ins in profile order. A platform class gives way to a plug-in's class of the same interface
        /// (the product's own message storage replaces the platform's stand-in).
        /// </summary>
        public void CreateSystemInstances(CreateSystemInstancesCallback callback)
        {
            Assembly platform = typeof(ComponentManager).Assembly;
            List<KeyValuePair<Guid, Type>> systemTypes = _types
                .Where(kv => kv.Value.GetCustomAttributes(typeof(SystemInterfaceAttribute), false).Length > 0)
                .OrderBy(kv => kv.Value.Assembly == platform ? 0 : 1)
                .ToList();
            Func<Type, string> interfaceOf = t => ((SystemInterfaceAttribute)t.GetCustomAttributes(typeof(SystemInterfaceAttribute), false)[0]).InterfaceName;
            HashSet<string> servedByPlugIns = new HashSet<string>(systemTypes.Where(kv => kv.Value.Assembly != platform).Select(kv => interfaceOf(kv.Value)));
            systemTypes.RemoveAll(kv => kv.Value.Assembly == platform && servedByPlugIns.Contains(interfaceOf(kv.Value)));
            int nCurrent = 0;
            foreach (KeyValuePair<Guid, Type> kv in systemTypes)
            {
                string stInterface = ((SystemInterfaceAttribute)kv.Value.GetCustomAttributes(typeof(SystemInterfaceAttribute), false)[0]).InterfaceName;
                if (!_systemInstances.ContainsKey(stInterface))
                {
                    _systemInstances[stInterface] = Activator.CreateInstance(kv.Value, true);
                    InstanceFactory.OnSystemInstanceCreated(_systemInstances[stInterface]);
                }
                nCurrent++;
                if (callback != null)
                    callback(kv.Value.Assembly == platform ? null : new PlugInName(kv.Value.Assembly.GetName().Name), kv.Key, nCurrent, systemTypes.Count);
            }
            AllSystemInstancesCreated?.Invoke(this, EventArgs.Empty);
            foreach (ISystemInstanceRequiresInitialization instance in _systemInstances.Values.OfType<ISystemInstanceRequiresInitialization>().ToList())
                instance.OnAllSystemInstancesAvailable();
            Navigation.AbstractNavigatorFactory.CreateAll();
        }

        /// <summary>The system instance served under the full name of an interface, or null.</summary>
        public object GetSystemInstance(string stInterfaceName)
        {
            object instance;
            return _systemInstances.TryGetValue(stInterfaceName, out instance) ? instance : null;
        }

        /// <summary>The factory of instances and system instances: the component manager itself.</summary>

        public IEnumerable<object> SystemInstanceObjects => _systemInstances.Values;

        public void NotifyUnhandledException(UnhandledExceptionEventArgs e)
        {
            UnhandledException?.Invoke(this, e);
        }
    }
}
