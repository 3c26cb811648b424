/*
 * Moves an element to another owning page as an undoable step, storing page ids rather than page
 * objects. Undo and Redo resolve both the element and the page by id on each call and assign
 * OwningPage only when both are found; otherwise they change nothing but still return the item id.
 */
using System;
using System.Diagnostics;

using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <remarks>
	/// This action sets a new page for an element.
	/// </remarks>
	internal class SetOwningPageAction: AbstractAction 
	{
		private long _itemId;
		private long _oldOwningPageId;
		private long _newOwningPageId;

		internal SetOwningPageAction(IHost host, long itemId, long owningPageId)
			: base(host)
		{
			_itemId = itemId;
			_newOwningPageId = owningPageId;
			ICFCImplementationObject implObj = this.GetModifiableImplementationObject();
			Debug.Assert(implObj != null);
			ICFCElement2 elem = implObj.Find(itemId) as ICFCElement2;
			// If the id is not an ICFCElement2 here, _oldOwningPageId keeps its default 0, and
			// Undo assigns a page only if that id resolves to one.
			if (elem != null)
				_oldOwningPageId = elem.OwningPageId;
		}

		#region IUndoableAction Members

		public override string Description
		{
			get { return String.Empty; }
		}

		public override object Undo()
		{
			ICFCImplementationObject implObj = this.GetModifiableImplementationObject();
			Debug.Assert(implObj != null);
			ICFCElement2 elem = implObj.Find(_itemId) as ICFCElement2;
			ICFCPage page = implObj.Find(_oldOwningPageId) as ICFCPage;
			if (elem != null && page != null)
				elem.OwningPage = page;
			return new long[] { _itemId };
		}

		public override object Redo()
		{
			ICFCImplementationObject implObj = this.GetModifiableImplementationObject();
			Debug.Assert(implObj != null);
			ICFCElement2 elem = implObj.Find(_itemId) as ICFCElement2;
			ICFCPage page = implObj.Find(_newOwningPageId) as ICFCPage;
			if (elem != null && page != null)
				elem.OwningPage = page;
			return new long[] { _itemId };
		}

		#endregion
	}
}
