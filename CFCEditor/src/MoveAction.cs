/*
 * Moves a set of items by a fixed offset as an undoable action, changing only each item's position
 * and keeping its size. Redo adds the offset and then saves a clone of the host's routing table.
 * Undo subtracts the offset and, once a Redo has run, puts that saved table back in place.
 */
using System;
using System.Diagnostics;
using System.Drawing;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
	//###########################################################################
	internal class MoveAction : AbstractAction
	{
		//---------------------------------------------------------------------------
		public MoveAction(IHost host, long[] itemIds, Point offset) : base(host)
		{
			if (itemIds == null)
				throw new ArgumentNullException("itemIds");
			
			_itemIds = itemIds;
			_offset = offset;
		}
		//---------------------------------------------------------------------------
		private long[] _itemIds;
		private Point _offset;
		private ICFCConnectionPathTable _table;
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
			ICFCImplementationObject implObj = GetModifiableImplementationObject();
			Debug.Assert(implObj != null);
			foreach (long id in _itemIds)
			{
				ICFCItem item = implObj.Find(id);
				Debug.Assert(item != null);
				// Example: an offset of (10, -5) takes an item from (110, 35) back to (100, 40).
				item.Bounds = new Rectangle(item.Bounds.X - _offset.X, item.Bounds.Y - _offset.Y, item.Bounds.Width, item.Bounds.Height);
			}
			// The table is null until the first Redo, so an Undo before any Redo leaves the
			// routing table as it is.
			if (_table != null)
			{
				_host.RoutingImplementationObject.RoutingPaths = _table;
			}
			return _itemIds;
		}
		//---------------------------------------------------------------------------
		public override object Redo()
		{
			ICFCImplementationObject implObj = GetModifiableImplementationObject();
			Debug.Assert(implObj != null);
			foreach (long id in _itemIds)
			{
				ICFCItem item = implObj.Find(id);
				Debug.Assert(item != null);
				item.Bounds = new Rectangle(item.Bounds.X + _offset.X, item.Bounds.Y  + _offset.Y, item.Bounds.Width, item.Bounds.Height);
			}

			// The snapshot is taken after the move and replaces any earlier one.
			_table = ((ICloneable)_host.RoutingImplementationObject.RoutingPaths).Clone() as ICFCConnectionPathTable;

			return _itemIds;
		}
		//---------------------------------------------------------------------------
	}
	//###########################################################################
}
