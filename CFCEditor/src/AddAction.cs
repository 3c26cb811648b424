/*
 * Adds one item to the modifiable implementation object's item list as an undoable action, and
 * takes it out again on undo. Redo inserts a fresh clone of the stored prototype item, either at
 * the stored index or at the end, and returns the ids the caller should refresh. Undo removes the
 * item. For a connection in a routing object, Undo also strips its routing-table entries and those
 * of connections sharing its source pin, then puts back the routing table captured when the action
 * was built.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCEditor
{
	//###########################################################################
	internal class AddAction : AbstractAction
	{
		//---------------------------------------------------------------------------
		public AddAction(IHost host,
						ICFCItem item,
						int nIndex,
						bool bAlwaysAssignNewIds,
						bool assignPageId,
						ICFCConnectionPathTable routingTable
		) : base(host)
		{
			// The routing table is cloned here so later edits to the live table cannot change the
			// snapshot that Undo puts back.
			if (routingTable != null)
				_routingTable = (ICFCConnectionPathTable)((ICloneable)routingTable).Clone();

			if (item == null)
				throw new ArgumentNullException("item");
			
			_item = item;
			_nIndex = nIndex;
			_bAlwaysAssignNewIds = bAlwaysAssignNewIds;
			if (assignPageId)
				base.AssignPageId(item);
		}
		//---------------------------------------------------------------------------
		private ICFCItem _item;
		private int _nIndex;
		private bool _bAlwaysAssignNewIds;
		private ICFCConnectionPathTable _routingTable;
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

			// A negative index means Redo appended. The position found here is kept, so every
			// later Redo reinserts the item at that same slot instead of at the end.
			if (_nIndex < 0)
				_nIndex = implObj.Items.IndexOf(_item);

			//if the added item is a connection, we must delete it from the routing table as well.
			if (_item is ICFCConnection && implObj is ICFCRoutingImplementationObject)
			{
				ICFCConnection con = _item as ICFCConnection;

				//remove connection from routing table
				Common.RemoveConnectionOutOfRoutingTable( ((ICFCRoutingImplementationObject)implObj).RoutingPaths, (ICFCConnection)_item, true);
				// If the source pin cannot be found, only the connection's own routing entry is
				// removed.
				ICFCPin sPin = implObj.Find(con.SourcePinId) as ICFCPin;
				if (sPin != null)
				{
					//remove routungtable-connections between different instances
					IList<ICFCConnection> assocConnections	= Common.GetAssociatedConnections(implObj, sPin);
					if (assocConnections != null && assocConnections.Count > 0)
					{
						foreach (ICFCConnection connection in assocConnections)
						{
							Common.RemoveConnectionOutOfRoutingTable( ((ICFCRoutingImplementationObject)implObj).RoutingPaths, connection, true);
						}
					}
				}
			}

			// Cloning again on each Undo leaves the stored snapshot untouched, so repeated undo
			// and redo cycles put back the same table.
			if ( (implObj is ICFCRoutingImplementationObject) && (_routingTable != null))
				((ICFCRoutingImplementationObject)implObj).RoutingPaths = (ICFCConnectionPathTable)((ICloneable)_routingTable).Clone();
			
			implObj.Items.Remove(_item);

			return new long[]{_item.Id};
		}
		//---------------------------------------------------------------------------
		public override object Redo()
		{
			ICFCImplementationObject implObj = GetModifiableImplementationObject();

			//create new clone
			ICFCItem item = CreateCloneOfPrototypeItem<ICFCItem>(_item, implObj, _bAlwaysAssignNewIds);

			//make sure that only the first time no new ids are created
			_bAlwaysAssignNewIds = false;

			//insert item back
			if (_nIndex < 0)
				implObj.Items.Add(item);
			else
				implObj.Items.Insert(_nIndex, item);
			
			//return result od iob...
			if (item is ICFCConnection)
				return new long[]{((ICFCConnection)item).SourcePinId, ((ICFCConnection)item).DestinationPinId};
			
			// Any item other than a connection reports its own id; a connection reports its two
			// pin ids instead.
			return new long[]{item.Id};
		}
		//---------------------------------------------------------------------------
	}
	//###########################################################################
}
