/*
 * Switches the EN/ENO feature on or off for a set of elements as one undoable action. The outer
 * action picks a single target state from the selection and builds one SingleEnEnoAction per
 * element that must change; its Undo and Redo just pass the modifiable implementation object to
 * each of them. When switching on, each SingleEnEnoAction holds prototypes for a new EN input, an
 * ENO output and their labels. When switching off, it holds the element's existing ones plus the
 * connections on those pins, so that switching back can restore them. Switching on inserts clones
 * at the front of the pin lists, switching off removes them, and both clear the element's
 * routing-table entries.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCEditor
{
	//###########################################################################
	internal class EnEnoAction : AbstractAction
	{
		//---------------------------------------------------------------------------
		public EnEnoAction(IHost host, long[] itemIds) : base(host)
		{
			if (itemIds == null)
				throw new ArgumentNullException("itemIds");
			
			ICFCImplementationObject implObj = GetModifiableImplementationObject();
			Debug.Assert(implObj != null);

			LList<ICFCElement> elements = new LList<ICFCElement>();
			_bEnEno = false;
			// Elements without EN/ENO support and ids that do not resolve to an element are
			// dropped. If any remaining element is off, the target is on, so only a selection that
			// is entirely on gets switched off.
			foreach (long l in itemIds)
			{
				ICFCElement element = implObj.Find(l) as ICFCElement;
				if (element != null && element.HasEnEno)
				{
					elements.Add(element);
					if (!element.EnEno)
						_bEnEno = true;
				}
			}
			LList<long> targets = new LList<long>();
			// Example: A is on, B is off and C lacks EN/ENO. The target is on, so only B becomes a
			// target and A is left alone.
			foreach (ICFCElement element in elements)
			{
				if (element.EnEno != _bEnEno)
					targets.Add(element.Id);
			}
			_itemIds = targets.ToArray();

			//create subActions
			this._subActions = new SingleEnEnoAction[_itemIds.Length];
			// The sub-actions capture each element's state now, at construction, not when Redo
			// first runs.
			for (int i = 0; i < this._itemIds.Length; i++)
			{
				long id = this._itemIds[i];
				ICFCElement element = implObj.Find(id) as ICFCElement;
				Debug.Assert(element != null);
				this._subActions[i] = new SingleEnEnoAction(host, element, this._bEnEno);
			}
		}
		//---------------------------------------------------------------------------
		private long[] _itemIds;
		private bool _bEnEno;
		private SingleEnEnoAction[] _subActions;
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
			foreach (SingleEnEnoAction action in this._subActions)
			{
				action.Undo(implObj);
			}
			return _itemIds;
		}
		//---------------------------------------------------------------------------
		public override object Redo()
		{
			ICFCImplementationObject implObj = GetModifiableImplementationObject();
			Debug.Assert(implObj != null);
			foreach(SingleEnEnoAction action in this._subActions)
			{
				action.Redo(implObj);
			}
			return _itemIds;
		}
		//---------------------------------------------------------------------------
	}
	//###########################################################################
	internal class SingleEnEnoAction
	{
		//---------------------------------------------------------------------------
		public SingleEnEnoAction(IHost host, ICFCElement element, bool bEnEno)
		{
			if (host == null)
				throw new ArgumentNullException("host");

			if (element == null)
				throw new ArgumentNullException("element");

			if (!element.HasEnEno)
				throw new ArgumentException("The specified element does not understand EN/ENO.");

			this._host = host;
			this._nItemId = element.Id;
			this._bEnEno = bEnEno;
			if (_bEnEno)
			{
				if (element.EnEno)
					throw new InvalidOperationException("The specified element has already got the EN/ENO flag.");

				this._enPin = (ICFCPin)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCINPUTPIN);
				this._enoPin = (ICFCPin)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCOUTPUTPIN);
				this._enText = (ICFCText)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCTEXT);
				this._enoText = (ICFCText)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCTEXT);

				Debug.Assert(_enPin != null);
				Debug.Assert(_enoPin != null);
				Debug.Assert(_enText != null);
				Debug.Assert(_enoText != null);

				_enText.Text = "EN";
				_enText.Modifiable = false;
				_enoText.Text ="ENO";
				_enoText.Modifiable = false;

				// Pins that are only now being created have no connections, so there is nothing to
				// re-add or remove later.
				_connections = new ICFCConnection[0];
			}
			else
			{
				if (!element.EnEno)
					throw new InvalidOperationException("The specified element does not have the EN/ENO flag yet.");
    
				// EN is the first input and ENO the first output, and the ENO label sits just
				// after the labels of all inputs.
				this._enPin = element.Inputs[0] as ICFCPin;
				this._enoPin = element.Outputs[0] as ICFCPin;
				this._enText = element.Texts[0] as ICFCText;
				this._enoText = element.Texts[element.Inputs.Count] as ICFCText;

				Debug.Assert(_enPin != null);
				Debug.Assert(_enoPin != null);
				Debug.Assert(_enText != null);
				Debug.Assert(_enoText != null);
				LList<ICFCConnection> cons = new LList<ICFCConnection>();
				// Connections are read from the host's implementation object, not from the
				// modifiable one the other methods are given.
				cons.AddRange(Common.GetAssociatedConnections(host.ImplementationObject, this._enPin));
				cons.AddRange(Common.GetAssociatedConnections(host.ImplementationObject, this._enoPin));
				_connections = cons.ToArray();
			}
		}
		//---------------------------------------------------------------------------
		IHost _host;
		private long _nItemId;
		private bool _bEnEno;
		private ICFCPin _enPin;
		private ICFCPin _enoPin;
		private ICFCText _enText;
		private ICFCText _enoText;
		private ICFCConnection[] _connections;
		//---------------------------------------------------------------------------
		public void Redo(ICFCImplementationObject implObj)
		{
			// Redo applies the target state and Undo applies the opposite one.
			if (this._bEnEno)
				this.SetEnEno(implObj);
			else
				this.ResetEnEno(implObj);
		}
		//---------------------------------------------------------------------------
		public void Undo(ICFCImplementationObject implObj)
		{
			if (this._bEnEno)
				this.ResetEnEno(implObj);
			else
				this.SetEnEno(implObj);
		}
		//---------------------------------------------------------------------------
		private void SetEnEno(ICFCImplementationObject implObj)
		{
			Debug.Assert(implObj != null);

			ICFCElement element = implObj.Find(this._nItemId) as ICFCElement;
			Debug.Assert(element != null);

			element.Inputs.Insert(0, AbstractAction.CreateCloneOfPrototypeItem<ICFCPin>(_enPin, implObj, false));
			element.Outputs.Insert(0, AbstractAction.CreateCloneOfPrototypeItem<ICFCPin>(_enoPin, implObj, false));
			element.Texts.Insert(0, AbstractAction.CreateCloneOfPrototypeItem<ICFCText>(_enText, implObj, false));
			// Inputs.Count already includes the new EN pin here, so the ENO label lands before the
			// first output label. With 2 inputs and 1 output, the labels become EN, in1, in2, ENO,
			// out1.
			element.Texts.Insert(element.Inputs.Count, AbstractAction.CreateCloneOfPrototypeItem<ICFCText>(_enoText, implObj, false));
            
			element.EnEno = true;

			// For an action that switched EN/ENO off, this is where undo reconnects the saved
			// connections, as clones added back to the item list.
			foreach (ICFCConnection con in this._connections)
			{
				implObj.Items.Add(AbstractAction.CreateCloneOfPrototypeItem<ICFCConnection>(con, implObj, false));
			}
			SingleEnEnoAction.RemoveConnections(implObj, element);
		}
		//---------------------------------------------------------------------------
		private static void RemoveConnections(ICFCImplementationObject implObj, ICFCElement element) {
			// Objects without routing support have no routing table, so nothing is cleared for
			// them.
			if( implObj is ICFCRoutingImplementationObject)
				Common.RemoveAllAssociatedConnectionsOutOfRoutingTable((ICFCRoutingImplementationObject)implObj, element);
		}
		//---------------------------------------------------------------------------
		private void ResetEnEno(ICFCImplementationObject implObj)
		{
			Debug.Assert(implObj != null);

			ICFCElement element = implObj.Find(this._nItemId) as ICFCElement;
			Debug.Assert(element != null);

			// The pins and labels removed here are the objects captured at construction.
			element.Inputs.Remove(_enPin);
			element.Outputs.Remove(_enoPin);
			element.Texts.Remove(_enText);
			element.Texts.Remove(_enoText);
            
			element.EnEno = false;

			// Routing entries are cleared while the saved connections are still in the item list;
			// they are removed just after.
			SingleEnEnoAction.RemoveConnections(implObj, element);

			foreach (ICFCConnection con in this._connections)
			{
				// Each connection is looked up by id and removed through its current owning list.
				// The connection must still belong to a list when this runs.
				ICFCConnection current = implObj.Find(con.Id) as ICFCConnection;
				current.OwningList.Remove(current);
			}
		}
		//---------------------------------------------------------------------------
	}
	//###########################################################################
}
