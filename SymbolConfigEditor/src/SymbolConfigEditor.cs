/*
 * Shows a checkable tree of the application's variables and keeps the configuration's selected
 * symbol paths in step with the checks. SetObject must come first; it stores the project handle
 * and object Guid, then calls Reload, which builds the item hierarchy, indexes it by path and
 * mirrors it into tree nodes. Checking a node calls Select, which edits the selection, saves the
 * object and syncs the node. _bFilling keeps check changes made by code from re-entering the check
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.SymbolConfigObject;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.SymbolConfigEditor
{
	/// <summary>
	/// The editor of a symbol configuration: the variables of the application's last build under
	/// their programs and global variable lists (those of libraries under the libraries'
	/// namespaces); a checked variable gets symbolic access.
	/// </summary>
	public class SymbolConfigEditor : UserControl, IEditorView, IEditor
	{
		private readonly TreeView _tree = new TreeView { Dock = DockStyle.Fill, CheckBoxes = true, ImageList = new ImageList() };
		/// <summary>
		/// True while code sets checks, so OnAfterCheck ignores the events it raises.
		/// </summary>
		private bool _bFilling;

		public SymbolConfigEditor()
		{
			_tree.AfterCheck += OnAfterCheck;
			Controls.Add(_tree);
		}

		/// <summary>The items of the tree, found by their path (APPLICATION.Variables.SIGNATURE.VARIABLE).</summary>
		internal SymbolItemsCacheByPath Items { get; private set; }

		internal SymbolItem Sentinel { get; private set; }

		public IEditor Editor => this;

		public Control Control => this;

		public string Caption { get; private set; }

		public int ProjectHandle { get; private set; }

		public Guid ObjectGuid { get; private set; }

		/// <summary>
		/// Fetched for modification on every access; Select edits it and then stores it through
		/// Save.
		/// </summary>
		private ISymbolConfigObject SymbolConfig => (ISymbolConfigObject)SystemInstances.ObjectMgr.GetObjectToModify(ProjectHandle, ObjectGuid).Object;

		public void SetObject(int nProjectHandle, Guid objectGuid)
		{
			ProjectHandle = nProjectHandle;
			ObjectGuid = objectGuid;
			Reload();
		}

		/// <summary>Builds the tree anew from the application's signatures; a missing library is reported.</summary>
		public void Reload()
		{
			IMetaObject metaObject = SystemInstances.ObjectMgr.GetObjectToRead(ProjectHandle, ObjectGuid);
			Caption = metaObject.Name;
			ISymbolConfigObject symbols = (ISymbolConfigObject)metaObject.Object;
			// The sentinel root is named after the configuration's parent object and holds the
			// root items that CreateRootNodes adds.
			SymbolItem sentinel = SymbolItem.CreateStructuringItem(null, SystemInstances.ObjectMgr.GetMetaObjectStub(ProjectHandle, metaObject.ParentObjectGuid).Name, null);
			SymbolItem variablesRoot = null, datatypesRoot = null;
			ItemUtilities.CreateRootNodes(sentinel, true, false, ref variablesRoot, ref datatypesRoot);
			ISymbolConfigSignature[] signs = symbols.GetSignatures();
			LDictionary<string, string[]> lib2namespace = ItemUtilities.CreateLib2NamespaceTable(symbols, signs, new ISymbolConfigSignature[0]);
			bool bMissingLibErrorShown;
			ItemUtilities.AddSignatureItemsHierarchically(symbols, signs, variablesRoot, null, lib2namespace, true, out bMissingLibErrorShown, true);
			Sentinel = sentinel;
			// The path cache covers every item, the sentinel included, and is built before the
			// nodes.
			Items = new SymbolItemsCacheByPath(AllItems(sentinel));
			// Checks set while building nodes must not reach Select, which would save the object
			// once for each of them.
			_bFilling = true;
			_tree.BeginUpdate();
			_tree.Nodes.Clear();
			AddNodes(_tree.Nodes, sentinel, symbols);
			_tree.ExpandAll();
			_tree.EndUpdate();
			_bFilling = false;
		}

		private static IEnumerable<SymbolItem> AllItems(SymbolItem item)
		{
			// Depth-first with the parent before its children, so the sentinel comes first.
			yield return item;
			foreach (SymbolItem child in item)
				foreach (SymbolItem descendant in AllItems(child))
					yield return descendant;
		}

		private void AddNodes(TreeNodeCollection nodes, SymbolItem item, ISymbolConfigObject symbols)
		{
			TreeNode node = nodes.Add(item.Name);
			node.Tag = item;
			if (item.Icon != null)
			{
				_tree.ImageList.Images.Add(item.Icon);
				node.ImageIndex = node.SelectedImageIndex = _tree.ImageList.Images.Count - 1;
			}
			VariableSymbolItem variable = item as VariableSymbolItem;
			// Only variables can be checked, and only when their symbol path is already selected
			// in the configuration.
			node.Checked = variable != null && symbols.SelectedSymbols.Contains(variable.SymbolPath);
			foreach (SymbolItem child in item)
				AddNodes(node.Nodes, child, symbols);
		}

		private void OnAfterCheck(object sender, TreeViewEventArgs e)
		{
			if (_bFilling)
				return;
			VariableSymbolItem variable = e.Node.Tag as VariableSymbolItem;
			// Structuring nodes such as programs or lists are unchecked at once, and the guard
			// stops that change from reaching this handler again.
			if (variable == null)
			{
				// only variables are chosen
				_bFilling = true;
				e.Node.Checked = false;
				_bFilling = false;
				return;
			}
			Select(variable, e.Node.Checked);
		}

		/// <summary>Gives the variable symbolic access or takes it away, and stores the configuration.</summary>
		internal void Select(VariableSymbolItem variable, bool bSelected)
		{
			ISymbolConfigObject symbols = SymbolConfig;
			if (bSelected)
				symbols.SelectedSymbols.Add(variable.SymbolPath);
			else
				symbols.SelectedSymbols.Remove(variable.SymbolPath);
			// Every check or uncheck commits the configuration at once, so there is no separate
			// save step.
			Save(true);
			TreeNode node = Find(_tree.Nodes, variable);
			// When Select is called from outside the tree, the node is set to match without
			// raising another save.
			if (node != null && node.Checked != bSelected)
			{
				_bFilling = true;
				node.Checked = bSelected;
				_bFilling = false;
			}
		}

		internal bool IsSelected(VariableSymbolItem variable) => SymbolConfig.SelectedSymbols.Contains(variable.SymbolPath);

		private static TreeNode Find(TreeNodeCollection nodes, SymbolItem item)
		{
			foreach (TreeNode node in nodes)
			{
				// Matched by reference against the item stored in Tag, searching depth-first.
				if (node.Tag == item)
					return node;
				TreeNode found = Find(node.Nodes, item);
				if (found != null)
					return found;
			}
			return null;
		}

		public void Save(bool bCommit)
		{
			SystemInstances.ObjectMgr.SetObject(SystemInstances.ObjectMgr.GetObjectToModify(ProjectHandle, ObjectGuid), bCommit, null);
		}
	}

	[TypeGuid("{E71F4B28-93C6-4D0A-B5E2-0C8A6D3F1B94}")]
	public class SymbolConfigEditorFactory : IEditorViewFactory
	{
		public string Name => Strings.EditorName;

		public string Description => Strings.EditorDescription;

		/// <summary>
		/// Any type that implements ISymbolConfigObject is accepted; embedded types are not looked
		/// at.
		/// </summary>
		public bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes) => typeof(ISymbolConfigObject).IsAssignableFrom(objectType);

		public IEditorView Create() => new SymbolConfigEditor();
	}
}
