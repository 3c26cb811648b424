using System.Collections.Generic;
using System.Linq;
using System.Xml;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>The installed libraries and their objects, for finding a library by what it holds.</summary>
	public interface ILibraryBrowser
	{
		/// <summary>The display names of the libraries browsed.</summary>
		string[] Libraries { get; }
	}

	/// <summary>The libraries of all repositories (the newest version of each only, where asked).</summary>
	internal class GlobalLibraryBrowser : ILibraryBrowser
	{
		public GlobalLibraryBrowser(UnderlyingManagedLibraryManager manager, IProgressCallback callback, bool bNewestVersionsOnly)
		{
			IEnumerable<IManagedLibrary> libraries = manager.GetAllLibraries(false);
			if (bNewestVersionsOnly)
				libraries = libraries.GroupBy(l => l.Title + "\n" + l.Company).Select(g => g.OrderByDescending(l => l.Version).First());
			Libraries = libraries.Select(l => l.DisplayName).ToArray();
		}

		public string[] Libraries { get; }
	}

	/// <summary>The objects of a library project as the browser cache of a protected library stores them: name and type.</summary>
	internal class LibraryBrowserLibrary
	{
		private readonly List<IMetaObjectStub> _objects;

		public LibraryBrowserLibrary(int nProjectHandle, IPreCompileContext context, string stTitle)
		{
			Title = stTitle;
			_objects = APEnvironment.ObjectMgr.GetAllObjects(nProjectHandle).Select(g => APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, g)).ToList();
		}

		public string Title { get; }

		/// <summary>Leaves out the objects that the library hides (names that begin with '_').</summary>
		public void RemoveHiddenObjects() => _objects.RemoveAll(o => o.Name.StartsWith("_"));

		public void Save(XmlWriter writer)
		{
			writer.WriteStartElement("Library");
			writer.WriteAttributeString("title", Title);
			foreach (IMetaObjectStub mos in _objects)
			{
				writer.WriteStartElement("Object");
				writer.WriteAttributeString("name", mos.Name);
				writer.WriteAttributeString("type", mos.ObjectType.Name);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}
	}
}
