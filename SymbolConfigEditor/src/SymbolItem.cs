using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.ItemSelectionEditor;
using PELTELOR.ElreVia.SymbolConfigObject;

namespace PELTELOR.ElreVia.SymbolConfigEditor
{
	[Flags]
	public enum ItemFlags
	{
		None = 0,
		/// <summary>The item differs from what the configuration held.</summary>
		Differs = 1,
	}

	/// <summary>
	/// An item of the symbol tree: a structuring item (the roots), a namespace of libraries, a
	/// signature or one of its variables. An item knows its parent from its creation; the caller
	/// places it among the parent's children.
	/// </summary>
	public class SymbolItem : IItem, IEnumerable<SymbolItem>
	{
		private readonly List<SymbolItem> _children = new List<SymbolItem>();

		protected SymbolItem(SymbolItem parent, string stName, Icon icon)
		{
			Parent = parent;
			Name = stName;
			Icon = icon;
		}

		public string Name { get; }

		public IItem Parent { get; }

		public Icon Icon { get; }

		public ItemFlags Flags { get; set; }

		public int ChildCount => _children.Count;

		public IItem GetChildAt(int nIndex) => _children[nIndex];

		public void InsertChild(int nIndex, SymbolItem child) => _children.Insert(nIndex, child);

		public void AddChild(SymbolItem child) => _children.Add(child);

		public IEnumerator<SymbolItem> GetEnumerator() => _children.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		public static SymbolItem CreateStructuringItem(SymbolItem parent, string stText, Icon icon) => new SymbolItem(parent, stText, icon);

		public static SymbolItem CreateNamespaceItem(SymbolItem parent, string stName) => new NamespaceSymbolItem(parent, stName);

		public static SymbolItem CreateSignatureSymbolItem(SymbolItem parent, ISymbolConfigSignature sign, int nProjectHandle) => new SignatureSymbolItem(parent, sign, nProjectHandle);
	}

	public class NamespaceSymbolItem : SymbolItem
	{
		internal NamespaceSymbolItem(SymbolItem parent, string stName) : base(parent, stName, null)
		{
		}
	}

	/// <summary>A program or global variable list, with its variables below it.</summary>
	public class SignatureSymbolItem : SymbolItem
	{
		internal SignatureSymbolItem(SymbolItem parent, ISymbolConfigSignature sign, int nProjectHandle) : base(parent, sign.Name, null)
		{
			Signature = sign;
			ProjectHandle = nProjectHandle;
			foreach (IVariable variable in sign.Variables)
				AddChild(new VariableSymbolItem(this, variable));
		}

		public ISymbolConfigSignature Signature { get; }

		/// <summary>The project that holds the signature; -1 when none is open.</summary>
		public int ProjectHandle { get; }
	}

	/// <summary>A variable that can be given symbolic access; its path is SIGNATURE.VARIABLE.</summary>
	public class VariableSymbolItem : SymbolItem
	{
		internal VariableSymbolItem(SignatureSymbolItem parent, IVariable variable) : base(parent, variable.OrgName, null)
		{
			SymbolPath = parent.Name + "." + variable.OrgName;
		}

		public string SymbolPath { get; }
	}
}
