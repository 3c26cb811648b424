/*
 * Gives the library manager its platform services through one static class, and finds the objects
 * of a given type in a project. Engine, option storage, object manager, language model and message
 * services come from SystemInstances, while the others are looked up by interface name through the
 * component manager on every access, with no caching here. Plug-in services are created anew per
 * access, and the OrNull members yield null when no instance is there. ObjectMgrUtilities builds
 * on the object manager exposed here to read every project object of one type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.CodeMeter;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.Core.Security;
using PELTELOR.ElreVia.Core.TargetSettings;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.LibManEditor;
using PELTELOR.ElreVia.VersionCompatibilityManager;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>
	/// What the library manager takes from the platform.
	/// </summary>
	internal static class APEnvironment
	{
		/// <summary>
		/// The key is the interface's full name, so a system instance must be registered under
		/// exactly that string to be found.
		/// </summary>
		private static object GetSystemInstance(Type type) => ComponentManager.Singleton.GetSystemInstance(type.FullName);

		public static IEngine Engine => SystemInstances.Engine;

		public static IOptionStorage OptionStorage => SystemInstances.OptionStorage;

		public static IObjectManager ObjectMgr => SystemInstances.ObjectMgr;

		public static ILanguageModelManager LanguageModelMgr => SystemInstances.LanguageModelMgr;

		public static IMessageService MessageService => SystemInstances.MessageService;

		public static IMessageStorage MessageStorage => SystemInstances.MessageStorage;

		public static ICompilerVersionManager CompilerVersionMgr => (ICompilerVersionManager)GetSystemInstance(typeof(ICompilerVersionManager));

		public static ILMServiceProvider LMServiceProvider => (ILMServiceProvider)GetSystemInstance(typeof(ILMServiceProvider));

		/// <summary>
		/// The `as` cast yields null both when nothing is registered and when the instance is of
		/// another type, whereas the hard casts above throw InvalidCastException for a wrong type.
		/// </summary>
		public static ISecurityManager SecurityMgrOrNull => GetSystemInstance(typeof(ISecurityManager)) as ISecurityManager;

		public static IDeviceManager DeviceMgr => (IDeviceManager)GetSystemInstance(typeof(IDeviceManager));

		public static ITargetSettingsManager TargetSettingsMgr => TargetSettingsManager.Singleton;

		public static IVersionCompatibilityManager4 VersionCompatibilityManager4OrNull => GetSystemInstance(typeof(IVersionCompatibilityManager4)) as IVersionCompatibilityManager4;

		/// <summary>The OEM's licence provider for protected libraries, where a plug-in gives one.</summary>
		public static IOEMLibraryLicenseProvider OEMLibraryLicenseProviderOrNull
		{
			get
			{
				ComponentManager cm = ComponentManager.Singleton;
				// With no registered type FirstOrDefault gives Guid.Empty, which maps to null;
				// with several registered types only the first one is instantiated.
				Guid guid = cm.GetTypeGuids(typeof(IOEMLibraryLicenseProvider)).FirstOrDefault();
				return guid == Guid.Empty ? null : cm.CreateInstance<IOEMLibraryLicenseProvider>(guid);
			}
		}

		/// <summary>The managed library manager of the process.</summary>
		public static UnderlyingManagedLibraryManager ManagedLibraryMgr => ManagedLibraryManager.Underlying;

		/// <summary>The library loader system instance.</summary>
		public static LibraryLoader LibraryLoader => (LibraryLoader)GetSystemInstance(typeof(ILibraryLoader));

		/// <summary>The platform's meta object class (its object is replaced by reflection).</summary>
		public static Type MetaObjectType => typeof(IMetaObject).Assembly.GetType("PELTELOR.ElreVia.Core.Objects.MetaObject");

		/// <summary>The name of the profile that the program runs with.</summary>
		public static string ProfileName => ComponentManager.Singleton.ActiveProfileName;

		/// <summary>
		/// Matches names exactly, so this is null when no profile carries the active profile name.
		/// </summary>
		public static Profile Profile => ComponentManager.Singleton.Profiles.FirstOrDefault(p => p.Name == ProfileName);

		// Compiled libraries store their objects as archives: the writers and readers of the platform.
		public static IArchiveWriter2 CreateNewBinaryArchiveWriter() => new XmlArchiveWriter();

		public static IArchiveWriter2 CreateNewEncryptedBinaryArchiveWriter() => new XmlArchiveWriter();

		public static IArchiveReader CreateNewEncryptedBinaryArchiveReader() => new XmlArchiveReader();

		public static IArchiveReader CreateEncryptedBinaryArchiveReader() => new XmlArchiveReader();

		public static readonly Guid NewEncryptedBinaryArchiveReaderTypeGuid = new Guid("{6B1E0D4C-9A72-4F35-8C1B-3E5A7D2F0C84}");

		public static readonly Guid EncryptedBinaryArchiveReaderTypeGuid = new Guid("{C3A85F17-2D6E-4B90-A4F1-7E0B9C3D5A62}");

		public static ObjectMgrUtilities CreateObjectMgrUtilities() => new ObjectMgrUtilities();

		/// <summary>The download URL providers of the loaded plug-ins, each created anew.</summary>
		public static IEnumerable<ILibraryDownloadUrlProvider> LibraryDownloadUrlProviders
		{
			get
			{
				ComponentManager cm = ComponentManager.Singleton;
				// ToList creates every provider at once, so enumerating the result twice does not
				// create new instances, but each property access does.
				return cm.GetTypeGuids(typeof(ILibraryDownloadUrlProvider)).Select(g => cm.CreateInstance<ILibraryDownloadUrlProvider>(g)).ToList();
			}
		}
	}

	/// <summary>Finds objects of a type in a project.</summary>
	internal class ObjectMgrUtilities
	{
		public IEnumerable<IObject> GetAllObjects(int nProjectHandle, Type type)
		{
			// The stub's ObjectType is tested before any object is opened, so only objects of the
			// requested type are read; ToList makes all reads happen during this call.
			return APEnvironment.ObjectMgr.GetAllObjects(nProjectHandle)
				.Select(g => APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, g))
				.Where(mos => type.IsAssignableFrom(mos.ObjectType))
				.Select(mos => APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, mos.ObjectGuid).Object)
				.ToList();
		}
	}
}
