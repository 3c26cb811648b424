using System;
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

		/// <summary>
		/// The full-text search: the nodes whose name holds the text, with bIncludeComments also those
		/// whose comment holds it, in the libraries of the filter (all where it is null).
		/// </summary>
		ILibraryBrowserNode[] Find(string stText, bool bMatchCase, bool bIncludeComments, string[] libraryFilter);
	}

	/// <summary>An object of a library, or a variable of its declaration, as the library browser finds it.</summary>
	public interface ILibraryBrowserNode
	{
		/// <summary>The display name of the library that holds it.</summary>
		string Library { get; }

		string Name { get; }

		/// <summary>The comment of a variable; empty for an object.</summary>
		string Comment { get; }

		/// <summary>The object above it (or whose declaration holds the variable); null at the top.</summary>
		ILibraryBrowserNode Parent { get; }

		/// <summary>The object, or the object whose declaration holds the variable.</summary>
		Guid ObjectGuid { get; }
	}

	/// <summary>The libraries of all repositories (the newest version of each only, where asked).</summary>
	internal class GlobalLibraryBrowser : ILibraryBrowser
	{
		private readonly List<BrowserNode> _nodes = new List<BrowserNode>();

		/// <summary>Reads the objects of each library, the library open as a project (opened here and closed again where the loader has not opened it).</summary>
		public GlobalLibraryBrowser(UnderlyingManagedLibraryManager manager, IProgressCallback callback, bool bNewestVersionsOnly)
		{
			IEnumerable<IManagedLibrary> libraries = manager.GetAllLibraries(false);
			if (bNewestVersionsOnly)
				libraries = libraries.GroupBy(l => l.Title + "\n" + l.Company).Select(g => g.OrderByDescending(l => l.Version).First()).ToArray();
			Libraries = libraries.Select(l => l.DisplayName).ToArray();
			callback?.NextTask(Strings.ReadingLibraries, Libraries.Length, string.Empty);
			foreach (IManagedLibrary library in libraries)
			{
				if (callback != null && callback.Aborting)
					throw new OperationCanceledException();
				callback?.TaskProgress(library.DisplayName);
				IProject project = APEnvironment.Engine.Projects.Projects.FirstOrDefault(p => string.Equals(p.Id, library.DisplayName, StringComparison.OrdinalIgnoreCase));
				bool bOpened = project == null;
				if (bOpened)
				{
					project = APEnvironment.Engine.Projects.OpenProject(manager.GetFilePath(library), new[] { ProjectAttributes.Library, ProjectAttributes.ProvidesLanguageModel, ProjectAttributes.ReadOnly });
					project.Id = library.DisplayName;
				}
				try
				{
					Read(project, library.DisplayName);
				}
				finally
				{
					if (bOpened)
						project.Close();
				}
			}
			callback?.Finish();
		}

		/// <summary>Each object of the library, and below it the variables of its declaration.</summary>
		private void Read(IProject project, string stLibrary)
		{
			IPreCompileContext context = APEnvironment.LanguageModelMgr.LibraryContexts.FirstOrDefault(c => c.LibraryPath == project.Id);
			Dictionary<Guid, BrowserNode> objects = new Dictionary<Guid, BrowserNode>();
			BrowserNode Node(Guid guid)
			{
				if (guid == Guid.Empty)
					return null;
				if (!objects.TryGetValue(guid, out BrowserNode node))
				{
					IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(project.Handle, guid);
					objects[guid] = node = new BrowserNode(stLibrary, mos.Name, string.Empty, Node(mos.ParentObjectGuid), guid);
					_nodes.Add(node);
					foreach (IVariable variable in context?.GetSignature(guid)?.All ?? new IVariable[0])
						_nodes.Add(new BrowserNode(stLibrary, variable.OrgName, variable.Comment ?? string.Empty, node, guid));
				}
				return node;
			}
			foreach (Guid guid in APEnvironment.ObjectMgr.GetAllObjects(project.Handle))
				Node(guid);
		}

		public string[] Libraries { get; }

		public ILibraryBrowserNode[] Find(string stText, bool bMatchCase, bool bIncludeComments, string[] libraryFilter)
		{
			StringComparison comparison = bMatchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			return _nodes.Where(n => libraryFilter == null || libraryFilter.Contains(n.Library, StringComparer.OrdinalIgnoreCase))
				.Where(n => n.Name.IndexOf(stText, comparison) >= 0 || (bIncludeComments && n.Comment.IndexOf(stText, comparison) >= 0)).ToArray();
		}

		private class BrowserNode : ILibraryBrowserNode
		{
			public BrowserNode(string stLibrary, string stName, string stComment, ILibraryBrowserNode parent, Guid objectGuid)
			{
				Library = stLibrary;
				Name = stName;
				Comment = stComment;
				Parent = parent;
				ObjectGuid = objectGuid;
			}

			public string Library { get; }

			public string Name { get; }

			public string Comment { get; }

			public ILibraryBrowserNode Parent { get; }

			public Guid ObjectGuid { get; }
		}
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
