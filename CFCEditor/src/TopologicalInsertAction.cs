/*
 * Inserts a clone of one item into the implementation object's item list as an undoable action.
 * The insert position is derived from where the item sits on the page relative to other elements.
 * The first Redo computes the index and keeps it, so later Redos and every Undo use the same slot.
 */
using System;
using System.Diagnostics;

using PELTELOR.ElreVia.CFCObject;

namespace PELTELOR.ElreVia.CFCEditor
{
	//###########################################################################
	internal class TopologicalInsertAction : AbstractAction
	{
		//---------------------------------------------------------------------------
		private ICFCItem _item;
		private bool _alwaysAssignNewIds = false;
		private int _index = -1;
		//---------------------------------------------------------------------------
		public TopologicalInsertAction(IHost host, ICFCItem item, bool alwaysAssignNewIds) : base(host)
		{
			if (host == null)
				throw new ArgumentNullException("host");

			if (item == null)
				throw new ArgumentNullException("item");

			_item = item;
			_alwaysAssignNewIds = alwaysAssignNewIds;
			AssignPageId(item);
		}
		//---------------------------------------------------------------------------
		public override string Description
		{
			get
			{
				return String.Empty;
			}
		}
		//---------------------------------------------------------------------------
		public override object Undo()
		{
			// Undo removes by position, relying on the clone still being at the stored index.
			GetModifiableImplementationObject().Items.RemoveAt(_index);
			_item.OwningList = null;
			return new long[]{_item.Id};
		}
		//---------------------------------------------------------------------------
		public override object Redo()
		{
			ICFCImplementationObject implObj = GetModifiableImplementationObject();
			Debug.Assert(implObj != null);
			long pageId;
			// Elements are compared only when they belong to the one selected page; with no page
			// or several pages selected, the page id is -1.
			if( (_host.SelectedPageIds == null ) || (_host.SelectedPageIds.Length != 1))
				pageId	= -1;
			else
				pageId	= _host.SelectedPageIds[0];
			if (_index < 0)
			{
				if(implObj.Items.Count == 0)
					_index = 0;
				else
				{
					int nearestNegHorzFromTop	= -1;
					int nearestPosHorzFromTop	= -1;
					int nearestNegVertFromTop	= -1;
					int curVertPos				= -1;
					int curHorzPos				= -1;
					int eleHorzPos				= -1;
					int lastHorzPos				= -1;
					int nearestPosIndex			= -1;
					int nearestHorzIndex		= -1;
					int nearestNegIndex			= 0;
					// seek the nearest item
					for (int i = 0; i <implObj.Items.Count;i++)
					{
						ICFCElement2 ele = implObj.Items[i] as ICFCElement2;
						if (ele != null && ele.OwningPageId == pageId)
						{
							eleHorzPos	= ele.Bounds.X;
							// A positive vertical distance means the element lies lower than the
							// new item; elements above it are ignored.
							curVertPos	= ele.Bounds.Y - _item.Bounds.Y;
							// Tracks the element with the smallest positive vertical distance,
							// which is the nearest one below.
							if ((curVertPos > 0 && curVertPos < nearestPosHorzFromTop) ||
								(curVertPos > 0 && nearestPosHorzFromTop < 0))
							{
								nearestPosHorzFromTop	= curVertPos;
								nearestPosIndex			= i;
							}
							if ((curVertPos > 0 && curVertPos < nearestNegVertFromTop) ||
								(curVertPos > 0 && nearestNegVertFromTop < 0))
							{
								if(curVertPos == nearestNegVertFromTop)
								{
									if(eleHorzPos < lastHorzPos)
										nearestNegIndex		= i;
								}
								else
									nearestNegIndex		= i;
								nearestNegVertFromTop	= curVertPos;
								lastHorzPos				= eleHorzPos;
							}
							// An element on exactly the same row sets the row value to 0. It stays
							// 0 for the rest of the scan, since later elements below no longer
							// pass the checks above.
							if (curVertPos == 0)
							{
								nearestPosHorzFromTop	= 0;
								curHorzPos				= eleHorzPos - _item.Bounds.X;
								// Among same-row elements, the nearest one strictly to the right
								// wins.
								if ((curHorzPos > 0 && curHorzPos < nearestNegHorzFromTop) || 
									(curHorzPos > 0 && nearestNegHorzFromTop < 0))
								{
									nearestNegHorzFromTop	= curHorzPos;
									nearestHorzIndex		= i;
								}
							}
						}
					}
					// The item is inserted before the chosen element. Example: item at (50, 100),
					// A at (200, 100), B at (0, 140). A is on the same row to the right, so A's
					// index is used; without A, B's index would be used.
					if (nearestPosHorzFromTop > 0)
					{
						if (nearestNegVertFromTop > 0)
							_index	= nearestNegIndex;
						else
							_index	= nearestPosIndex;
					}
					else if(nearestPosHorzFromTop == 0) // on the same line
					{
						if (nearestNegHorzFromTop > 0)
							_index	= nearestHorzIndex;
						else if (nearestNegVertFromTop > 0)
							_index	= nearestNegIndex;
						else
							_index	= -1;
					}
					else
						_index	= -1;
				}
				if (_index == -1)
				{
					// With no match and no single page selected, the item goes at the end of the
					// list.
					if (pageId == -1)
						_index	= implObj.Items.Count;
					else  // if there is not item before and above the paste item ,
					{	// put it after the selected item in the selected page
						_index	= implObj.Items.IndexOf(pageId) + 1;
						// Walks forward from just after the selected page's entry to the next page
						// or the end, so the item lands last among that page's items.
						while (_index < implObj.Items.Count)
						{
							if (implObj.Items[_index] is ICFCPage)
								break;

							_index ++;
						}
					}
				}
			}
			Debug.Assert(_index >= 0);
			ICFCItem i2 = CreateCloneOfPrototypeItem<ICFCItem>(_item, implObj, _alwaysAssignNewIds);
			implObj.Items.Insert(_index, i2);
			// Only the first Redo passes the caller's choice to assign new ids; later ones pass
			// false.
			_alwaysAssignNewIds = false;
			return new long[]{_item.Id};
		}
		//---------------------------------------------------------------------------
	}
	//###########################################################################
}
