using System;
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.SymbolConfigObject.NewCodeGen
{
	internal interface INameSpaceTreeVisitor
	{
		void Visit(NameSpaceRootNode rootNode);
		void Visit(NameSpaceBranchNode containerNode);
		void Visit(NameSpaceVariableNode node);
		void Visit(NameSpaceDirectAddressVariableNode node);
		void Visit(NameSpaceVariablePropertyNode node);
		void Visit(NameSpaceCallPropertyNode node);
	}

	/// <summary>A node of the node list: a branch of the namespace, or a variable.</summary>
	internal abstract class NameSpaceTreeNode
	{
		internal readonly SymbolConfigDataModel Model;
		internal readonly string Name;
		internal readonly NamespaceNodeFlags NamespaceNodeFlagsValue;

		protected NameSpaceTreeNode(SymbolConfigDataModel model, string name, NamespaceNodeFlags flags)
		{
			Model = model;
			Name = name;
			NamespaceNodeFlagsValue = flags;
		}

		internal abstract void Visit(INameSpaceTreeVisitor visitor);
	}

	internal abstract class AbstractNameSpaceContainerNode : NameSpaceTreeNode
	{
		private readonly SortedList<string, NameSpaceTreeNode> _children = new SortedList<string, NameSpaceTreeNode>(StringComparer.OrdinalIgnoreCase);

		internal IEnumerable<Attribute> DocuComments;
		internal IEnumerable<Attribute> NormalComments;
		internal IEnumerable<Attribute> Attributes;

		/// <summary>The symbol sets that the leaves below it are in (none: 0).</summary>
		internal uint SymbolSetBranchMask;

		protected AbstractNameSpaceContainerNode(SymbolConfigDataModel model, string name, NamespaceNodeFlags flags)
			: base(model, name, flags) { }

		internal IList<NameSpaceTreeNode> SortedChildren => _children.Values;

		/// <summary>The children that the export shows: all of them, as only branches with leaves are made.</summary>
		internal IEnumerable<NameSpaceTreeNode> VisibleChildren => _children.Values;

		/// <summary>The branch of that name below this one, made when it is not there; null when a leaf has the name.</summary>
		internal NameSpaceBranchNode GetOrAddBranch(string name, NamespaceNodeFlags flags)
		{
			NameSpaceTreeNode node;
			if (!_children.TryGetValue(name, out node))
				_children.Add(name, node = new NameSpaceBranchNode(Model, name, flags));
			return node as NameSpaceBranchNode;
		}

		/// <summary>False when a node of its name is there already.</summary>
		internal bool Add(NameSpaceTreeNode node)
		{
			if (_children.ContainsKey(node.Name))
				return false;
			_children.Add(node.Name, node);
			return true;
		}
	}

	internal sealed class NameSpaceRootNode : AbstractNameSpaceContainerNode
	{
		internal NameSpaceRootNode(SymbolConfigDataModel model) : base(model, string.Empty, NamespaceNodeFlags.Normal) { }

		internal override void Visit(INameSpaceTreeVisitor visitor) => visitor.Visit(this);
	}

	internal sealed class NameSpaceBranchNode : AbstractNameSpaceContainerNode
	{
		internal NameSpaceBranchNode(SymbolConfigDataModel model, string name, NamespaceNodeFlags flags) : base(model, name, flags) { }

		internal override void Visit(INameSpaceTreeVisitor visitor) => visitor.Visit(this);
	}

	/// <summary>A variable with symbolic access; the masks: the symbol sets that grant it read, write, execution.</summary>
	internal abstract class NameSpaceLeafNode : NameSpaceTreeNode
	{
		internal readonly ExportedVariable Variable;
		internal uint ReadMask;
		internal uint WriteMask;
		internal uint ExecuteMask;

		protected NameSpaceLeafNode(ExportedVariable variable) : base(variable.Model, variable.NodeName, NamespaceNodeFlags.Normal)
		{
			Variable = variable;
		}
	}

	internal sealed class NameSpaceVariableNode : NameSpaceLeafNode
	{
		internal NameSpaceVariableNode(ExportedVariable variable) : base(variable) { }

		internal override void Visit(INameSpaceTreeVisitor visitor) => visitor.Visit(this);
	}

	/// <summary>A variable at a direct address (AT %I..., %Q..., %M...).</summary>
	internal sealed class NameSpaceDirectAddressVariableNode : NameSpaceLeafNode
	{
		internal readonly string DirectAddress;

		internal NameSpaceDirectAddressVariableNode(ExportedVariable variable) : base(variable)
		{
			DirectAddress = variable.Variable.Address.ToString();
		}

		internal override void Visit(INameSpaceTreeVisitor visitor) => visitor.Visit(this);
	}

	internal sealed class NameSpaceVariablePropertyNode : NameSpaceLeafNode
	{
		internal NameSpaceVariablePropertyNode(ExportedVariable variable) : base(variable) { }

		internal override void Visit(INameSpaceTreeVisitor visitor) => visitor.Visit(this);
	}

	internal sealed class NameSpaceCallPropertyNode : NameSpaceLeafNode
	{
		internal NameSpaceCallPropertyNode(ExportedVariable variable) : base(variable) { }

		internal override void Visit(INameSpaceTreeVisitor visitor) => visitor.Visit(this);
	}
}
