/*
 * Stores a placeholder reference as a name with a leading '#', together with a default resolution
 * and a resolver GUID, both serialized. Every question about its target calls Resolve, which
 * delegates to the common placeholder resolution for the root library manager's project and
 * object. When redirection is considered, Resolve also caches the info text and the redirected
 * flag of that run, so ResolutionInfo and RedirectedResolution resolve again before reading them.
 * The resolved display name is then looked up as a managed library, which gives both the path and
 * the library to load.
 */
using System;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>
	/// A reference to a library placeholder ("#NAME"): the device, a redirection, the library
	/// profiles or its default resolution decide the library it loads.
	/// </summary>
	public class PlaceholderLibManItem : AbstractLibManItem, IPlaceholderLibManItem4
	{
		[DefaultSerialization("DefaultResolution")]
		private string _stDefaultResolution;
		[DefaultSerialization("Resolver")]
		private Guid _resolverGuid = PlaceholderResolution.TypeGuid;

		/// <summary>
		/// Written only by Resolve runs that consider redirection.
		/// </summary>
		private string _stResolutionInfo;
		private bool _bRedirected;

		private PlaceholderLibManItem()
		{
		}

		/// <summary>
		/// Example: the placeholder name "Util" is stored as Name "#Util", and PlaceholderName
		/// gives back "Util".
		/// </summary>
		public PlaceholderLibManItem(long nId, string stPlaceholderName, string stDefaultResolution) : base(nId, "#" + stPlaceholderName)
		{
			_stDefaultResolution = stDefaultResolution;
		}

		/// <summary>
		/// Strips the '#' that the constructor added.
		/// </summary>
		public string PlaceholderName => Name.Substring(1);

		public string DefaultResolution
		{
			get { return _stDefaultResolution; }
			// Both setters raise a change so the editor sees the new value.
			set { _stDefaultResolution = value; RaiseChanged(); }
		}

		public Guid ResolverGuid
		{
			get { return _resolverGuid; }
			set { _resolverGuid = value; RaiseChanged(); }
		}

		/// <summary>The display name that the placeholder resolves to now, or null.</summary>
		internal string Resolve(ILibraryResolutionContext ctx, bool bConsiderRedirection)
		{
			// The root library manager's project handle and object GUID decide which application's
			// device and redirections apply; the last out value is discarded.
			string stResult = Common.ResolvePlaceholderLibrary(ctx, RootLibManProjectHandle, RootLibManObjectGuid, PlaceholderName, _stDefaultResolution, bConsiderRedirection, _resolverGuid,
				out string stInfo, out bool bRedirected, out _);
			// A run that ignores redirection leaves the cached info and flag from the previous run
			// untouched.
			if (bConsiderRedirection)
			{
				_stResolutionInfo = stInfo;
				_bRedirected = bRedirected;
			}
			return stResult;
		}

		public IManagedLibrary EffectiveResolution => GetEffectiveResolution(null);

		internal IManagedLibrary GetEffectiveResolution(ILibraryResolutionContext ctx)
		{
			string stName = Resolve(ctx, true);
			// A null or empty name means unresolved and gives null without a lookup.
			return string.IsNullOrEmpty(stName) ? null : APEnvironment.ManagedLibraryMgr.FindLibrary(ctx, stName, out IManagedLibraryRepository _);
		}

		/// <summary>
		/// An optional reference needs no resolution.
		/// </summary>
		public bool ResolutionNotRequired => Optional;

		public bool RedirectedResolution
		{
			get
			{
				Resolve(null, true);
				return _bRedirected;
			}
		}

		/// <summary>
		/// Leaves the cached info and flag as they are.
		/// </summary>
		public string EffectiveResolutionIgnoreRedirection => Resolve(null, false);

		public string ResolutionInfo
		{
			get
			{
				Resolve(null, true);
				return _stResolutionInfo;
			}
		}

		/// <summary>
		/// Built from the placeholder name alone, so it does not change with the resolution.
		/// </summary>
		protected override string DefaultNamespace => Common.MakeValidIdentifier(PlaceholderName);

		internal override IManagedLibrary GetLibraryToLoad(ILibraryResolutionContext ctx) => GetEffectiveResolution(ctx);

		internal override string GetPath(ILibraryResolutionContext ctx)
		{
			IManagedLibrary library = GetEffectiveResolution(ctx);
			return library == null ? null : APEnvironment.ManagedLibraryMgr.GetFilePath(library);
		}
	}
}
