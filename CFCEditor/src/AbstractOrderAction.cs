using System;
using System.Diagnostics;

using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.CFCObject;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <remarks>
	/// This abstract action is the base respectively for the object order commands
	/// of the editor.
	/// </remarks>
	internal abstract class AbstractOrderAction: AbstractAction
	{
		/// <summary>
		/// Holds all swap actions, while this action has been redone for the first time.
		/// All subsequent calls to Redo may use this list.
		/// </summary>
		private LList<SwapAction> _swapActions;

		/// <summary>
		/// A negative id selects the virtual target page, whose items belong to no page.
		/// </summary>
		private long _selectedPageId;

		protected long[] _itemIds;

		public AbstractOrderAction(IHost host, long[] itemIds, long selectedPageId)
			: base(host)
		{
			if (host == null)
				throw new ArgumentNullException("host");
			if (itemIds == null)
				throw new ArgumentNullException("itemIds");

			// The ids are copied so a later change to the caller's array cannot alter what Undo
			// and Redo return or select.
			_itemIds = new long[itemIds.Length];
			Array.Copy(itemIds, _itemIds, itemIds.Length);
			_selectedPageId = selectedPageId;
		}

		#region IUndoableAction Members

		public override object Undo()
		{
			// Undo replays the recorded moves from last to first, so it assumes Redo has already
			// run once.
			this.UndoSwapping(this.GetModifiableImplementationObject().Items);

			return _itemIds;
		}

		/// <summary>
		/// Gets a value indicating whether this is the first call to Redo.
		/// </summary>
		protected bool FirstRedo
		{
			get { return _swapActions == null; }
		}

		/// <summary>
		/// Returns true, if the items on the given positions
		/// are elements belonging to the sane page.
		/// </summary>
		protected bool CheckSwapping(ICFCImplementationObject implObj, int oldPosition, int newPosition)
		{
			// If the selected page is the virtual target page return immediately.
			// Because elements of the target page do not belong to a page respectively.
			if (_selectedPageId < 0)
				return true;

            // When either item is not an ICFCElement2, the swap is refused.
            ICFCElement2 elem1 = implObj.Items[oldPosition] as ICFCElement2;
			ICFCElement2 elem2 = implObj.Items[newPosition] as ICFCElement2;

			return elem1 != null && elem2 != null &&
				elem1.OwningPageId == elem2.OwningPageId;
		}

		/// <summary>
		/// Gives the index range of the selected page's contents: from the item after the page up
		/// to the item before the next page. For items [P1, a, b, P2, c] with P1 selected, the
		/// range is 1..2.
		/// </summary>
		protected void GetPositionRange(ICFCImplementationObject implObj,
			out int firstPosition, out int lastPosition)
		{
			// At the virtual target page all other elements that do not belong (visually)
			// to a page may be ordered (like return conns, especially of section conns).
			if (_selectedPageId < 0)
			{
				firstPosition = 0;
				lastPosition = implObj.Items.Count - 1;
				return;
			}

			// The selected page is expected to be in the list; if it is not found, the range would
			// start at 0.
			int iTgtPage = -1;
			// Searching for the target page and calculation of first and last position.
			for (int i = 0; i < implObj.Items.Count; ++i)
			{
				if (implObj.Items[i].Id == _selectedPageId)
				{
					iTgtPage = i;
					break;
				}
			}

			Debug.Assert(iTgtPage >= 0);
			firstPosition = iTgtPage + 1;
			lastPosition = implObj.Items.Count - 1;

			// Search for last position
			for (int i = iTgtPage + 1; i < implObj.Items.Count; ++i)
			{
				if (implObj.Items[i] is ICFCPage)
				{
					lastPosition = i - 1;
					break;
				}
				// NB: Also at last position no elements that
				// do not belong to a page may be ordered,
				// so there is no need for calculating the last position
				// upon non page only existance.
			}
		}

		/// <summary>
		/// Each entry is a remove-then-insert pair of indices, stored in the order it happened, so
		/// the list can be replayed forwards or undone backwards.
		/// </summary>
		protected void RecordSwapping(int nOldPosition, int nNewPosition)
		{
			if (_swapActions == null)
				_swapActions = new LList<SwapAction>();
			_swapActions.Add(new SwapAction(nOldPosition, nNewPosition));
		}

		protected void RedoSwapping(ICFCItemList list)
		{
			Debug.Assert(_swapActions != null);
			for (int iAction = 0; iAction < _swapActions.Count; ++iAction)
			{
				SwapAction swapAction = _swapActions[iAction];
				swapAction.Redo(list);
			}
		}

		/// <summary>
		/// The moves are undone in reverse because every index refers to the list exactly as it
		/// stood right after the moves before it.
		/// </summary>
		protected void UndoSwapping(ICFCItemList list)
		{
			if (_swapActions == null)
				return;
			for (int iAction = _swapActions.Count - 1; iAction >= 0; --iAction)
			{
				SwapAction swapAction = _swapActions[iAction];
				swapAction.Undo(list);
			}
		}

		#endregion
	}

	/// <remarks>
	/// This action handles the order command 'move object up'.
	/// </remarks>
	internal class MoveUpAction: AbstractOrderAction
	{
		public MoveUpAction(IHost host, long[] selectedItemIds, long selectedPageId)
			: base(host, selectedItemIds, selectedPageId)
		{}

		public override string Description
		{
			get { return String.Empty; }
		}

		public override object Redo()
		{
			ICFCImplementationObject implObj = this.GetModifiableImplementationObject();
			Debug.Assert(implObj != null);

			if (this.FirstRedo)
			{
				// This is the index of the last execution object seen, which a selected item can
				// jump ahead of. Starting with bLastWasSelected true stops the first execution
				// object from moving.
				int nMaxExPos = 0;
				bool bLastWasSelected = true;

				for (int i = 0; i < implObj.Items.Count; ++i)
				{
					ICFCItem item = implObj.Items[i];

					// only execution objects
					bool bIsExecutionObject = implObj.GetExecutionOrder(item) >= 0;
					// test if it's one of our selected objects
					bool bIsSelected = Array.IndexOf(_itemIds, item.Id) >= 0;

					if (bIsExecutionObject)
					{
						// A selected item directly after another selected item keeps its place, so
						// a block of selected items keeps its order and does not leapfrog itself.
						if (bIsSelected                  // we should be moving up
							&& !bLastWasSelected            // there's someone to move over
							&& this.CheckSwapping(implObj, i, nMaxExPos)) // belong to the same page
						{
							// swap it
							implObj.Items.RemoveAt(i);
							// Inserting at nMaxExPos only pushes items along up to i, so indices
							// after i, and the loop's next item, stay valid.
							implObj.Items.Insert(nMaxExPos, item);
							// record the swapping for the redo.
							this.RecordSwapping(i, nMaxExPos);
						}
						else
						{
							// save this box to avoid combination with another box
							bLastWasSelected = bIsSelected;
						}

						// now this one is the last
						nMaxExPos = i;
					}
				}
			}
			else
			{
				// Redo all previously recorded swapping instead.
				this.RedoSwapping(implObj.Items);
			}

			return _itemIds;
		}
	}

	/// <remarks>
	/// This action handles the order command 'move object down'.
	/// </remarks>
	internal class MoveDownAction: AbstractOrderAction
	{
		public MoveDownAction(IHost host, long[] selectedItemIds, long selectedPageId)
			: base(host, selectedItemIds, selectedPageId)
		{
		}

		#region IUndoableAction Members

		public override string Description
		{
			get { return String.Empty; }
		}

		public override object Redo()
		{
			ICFCImplementationObject implObj = this.GetModifiableImplementationObject();
			Debug.Assert(implObj != null);

			if (this.FirstRedo)
			{
				// This mirrors MoveUp while walking from the end, so nMinExPos is the next
				// execution object below.
				int nMinExPos = 0;
				bool bLastWasSelected = true;

				for (int i = implObj.Items.Count - 1; i >= 0; --i)
				{
					ICFCItem item = implObj.Items[i];

					// only execution objects
					bool bIsExecutionObject = implObj.GetExecutionOrder(item) >= 0;
					// test if it's one of our selected objects
					bool bIsSelected = Array.IndexOf(_itemIds, item.Id) >= 0;

					if (bIsExecutionObject)
					{
						if (bIsSelected                  // we should be moving down
							&& !bLastWasSelected            // there's someone to move below
							&& this.CheckSwapping(implObj, i, nMinExPos)) // belong to the same page
						{
							// swap it
							implObj.Items.RemoveAt(i);
							// Removing at i and inserting at the larger index nMinExPos only
							// shifts items above i, which the loop has already passed.
							implObj.Items.Insert(nMinExPos, item);
							// record the swapping for the redo.
							this.RecordSwapping(i, nMinExPos);
						}
						else
						{
							// save this box to avoid combination with another box
							bLastWasSelected = bIsSelected;
						}

						// now this one is the last
						nMinExPos = i;
					}
				}
			}
			else
			{
				// Redo all previously recorded swapping instead.
				this.RedoSwapping(implObj.Items);
			}

			return _itemIds;
		}

		#endregion
	}

	/// <remarks>
	/// This action handles the order command 'send object to front'.
	/// </remarks>
	internal class SendToFrontAction: AbstractOrderAction
	{
		public SendToFrontAction(IHost host, long[] selectedItemIds, long selectedPageId)
			: base(host, selectedItemIds, selectedPageId)
		{
		}

		#region IUndoableAction Members

		public override string Description
		{
			get { return String.Empty; }
		}

		public override object Redo()
		{
			ICFCImplementationObject implObj = this.GetModifiableImplementationObject();
			Debug.Assert(implObj != null);

			if (this.FirstRedo)
			{
				int nDestPosition;
				int nEndPosition;
				// nEndPosition is not used here; only the start of the range is needed.
				this.GetPositionRange(implObj, out nDestPosition, out nEndPosition);

				for (int i = 0; i < implObj.Items.Count; ++i)
				{
					ICFCItem item = implObj.Items[i];

					// only execution objects
					bool bIsExecutionObject = implObj.GetExecutionOrder(item) >= 0;
					// test if it's one of our selected objects
					bool bIsSelected = Array.IndexOf(_itemIds, item.Id) >= 0;

					if (bIsExecutionObject)
					{
						if (bIsSelected) // we should be sending the object to the front
						{
							// swap it
							implObj.Items.RemoveAt(i);
							// Selected items are gathered at the start of the range in their
							// current order. Each insert lands at or before i, so the item at i+1
							// is never skipped.
							implObj.Items.Insert(nDestPosition, item);
							// record the swapping for the redo.
							this.RecordSwapping(i, nDestPosition);
							++nDestPosition;
						}
					}
				}

			}
			else
			{
				// Redo all previously recorded swapping instead.
				this.RedoSwapping(implObj.Items);
			}

			return _itemIds;
		}

		#endregion
	}

	/// <remarks>
	/// This action handles the order command 'send object to back'.
	/// </remarks>
	internal class SendToBackAction: AbstractOrderAction
	{
		public SendToBackAction(IHost host, long[] selectedItemIds, long selectedPageId)
			: base(host, selectedItemIds, selectedPageId)
		{
		}

		#region IUndoableAction Members

		public override string Description
		{
			get { return null; }
		}

		public override object Redo()
		{
			ICFCImplementationObject implObj = this.GetModifiableImplementationObject();
			Debug.Assert(implObj != null);

			if (this.FirstRedo)
			{
				int nStartPosition;
				int nDestPosition;
				// Only the range end is used as the destination; nStartPosition is not read.
				this.GetPositionRange(implObj, out nStartPosition, out nDestPosition);

				for (int i = implObj.Items.Count - 1; i >= 0; --i)
				{
					ICFCItem item = implObj.Items[i];

					// only execution objects
					bool bIsExecutionObject = implObj.GetExecutionOrder(item) >= 0;
					// test if it's one of our selected objects
					bool bIsSelected = Array.IndexOf(_itemIds, item.Id) >= 0;

					if (bIsExecutionObject)
					{
						if (bIsSelected) // we should be sending the object to the back
						{
							// swap it
							implObj.Items.RemoveAt(i);
							// Each selected item found while walking backwards goes to the end of
							// the range. The position then moves down one, so the earlier selected
							// items end up in front of the later ones.
							implObj.Items.Insert(nDestPosition, item);
							// record the swapping for the redo.
							this.RecordSwapping(i, nDestPosition);
							--nDestPosition;
						}
					}
				}
			}
			else
			{
				// Redo all previously recorded swapping instead.
				this.RedoSwapping(implObj.Items);
			}

			return _itemIds;
		}

		#endregion
	}

	/// <remarks>
	/// This action handles the action 'set object execution order'.
	/// </remarks>
	internal class SetExecutionOrderAction: AbstractOrderAction
	{
		/// <summary>
		/// Holds the execution order (runtime property) the selected item will have.
		/// </summary>
		private int _nNewOrder;

		public SetExecutionOrderAction(IHost host, long nSelectedItemId, int nNewOrder, long selectedPageId)
			: base(host, new long[] { nSelectedItemId }, selectedPageId)
		{
			_nNewOrder = nNewOrder;
		}

		#region IUndoableAction Members

		public override string Description
		{
			get { return null; }
		}

		public override object Redo()
		{
			ICFCImplementationObject implObj = this.GetModifiableImplementationObject();
			Debug.Assert(implObj != null);
		
			if (this.FirstRedo)
			{
				// The item is removed first, so any index after nCurrPos is shifted by one
				// relative to the original list.
				ICFCItem item = implObj.Find(_itemIds[0]);
				Debug.Assert(item != null);
				int nCurrPos = implObj.Items.IndexOf(item);
				Debug.Assert(nCurrPos >= 0);

				// First remove the item from the list.
				implObj.Items.RemoveAt(nCurrPos);

				// Now search for the position after the first item if it has the same execution order.
				int i = 0;
				for (; i < implObj.Items.Count; ++i)
				{
					ICFCItem item2 = implObj.Items[i];
					// The item is placed just before the first item that already has the requested
					// execution order, and so takes over that order.
					if (implObj.GetExecutionOrder(item2) == _nNewOrder)
					{
						// Insert it before the position.
						implObj.Items.Insert(i, item);
						this.RecordSwapping(nCurrPos, i);
						return _itemIds;
					}
				}
				// Otherwise insert it at the end and record swapping.
				implObj.Items.Insert(i, item);
				this.RecordSwapping(nCurrPos, i);

				return _itemIds;
			}
			else
			{
				// Redo all previously recorded swapping instead.
				this.RedoSwapping(implObj.Items);
			}

			return _itemIds;
		}

		#endregion
	}

	/// <remarks>
	/// This abstract action is the base respectively for the page order commands
	/// of the editor.
	/// </remarks>
	internal abstract class AbstractPageOrderAction: AbstractAction
	{
		/// <summary>
		/// Holds all swap actions, while this action has been redone for the first time.
		/// All subsequent calls to Redo may use this list.
		/// </summary>
		private LList<SwapAction> _swapActions;

		/// <summary>
		/// The page is identified by id, and its items are those that follow it up to the next
		/// page.
		/// </summary>
		protected long _pageId;

		public AbstractPageOrderAction(IHost host, long pageId)
			: base(host)
		{
			if (host == null)
				throw new ArgumentNullException("host");

			_pageId = pageId;
		}

		#region IUndoableAction Members

		public override object Undo()
		{
			this.UndoSwapping(this.GetModifiableImplementationObject().Items);

			return new long[] { _pageId };
		}

		/// <summary>
		/// Gets a value indicating whether this is the first call to Redo.
		/// </summary>
		protected bool FirstRedo
		{
			get { return _swapActions == null; }
		}

		protected void RecordSwapping(int oldPosition, int newPosition)
		{
			if (_swapActions == null)
				_swapActions = new LList<SwapAction>();
			_swapActions.Add(new SwapAction(oldPosition, newPosition));
		}

		protected void RedoSwapping(ICFCItemList list)
		{
			Debug.Assert(_swapActions != null);
			for (int iAction = 0; iAction < _swapActions.Count; ++iAction)
			{
				SwapAction swapAction = _swapActions[iAction];
				swapAction.Redo(list);
			}
		}

		protected void UndoSwapping(ICFCItemList list)
		{
			if (_swapActions == null)
				return;
			for (int iAction = _swapActions.Count - 1; iAction >= 0; --iAction)
			{
				SwapAction swapAction = _swapActions[iAction];
				swapAction.Undo(list);
			}
		}

		#endregion
	}

	/// <remarks>
	/// This action performs the order command 'Move page up'.
	/// </remarks>
	internal class MovePageUpAction: AbstractPageOrderAction
	{
		public MovePageUpAction(IHost host, long pageId)
			: base(host, pageId)
		{
		}

		#region IUndoableAction members

		public override string Description
		{
			get { return String.Empty; }
		}

		public override object Redo()
		{
			ICFCImplementationObject implObj = this.GetModifiableImplementationObject();
			Debug.Assert(implObj != null);

			if (this.FirstRedo)
			{
				// The page is moved together with all items after it, up to the next page, to the
				// position of the page before it. With no earlier page, nDestPos stays 0.
				int nPagePos = implObj.Items.IndexOf(_pageId);
				int nDestPos = 0;

				// calculate existing position before current page:
				for (int i = nPagePos - 1; i >= 0; --i)
				{
					if (implObj.Items[i] is ICFCPage)
					{
						nDestPos = i;
						break;
					}
				}

				for (int i = nPagePos; i < implObj.Items.Count; ++i)
				{
					ICFCItem item = implObj.Items[i];
					// The first pass takes the page itself; any other item counts as page content
					// until another page is reached.
					if (!(item is ICFCPage && item.Id != _pageId))
					{
						// Because nDestPos is never greater than i, each item comes back out at
						// i+1, so i keeps pointing at the next unvisited item.
						implObj.Items.RemoveAt(i);
						implObj.Items.Insert(nDestPos, item);
						this.RecordSwapping(i, nDestPos);
						++nDestPos;
					}
					else
						break;	// after current page comes an other page
				}
			}
			else
			{
				// Redo all the recorded swapping.
				this.RedoSwapping(implObj.Items);
			}

			return new long[] { _pageId };
		}

		#endregion
	}

	/// <remarks>
	/// This action performs the order command 'Move page down'.
	/// </remarks>
	internal class MovePageDownAction: AbstractPageOrderAction
	{
		public MovePageDownAction(IHost host, long pageId)
			: base(host, pageId)
		{
		}

		#region IUndoableAction Members

		public override string Description
		{
			get { return String.Empty; }
		}

		public override object Redo()
		{
			ICFCImplementationObject implObj = this.GetModifiableImplementationObject();
			Debug.Assert(implObj != null);

			if (this.FirstRedo)
			{
				int nPagePos = implObj.Items.IndexOf(_pageId);
				// This holds the id of the next page, not its index. -1 means there is no next
				// page, and then nothing is recorded.
				long nPageAfterBeginsPos = -1;

				// calculate next page position beginning from current page:
				for (int i = nPagePos + 1; i < implObj.Items.Count; ++i)
				{
					if (implObj.Items[i] is ICFCPage)
					{
						nPageAfterBeginsPos = implObj.Items[i].Id;
						break;
					}
				}

				// if no page exists after current page -> just do nothing
				if (nPageAfterBeginsPos != -1)
				{
					// first we need the PageQuits position
					int nPageAfterBeginsPos2 = implObj.Items.IndexOf(nPageAfterBeginsPos);
					int nDestPos = 0;

					// calculate existing position before current page:
					for (int i = nPageAfterBeginsPos2 - 1; i >= 0; --i)
					{
						if (implObj.Items[i] is ICFCPage)
						{
							nDestPos = i;
							break;
						}
					}

					// if no page exists before current page nDestPos
					// correctly initializes to 0.

					for (int i = nPageAfterBeginsPos2; i < implObj.Items.Count; ++i)
					{
						ICFCItem item = implObj.Items[i];
						if (!(item is ICFCPage && item.Id != nPageAfterBeginsPos))
						{
							implObj.Items.RemoveAt(i);
							implObj.Items.Insert(nDestPos, item);
							this.RecordSwapping(i, nDestPos);
							++nDestPos;
						}
						else
							break;	// after current page comes an other page
					}
				}
			}
			else
			{
				// Redo all the recorded swapping.
				this.RedoSwapping(implObj.Items);
			}

			return new long[] { _pageId };
		}

		#endregion
	}

	/// <remarks>
	/// This action performs the order command 'Move page to front'.
	/// </remarks>
	internal class SendPageToFrontAction: AbstractPageOrderAction
	{
		public SendPageToFrontAction(IHost host, long pageId)
			: base(host, pageId)
		{
		}

		#region IUndoableAction members

		public override string Description
		{
			get { return String.Empty; }
		}

		public override object Redo()
		{
			ICFCImplementationObject implObj = this.GetModifiableImplementationObject();
			Debug.Assert(implObj != null);

			if (this.FirstRedo)
			{
				// The page and its contents are moved to index 0, one item at a time, in order.
				int nPagePos = implObj.Items.IndexOf(_pageId);
				int nDestPos = 0;

				for (int i = nPagePos; i < implObj.Items.Count; ++i)
				{
					ICFCItem item = implObj.Items[i];
					if (item is ICFCPage && item.Id != _pageId)
						break;

					implObj.Items.RemoveAt(i);
					implObj.Items.Insert(nDestPos, item);
					this.RecordSwapping(i, nDestPos);
					++nDestPos;
				}
			}
			else
			{
				// Redo all the recorded swapping.
				this.RedoSwapping(implObj.Items);
			}

			return new long[] { _pageId };
		}

		#endregion
	}

	/// <remarks>
	/// This action performs the order command 'Move page to back'.
	/// </remarks>
	internal class SendPageToBackAction: AbstractPageOrderAction
	{
		public SendPageToBackAction(IHost host, long pageId)
			: base(host, pageId)
		{
		}

		#region IUndoableAction Members

		public override string Description
		{
			get { return String.Empty; }
		}

		public override object Redo()
		{
			ICFCImplementationObject implObj = this.GetModifiableImplementationObject();
			Debug.Assert(implObj != null);

			if (this.FirstRedo)
			{
				int nPagePos = implObj.Items.IndexOf(_pageId);
				// Every item is placed at the end. i stays at nPagePos and keeps reading the
				// item that moves in behind it.
				int nDestPos = implObj.Items.Count - 1;

				for (int i = nPagePos, nMoved = 0; nMoved < implObj.Items.Count - nPagePos; ++nMoved)
				{
					ICFCItem item = implObj.Items[i];
					if (item is ICFCPage && item.Id != _pageId)
						break;

					implObj.Items.RemoveAt(i);
					implObj.Items.Insert(nDestPos, item);
					this.RecordSwapping(i, nDestPos);
				}
			}
			else
			{
				// Redo all the recorded swapping.
				this.RedoSwapping(implObj.Items);
			}

			return new long[] { _pageId };
		}

		#endregion
	}

	/// <summary>
	/// A small helper class containing original information of a swap operation.
	/// </summary>
	internal class SwapAction
	{
		private int _nOldPosition;
		private int _nNewPosition;

		public SwapAction(int nOldPosition, int nNewPosition)
		{
			_nOldPosition = nOldPosition;
			_nNewPosition = nNewPosition;
		}

		public void Redo(ICFCItemList list)
		{
			Debug.Assert(list != null);
			ICFCItem item = list[_nOldPosition];
			list.RemoveAt(_nOldPosition);
			list.Insert(_nNewPosition, item);
		}

		public void Undo(ICFCItemList list)
		{
			Debug.Assert(list != null);
			// The item is looked for at its new index, which only holds if the list is in the
			// state Redo left it in.
			ICFCItem item = list[_nNewPosition];
			list.RemoveAt(_nNewPosition);
			list.Insert(_nOldPosition, item);
		}
	}
}
