/*
 * Records a change of an element's kind of call, reading the old value from the element when the
 * action is built. Undo and Redo assign the stored old or new value, and when the implementation
 * object is a routing implementation object both also call
 * Common.RemoveAllAssociatedConnectionsOutOfRoutingTable for that element. Each returns the
 * element id in a one-element array.
 */
using System;
using System.Diagnostics;

using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <remarks>
	/// This action handles the kind of call change of an implementation element.
	/// </remarks>
	internal class SetKindOfCallAction: AbstractAction 
	{
		private long _nItemId;
		private KindOfCall _oldKindOfCall;
		private KindOfCall _newKindOfCall;

		public SetKindOfCallAction(IHost host, long boxId, KindOfCall newKindOfCall)
			: base(host)
		{
			// The element must exist when the action is built; a missing implementation object or
			// an id that does not resolve to an element throws.
			ICFCImplementationObject implObj = this.GetModifiableImplementationObject();
			ICFCElement element = implObj != null ? implObj.Find(boxId) as ICFCElement : null;
			if (element == null)
				throw new ArgumentNullException("box");

			_nItemId = element.Id;
			_oldKindOfCall = element.KindOfCall;
			_newKindOfCall = newKindOfCall;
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

			ICFCElement element = implObj.Find(_nItemId) as ICFCElement;
			Debug.Assert(element != null);

			// The routing table step runs after this assignment in Undo as well, not only in Redo.
			element.KindOfCall = _oldKindOfCall;
			
			// Remove only the associated routing connections.
			if ((element != null) && (implObj is ICFCRoutingImplementationObject))
			{
				Common.RemoveAllAssociatedConnectionsOutOfRoutingTable(
					(ICFCRoutingImplementationObject)implObj, element);
			}

			return new long[] { element.Id };
		}

		public override object Redo()
		{
			ICFCImplementationObject implObj = this.GetModifiableImplementationObject();
			Debug.Assert(implObj != null);

			ICFCElement element = implObj.Find(_nItemId) as ICFCElement;
			Debug.Assert(element != null);

			element.KindOfCall = _newKindOfCall;

			// Remove only the associated routing connections.
			if ((element != null) && (implObj is ICFCRoutingImplementationObject))
			{
				Common.RemoveAllAssociatedConnectionsOutOfRoutingTable(
					(ICFCRoutingImplementationObject)implObj, element);
			}

			return new long[] { element.Id };
		}

		#endregion
	}
}
