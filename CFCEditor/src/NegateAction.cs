/*
 * Sets or clears the negation flag of the selected pins as one undoable action. The constructor
 * keeps only ids that resolve to pins, records each pin's current flag in a parallel array, and
 * picks one target value. Redo applies that value to every pin, and Undo puts back each recorded
 * value.
 */
using System;
using System.Diagnostics;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
	//###########################################################################
	internal class NegateAction : AbstractAction
	{
		//---------------------------------------------------------------------------
		public NegateAction(IHost host, long[] itemIds) : base(host)
		{
			if (itemIds == null)
				throw new ArgumentNullException("itemIds");
			
			ICFCImplementationObject implObj = GetModifiableImplementationObject();
			Debug.Assert(implObj != null);
			LList<long> pinItems = new LList<long> ();
			LList<bool> oldStates = new LList<bool> ();
			_bNegate = false;
			// Ids that do not resolve to a pin are dropped, so _itemIds and _oldStates stay the
			// same length and order.
			foreach (long l in itemIds)
			{
				ICFCItem item = implObj.Find(l);
				if (item is ICFCPin)
				{
					pinItems.Add(l);
					oldStates.Add(((ICFCPin)item).Negated);
					// The target is true if any pin is not negated, so only an all-negated
					// selection gets cleared. Example: P false and Q true give target true; Redo
					// makes both true, and Undo returns P to false and Q to true.
					if (((ICFCPin)item).Negated == false)
						_bNegate = true;
				}
			}
			_itemIds = pinItems.ToArray();
			_oldStates = oldStates.ToArray();
		}
		//---------------------------------------------------------------------------
		private long[] _itemIds;
		private bool _bNegate;
		private bool[] _oldStates;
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
			int i = 0;
			Debug.Assert(implObj != null);
			foreach (long id in _itemIds)
			{
				ICFCPin pin = implObj.Find(id) as ICFCPin;
				Debug.Assert(pin != null);
				// Undo restores each pin's earlier value.
				pin.Negated = _oldStates[i++];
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
				ICFCPin pin = implObj.Find(id) as ICFCPin;
				Debug.Assert(pin != null);
				pin.Negated = _bNegate;
			}
			return _itemIds;
		}
		//---------------------------------------------------------------------------
	}
	//###########################################################################
}
