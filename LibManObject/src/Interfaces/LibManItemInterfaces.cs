using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.External;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>A library reference in a library manager.</summary>
	public interface ILibManItem
	{
		/// <summary>The display name of the referenced library ("Title, Version (Company)").</summary>
		string Name { get; }

		/// <summary>The id of the reference, unique in its library manager.</summary>
		long Id { get; }

		/// <summary>The namespace under which the library's declarations are reached.</summary>
		string Namespace { get; set; }

		/// <summary>Loads the referenced library into the project (throws where it cannot).</summary>
		void Load();

		/// <summary>Lets the loaded library go, once the reference is removed.</summary>
		void Release();

		/// <summary>The library references of the referenced library.</summary>
		ILibManItem[] GetDependencies();

		/// <summary>Whether the library was loaded by the system (a plug-in), not by the user.</summary>
		bool SystemLibrary { get; }

		/// <summary>The file of the loaded library, or null before it is loaded.</summary>
		IFileReference FileReference { get; }

		/// <summary>The state, version or file time of the reference has changed.</summary>
		event EventHandler Changed;

		/// <summary>The content of the referenced library has changed.</summary>
		event EventHandler ContentChanged;
	}

	public interface ILibManItem2 : ILibManItem
	{
		/// <summary>Loads the library; null when it is loaded, else why not.</summary>
		Exception TryLoad();
	}

	public interface ILibManItem3 : ILibManItem2
	{
		/// <summary>The values given to the library's parameters, by parameter name.</summary>
		Dictionary<string, IExpression> GetParameterValues();
	}

	public interface ILibManItem4 : ILibManItem3
	{
		Exception TryLoad(ILibraryResolutionContext ctx);

		Dictionary<string, IExpression> GetParameterValues(ILibraryResolutionContext ctx);
	}

	public interface ILibManItem5 : ILibManItem4
	{
		ILibManItem[] GetDependencies(ILibraryResolutionContext ctx);

		/// <summary>A copy of the reference, resolved within the context.</summary>
		object Clone(ILibraryResolutionContext ctx);
	}

	/// <summary>A reference to a library installed in a repository.</summary>
	public interface IManagedLibManItem : ILibManItem
	{
		/// <summary>The installed library, or null where none of that name is installed.</summary>
		IManagedLibrary ManagedLibrary { get; }
	}

	public interface IManagedLibManItem2 : IManagedLibManItem
	{
		IManagedLibrary GetManagedLibrary(ILibraryResolutionContext ctx);
	}

	/// <summary>A reference to a library placeholder, resolved to a library by the device or the project.</summary>
	public interface IPlaceholderLibManItem : ILibManItem
	{
		string PlaceholderName { get; }

		/// <summary>The library that the placeholder resolves to where nothing else resolves it.</summary>
		string DefaultResolution { get; set; }

		/// <summary>The library that the placeholder resolves to now, or null.</summary>
		IManagedLibrary EffectiveResolution { get; }
	}

	public class LibManItemEventArgs : EventArgs
	{
		public LibManItemEventArgs(ILibManItem item)
		{
			Item = item;
		}

		public ILibManItem Item { get; }
	}

	public class LoadLibrariesEventArgs : EventArgs
	{
		public LoadLibrariesEventArgs(int nProjectHandle)
		{
			ProjectHandle = nProjectHandle;
		}

		public int ProjectHandle { get; }
	}
}
