using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>
	/// What the library manager's classes share: item ids, paths, display names, placeholder
	/// resolution through the resolvers, the repository events and the dongle watcher.
	/// </summary>
	internal static class Common
	{
		/// <summary>The object GUID of a project's project-information object.</summary>
		public static readonly Guid GUID_PROJECTINFOOBJECT = new Guid("{11C0FC3A-9BCF-4dd8-AC38-EFB93363E521}");

		private static long s_nLastItemId;

		/// <summary>A new id for a library reference: unique in this process, and growing.</summary>
		public static long CreateItemId()
		{
			long nId = DateTime.UtcNow.Ticks;
			lock (typeof(Common))
			{
				if (nId <= s_nLastItemId)
					nId = s_nLastItemId + 1;
				s_nLastItemId = nId;
			}
			return nId;
		}

		/// <summary>The full path of a file (null stays null), so that two spellings of one file compare equal.</summary>
		public static string CanonicalizePath(string stPath)
		{
			if (string.IsNullOrEmpty(stPath))
				return stPath;
			return Path.GetFullPath(stPath).TrimEnd(Path.DirectorySeparatorChar);
		}

		/// <summary>Splits "Title, Version (Company)"; the version is an ExactVersion, or a NewestVersion for "*".</summary>
		public static bool ParseDisplayName(string stDisplayName, out string stTitle, out IVersion version, out string stCompany)
		{
			stTitle = null;
			version = null;
			stCompany = null;
			if (string.IsNullOrEmpty(stDisplayName))
				return false;
			int nComma = stDisplayName.LastIndexOf(',');
			int nOpen = stDisplayName.LastIndexOf('(');
			if (nComma <= 0 || nOpen < nComma || !stDisplayName.TrimEnd().EndsWith(")"))
				return false;
			stTitle = stDisplayName.Substring(0, nComma).Trim();
			string stVersion = stDisplayName.Substring(nComma + 1, nOpen - nComma - 1).Trim();
			stCompany = stDisplayName.Substring(nOpen + 1, stDisplayName.TrimEnd().Length - nOpen - 2).Trim();
			Version exact;
			if (stVersion == "*")
				version = new NewestVersion();
			else if (Version.TryParse(stVersion, out exact))
				version = new ExactVersion(exact);
			else
				return false;
			return stTitle.Length > 0 && stCompany.Length > 0;
		}

		/// <summary>"Title, Version (Company)".</summary>
		public static string MakeDisplayName(string stTitle, string stVersion, string stCompany) => $"{stTitle}, {stVersion} ({stCompany})";

		/// <summary>A name that is a valid folder and IEC identifier: letters, digits and '_', others replaced by '_'.</summary>
		public static string MakeValidIdentifier(string stText)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in stText ?? string.Empty)
				sb.Append(char.IsLetterOrDigit(c) || c == '_' ? c : '_');
			if (sb.Length == 0 || char.IsDigit(sb[0]))
				sb.Insert(0, '_');
			return sb.ToString();
		}

		/// <summary>The namespace of a library where a reference names none: the project information's "DefaultNamespace", else the title.</summary>
		public static string GetDefaultNamespace(IManagedLibrary library)
		{
			string stNamespace = library.ProjectInfo?.GetValue("DefaultNamespace") as string;
			return string.IsNullOrEmpty(stNamespace) ? MakeValidIdentifier(library.Title) : stNamespace;
		}

		/// <summary>Firm codes as written in the project information: numbers separated by commas or blanks.</summary>
		public static IEnumerable<uint> ParseFirmCodes(string stText)
		{
			return stText.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => uint.Parse(s.Trim())).ToList();
		}

		/// <summary>Whether references to installed libraries are resolved through the version mapping as placeholders are (an OEM setting).</summary>
		public static bool TreatManagedLibManItemsAsPlaceholders
		{
			get
			{
				try
				{
					return APEnvironment.Engine.OEMCustomization.HasValue("LibManObject", "TreatManagedLibManItemsAsPlaceholders")
						&& APEnvironment.Engine.OEMCustomization.GetBoolValue("LibManObject", "TreatManagedLibManItemsAsPlaceholders");
				}
				catch
				{
					return false;
				}
			}
		}

		/// <summary>Whether a mapped library's display name is taken from the resolved library whatever the compiler version (an OEM setting).</summary>
		public static bool UnconditionalFixOfFENVAVEL39236()
		{
			try
			{
				return APEnvironment.Engine.OEMCustomization.HasValue("LibManObject", "UnconditionalFixOfFENVAVEL39236")
					&& APEnvironment.Engine.OEMCustomization.GetBoolValue("LibManObject", "UnconditionalFixOfFENVAVEL39236");
			}
			catch
			{
				return false;
			}
		}

		/// <summary>Drops the identifiers cached for a project (none are cached here).</summary>
		public static void ResetUnicodeIdentifiers()
		{
		}

		/// <summary>The placeholder resolvers by their type GUID: the library manager's own two, and any other that a plug-in provides.</summary>
		public static object GetResolver(Guid resolverGuid)
		{
			if (resolverGuid == PlaceholderResolution.TypeGuid)
				return PlaceholderResolution.Instance;
			if (resolverGuid == MappingResolution.TypeGuid)
				return MappingResolution.Instance;
			return ComponentManager.Singleton.CreateInstance<object>(resolverGuid);
		}

		/// <summary>The device object above the object (the object itself where it is a device), or null.</summary>
		public static IMetaObjectStub GetParentDeviceObject(int nProjectHandle, Guid objectGuid)
		{
			Guid current = objectGuid;
			while (current != Guid.Empty && APEnvironment.ObjectMgr.ExistsObject(nProjectHandle, current))
			{
				IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, current);
				if (typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType))
					return mos;
				current = mos.ParentObjectGuid;
			}
			return null;
		}

		public static IDeviceIdentification GetDeviceIdentification(IMetaObjectStub mos)
		{
			if (mos == null || !typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType))
				return null;
			IDeviceObject device = APEnvironment.ObjectMgr.GetObjectToRead(mos.ProjectHandle, mos.ObjectGuid).Object as IDeviceObject;
			return device?.DeviceIdentification;
		}

		/// <summary>
		/// The library that a placeholder resolves to for a library manager object, through the loader
		/// and the application above the object.
		/// </summary>
		public static string ResolvePlaceholderLibrary(ILibraryResolutionContext ctx, int nProjectHandle, Guid libManObjectGuid, string stPlaceholderName, string stDefaultResolution,
			bool bConsiderRedirection, Guid resolverGuid, out string stResolutionInfo, out bool bHasBeenRedirected, out string stResultWithPreservedAsterisk)
		{
			Guid appGuid = GetApplicationOf(nProjectHandle, libManObjectGuid);
			return APEnvironment.LibraryLoader.ResolvePlaceholderLibrary(nProjectHandle, appGuid, stPlaceholderName, stDefaultResolution, bConsiderRedirection, resolverGuid,
				out stResolutionInfo, out bHasBeenRedirected, out stResultWithPreservedAsterisk);
		}

		/// <summary>Whether the device above the library manager object resolves the placeholder.</summary>
		public static bool IsDevicePlaceholder(ILibraryResolutionContext ctx, int nProjectHandle, Guid libManObjectGuid, string stPlaceholderName, Guid resolverGuid)
		{
			return APEnvironment.LibraryLoader.IsDevicePlaceholder(nProjectHandle, GetApplicationOf(nProjectHandle, libManObjectGuid), stPlaceholderName, resolverGuid);
		}

		/// <summary>The object that a library manager object belongs to (its parent), or Guid.Empty for a top-level one.</summary>
		internal static Guid GetApplicationOf(int nProjectHandle, Guid objectGuid)
		{
			if (nProjectHandle < 0 || !APEnvironment.ObjectMgr.ExistsObject(nProjectHandle, objectGuid))
				return Guid.Empty;
			IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
			return typeof(ILibManObject).IsAssignableFrom(mos.ObjectType) ? mos.ParentObjectGuid : objectGuid;
		}

		/// <summary>The placeholder reference of that name (and resolver) in the library manager object, or null.</summary>
		public static IPlaceholderLibManItem FindPlaceholderLibraryInLibMan(int nProjectHandle, Guid libManObjectGuid, string stPlaceholderName, Guid resolverGuid)
		{
			ILibManObject lmo = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, libManObjectGuid).Object as ILibManObject;
			if (lmo == null)
				return null;
			return lmo.GetAllLibraries(false).OfType<IPlaceholderLibManItem>().FirstOrDefault(p =>
				string.Equals(p.PlaceholderName, stPlaceholderName, StringComparison.OrdinalIgnoreCase)
				&& (!(p is IPlaceholderLibManItem2 p2) || p2.ResolverGuid == resolverGuid));
		}

		/// <summary>A library manager object may lie at the top of a project or below an application (one per parent).</summary>
		public static bool AcceptsParentObject(int nProjectHandle, IObject parentObject)
		{
			Guid parentGuid = parentObject?.MetaObject?.ObjectGuid ?? Guid.Empty;
			if (parentObject != null && parentObject.MetaObject == null)
				return true;
			foreach (Guid guid in APEnvironment.ObjectMgr.GetAllObjects(nProjectHandle))
			{
				IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, guid);
				if (mos.ParentObjectGuid == parentGuid && typeof(ILibManObject).IsAssignableFrom(mos.ObjectType))
					return false;
			}
			return true;
		}

		/// <summary>A library manager object has no children.</summary>
		public static bool AcceptsChildObject(Type childObjectType) => false;

		/// <summary>0 where the parent may hold the library manager and it has no children, else -1.</summary>
		public static int CheckRelationships(int nProjectHandle, IObject parentObject, IObject[] childObjects)
		{
			return (childObjects == null || childObjects.Length == 0) ? 0 : -1;
		}

		/// <summary>The installs and uninstalls of library files, told to this process (and, through the files, to others).</summary>
		public static readonly ReliableRepositoryEvents InterprocessReliableRepositoryEvents = new ReliableRepositoryEvents();

		/// <summary>Watches the dongles that the loaded protected libraries need.</summary>
		public static readonly DongleWatcher DongleWatcher = new DongleWatcher();
	}
}
