/*
 * Records a change of one pin's set/reset reference so it can be undone and redone. The
 * constructor reads the pin's current value from the host's implementation object and keeps it
 * beside the requested new value. Redo and Undo find the pin again by id in the modifiable
 * implementation object and write the new or old value through a helper that handles both pin
 * interfaces. Each returns a one-element array holding the pin's id.
 */
using System;
using System.Diagnostics;

using PELTELOR.ElreVia.CFCObject;

namespace PELTELOR.ElreVia.CFCEditor
{
	internal class SetResetRefAction : AbstractAction
	{
		//---------------------------------------------------------------------------
		private long _nItemId;
		private SetResetRef _oldSetResetRef;
		private SetResetRef _newSetResetRef;
		//---------------------------------------------------------------------------
		public SetResetRefAction(IHost host, long nItemId, SetResetRef newSetResetRef) : base(host)
		{
			// The pin object is not stored. Only its id is kept, and Undo and Redo look it up
			// again.
			ICFCPin pin = host.ImplementationObject.Find(nItemId) as ICFCPin;
			Debug.Assert(pin != null);
			_nItemId = nItemId;
			// For a pin without the newer interface, the old value comes from SetReset. The enum
			// cast maps by underlying numeric value.
			_oldSetResetRef = pin is ICFCPin2 ? ((ICFCPin2)pin).SetResetRef : (SetResetRef)pin.SetReset;
			_newSetResetRef = newSetResetRef;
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
			ICFCImplementationObject implObj = GetModifiableImplementationObject();
			Debug.Assert(implObj != null);
			ICFCPin pin = implObj.Find(_nItemId) as ICFCPin;
			Debug.Assert(pin != null);
			// These asserts run only in debug builds. Release builds go on without checking.
			Debug.Assert(pin.HasSetReset);
			
			//restore previous value
			SetSetResetRef(pin, _oldSetResetRef);

			return new long[]{_nItemId};
		}
		//---------------------------------------------------------------------------
		public override object Redo()
		{
			ICFCImplementationObject implObj = GetModifiableImplementationObject();
			Debug.Assert(implObj != null);
			ICFCPin pin = implObj.Find(_nItemId) as ICFCPin;
			Debug.Assert(pin != null);
			Debug.Assert(pin.HasSetReset);

			//apply new value
			SetSetResetRef(pin, _newSetResetRef);

			return new long[]{_nItemId};
		}
		//---------------------------------------------------------------------------
		private static void SetSetResetRef(ICFCPin pin, SetResetRef ssr)
		{
			// Newer pins store the value directly, including NotSupported.
			if (pin is ICFCPin2)
				((ICFCPin2)pin).SetResetRef	= ssr;
			else
			{
				// Older pins have no representation for NotSupported, so that value is skipped and
				// the pin keeps what it had.
				if (ssr != SetResetRef.NotSupported)	//support NotSupported, but don't set this value!
					pin.SetReset				= (SetReset)ssr;
			}
		}
		//---------------------------------------------------------------------------
	}
}
