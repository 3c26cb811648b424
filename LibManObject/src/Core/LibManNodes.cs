using System.Collections.Generic;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>The caches that the nodes of one library hierarchy share.</summary>
	internal class LibManNodeContextInformation
	{
		public Dictionary<string, IManagedLibrary> managedLibraryCache;

		public Dictionary<string, ILibManItem[]> dependencyCache;

		public ILibraryResolutionContext ctx;
	}

	/// <summary>A library reference in the hierarchy, whose children (the references of its library) are found when asked.</summary>
	internal class LibManNode : ILibManNode
	{
		private readonly LibManNodeContextInformation _ci;
		private List<LibManNode> _childNodes;

		public LibManNode(LibManNode parentNode, IManagedLibrary managedLibrary, ILibManItem item, LibManNodeContextInformation ci)
		{
			ParentNode = parentNode;
			ManagedLibrary = managedLibrary;
			Item = item;
			_ci = ci;
		}

		public LibManNode ParentNode { get; }

		public ILibManItem Item { get; }

		public long Id => Item.Id;

		public IManagedLibrary ManagedLibrary { get; }

		public IEnumerable<LibManNode> ChildNodes
		{
			get
			{
				if (_childNodes == null)
				{
					_childNodes = new List<LibManNode>();
					ILibManItem[] dependencies;
					if (!_ci.dependencyCache.TryGetValue(Item.Name, out dependencies))
					{
						dependencies = Item is ILibManItem5 item5 ? item5.GetDependencies(_ci.ctx) : Item.GetDependencies();
						_ci.dependencyCache[Item.Name] = dependencies;
					}
					foreach (ILibManItem dependency in dependencies)
						_childNodes.Add(LibManObject.CreateLibManNode(_ci, this, dependency));
				}
				return _childNodes;
			}
		}
	}

	/// <summary>A node of the compact hierarchy: each library once, at its shallowest level.</summary>
	internal class LibManNodeStatic : ILibManNode
	{
		private readonly LList<LibManNodeStatic> _childNodes = new LList<LibManNodeStatic>();

		public LibManNodeStatic(LibManNode node)
		{
			LMOrg = node;
		}

		/// <summary>The node of the full hierarchy that this one stands for.</summary>
		public LibManNode LMOrg { get; }

		public LibManNodeStatic ParentNode { get; set; }

		public IEnumerable<LibManNodeStatic> ChildNodes => _childNodes;

		public void AddChildNode(LibManNodeStatic node) => _childNodes.Add(node);

		public long Id => LMOrg.Id;

		public IManagedLibrary ManagedLibrary => LMOrg.ManagedLibrary;
	}

	/// <summary>Merges two library managers in the project compare: the references of both, by name.</summary>
	internal class LibManObjectMerger : PELTELOR.ElreVia.Core.Objects.IObjectMerger
	{
	}
}
