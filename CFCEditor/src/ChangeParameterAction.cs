/*
 * Records a parameter's value change as an undoable step, keeping the item id plus the old and new
 * strings. Undo and Redo each look the parameter up again by id in the modifiable implementation
 * object, assign the stored string and return the id in a one-element array.
 */
using System;
using System.Diagnostics;


using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <remarks>
	/// Handles the modification of a parameter value.
	/// </remarks>
	internal class ChangeParameterAction: AbstractAction
	{
		private long _nItemId;
		private string _stOldValue;
		private string _stNewValue;

		public ChangeParameterAction(IHost host, ICFCParameter parameter, string stNewValue)
			: base(host)
		{
			if (parameter == null)
				throw new ArgumentNullException("parameter");

			_nItemId = parameter.Id;
			// The old value is read here, when the action is built, so the action must be created
			// before the parameter's value is changed.
			_stOldValue = parameter.Value;
			_stNewValue = stNewValue;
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

			ICFCParameter parameter = implObj.Find(_nItemId) as ICFCParameter;
			Debug.Assert(parameter != null);

			parameter.Value = _stOldValue;

			return new long[] { _nItemId };
		}

		public override object Redo()
		{
			ICFCImplementationObject implObj = this.GetModifiableImplementationObject();
			Debug.Assert(implObj != null);

			ICFCParameter parameter = implObj.Find(_nItemId) as ICFCParameter;
			Debug.Assert(parameter != null);

			parameter.Value = _stNewValue;

			return new long[] { _nItemId };
		}

		#endregion
	}
}
