/*
 * Nodes of the frame call tree, from which the code that registers frames with the data sources'
 * frame manager is generated. The basic node only keeps its children and passes every call on to
 * each of them in order. FrameVisualCallTreeNode adds its own part before passing on: a count, a
 * declaration, and statements. FillDeclarations must run before FillImplementation, because it
 * sets the variable name that the statements assign to and register.
 */
using System.Collections;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.VisualElem;

namespace PELTELOR.ElreVia.DataSourcesObject
{
	/// <summary>A node of the frame call tree; what it does is done for each of its children in turn.</summary>
	internal class BasicVisualCallTreeNode : IVisualCallTreeNode
	{
		private readonly List<IVisualCallTreeNode> _children = new List<IVisualCallTreeNode>();

		public BasicVisualCallTreeNode(string stName)
		{
			Name = stName;
		}

		public string Name { get; }

		public int ChildCount => _children.Count;

		public IVisualCallTreeNode GetChild(int nIndex) => _children[nIndex];

		public IVisualCallTreeNode Parent { get; set; }

		public void AddNode(IVisualCallTreeNode node)
		{
			// The node's Parent is set here, but it is not removed from a former parent's list.
			node.Parent = this;
			_children.Add(node);
		}

		public void RemoveNode(IVisualCallTreeNode node)
		{
			// Parent is cleared only when the node really was a child.
			if (_children.Remove(node))
				node.Parent = null;
		}

		public void RemoveAllNodes()
		{
			foreach (IVisualCallTreeNode node in _children)
				node.Parent = null;
			_children.Clear();
		}

		public IVisualCallTreeNode[] GetNodes() => _children.ToArray();

		/// <summary>The names from the root down to this node, separated by dots.</summary>
		protected string CreatePath() => Parent is BasicVisualCallTreeNode parent ? parent.CreatePath() + "." + Name : Name;

		public virtual void Update(IDataSourceObject[] dataSourceObjects)
		{
			foreach (IVisualCallTreeNode node in _children)
				node.Update(dataSourceObjects);
		}

		public virtual void UpdateReplacementPath(ref string stVisu, ref string stName, ref string stReplacement)
		{
			foreach (IVisualCallTreeNode node in _children)
				node.UpdateReplacementPath(ref stVisu, ref stName, ref stReplacement);
		}

		public virtual void CountFrameData(ref int nFrameData, ref int nReplacementInfo)
		{
			foreach (IVisualCallTreeNode node in _children)
				node.CountFrameData(ref nFrameData, ref nReplacementInfo);
		}

		public virtual void FillDeclarations(List<LBHVariable> variables, LanguageModelHelper lmHelp, Hashtable htStrings)
		{
			foreach (IVisualCallTreeNode node in _children)
				node.FillDeclarations(variables, lmHelp, htStrings);
		}

		public virtual void FillImplementation(ISequenceStatement2 result, LanguageModelHelper lmHelp, Hashtable htStrings)
		{
			foreach (IVisualCallTreeNode node in _children)
				node.FillImplementation(result, lmHelp, htStrings);
		}
	}

	/// <summary>
	/// A frame element of a visualisation in the call tree: it registers its path and the count of
	/// its visualisation references with the data sources' frame manager.
	/// </summary>
	internal class FrameVisualCallTreeNode : BasicVisualCallTreeNode
	{
		private readonly List<IVisualizationNode> _replacements;
		private string _stVariable;

		public FrameVisualCallTreeNode(string stInstanceName, List<IVisualizationNode> replacements) : base(stInstanceName)
		{
			_replacements = replacements;
		}

		public override void CountFrameData(ref int nFrameData, ref int nReplacementInfo)
		{
			nFrameData++;
			// A frame counts itself and its replacements before its subtree. A frame with 2
			// replacements that holds a frame with 1 gives 2 frames and 3 replacement infos.
			nReplacementInfo += _replacements.Count;
			base.CountFrameData(ref nFrameData, ref nReplacementInfo);
		}

		public override void FillDeclarations(List<LBHVariable> variables, LanguageModelHelper lmHelp, Hashtable htStrings)
		{
			// The name comes from the list's current length, so with two variables already present
			// it is "frameData2". Names stay distinct while all nodes append to one list.
			_stVariable = "frameData" + variables.Count;
			variables.Add(new LBHVariable(_stVariable, DataSourcesObject.Names.StructFrameRegistrationData));
			base.FillDeclarations(variables, lmHelp, htStrings);
		}

		public override void FillImplementation(ISequenceStatement2 result, LanguageModelHelper lmHelp, Hashtable htStrings)
		{
			ILanguageModelBuilderHelper lmbh = lmHelp.LMBH;
			// Fills the frame's structure with its path and replacement count before registering
			// it.
			result.AddStatement(lmbh.CreateAssignToCompo(lmbh.Var(_stVariable), "sPath", lmbh.Lit(CreatePath())));
			result.AddStatement(lmbh.CreateAssignToCompo(lmbh.Var(_stVariable), "nReplacements", lmbh.Lit(_replacements.Count)));
			// The structure is passed to the frame manager's Register by address.
			result.AddStatement(lmbh.Stmt(lmbh.CreateMethodCallExpression(DataSourcesObject.VariableNames.DatasourcesFrameManager, "Register", lmbh.Adr(lmbh.Var(_stVariable)))));
			base.FillImplementation(result, lmHelp, htStrings);
		}
	}
}
