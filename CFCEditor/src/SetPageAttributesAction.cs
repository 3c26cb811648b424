/*
 * Changes a page's size and margin width together as one undoable step. The constructor reads the
 * current size from the page bounds and the current margin width, so it must run before the page
 * is changed; Undo and Redo then find the page again by id and write one pair or the other.
 */
using System;
using System.Drawing;
using System.Diagnostics;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>
	/// Allows changing of the Size and the MarginWidth properties
	/// of a CFCPage in one command.
	/// </summary>
	internal class SetPageAttributesAction: AbstractAction
	{
		private long _pageId;
		private Size _oldSize;
		private int _oldMarginWidth;
		private Size _newSize;
		private int _newMarginWidth;

		internal SetPageAttributesAction(IHost host, long pageId, Size size, int marginWidth)
			: base(host)
		{
			_pageId = pageId;
			_newSize = size;
			_newMarginWidth = marginWidth;
			ICFCImplementationObject implObj = this.GetModifiableImplementationObject();
			Debug.Assert(implObj != null);
			ICFCPage page = implObj.Find(_pageId) as ICFCPage;
			Debug.Assert(page != null);
			_oldSize = page.Bounds.Size;
			_oldMarginWidth = page.MarginWidth;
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
			ICFCPage page = implObj.Find(_pageId) as ICFCPage;
			Debug.Assert(page != null);
			// Only the size comes from the action; the location is read from the page now, so
			// bounds at (10,20) sized 300x200 with a stored size of 200x100 become (10,20) sized
			// 200x100.
			page.Bounds = new Rectangle(page.Bounds.Location, _oldSize);
			page.MarginWidth = _oldMarginWidth;
			return new long[] { _pageId };
		}

		public override object Redo()
		{
			ICFCImplementationObject implObj = this.GetModifiableImplementationObject();
			Debug.Assert(implObj != null);
			ICFCPage page = implObj.Find(_pageId) as ICFCPage;
			Debug.Assert(page != null);
			page.Bounds = new Rectangle(page.Bounds.Location, _newSize);
			page.MarginWidth = _newMarginWidth;
			return new long[] { _pageId };
		}

		#endregion
	}
}
