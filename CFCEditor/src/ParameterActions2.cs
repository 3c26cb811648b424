/*
 * Two undoable actions on an element's parameter list: one clears every parameter and one adds a
 * single parameter. Both find the element by id through the modifiable implementation object when
 * built and again on each Undo or Redo, so they keep only the id and parameter objects, not the
 * element itself. Parameters put back into the list are clones made by CreateCloneOfPrototypeItem,
 * not the stored objects.
 */
using System;
using System.Diagnostics;

using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <remarks>
	/// Handles the clear action of all parameters of an implementation element.
	/// </remarks>
	internal class ClearParametersAction: AbstractAction
	{
		private long _nItemId;
		// Copy of the old element parameters.
		private ICFCParameter[] _parameters;

		public ClearParametersAction(IHost host, long elementId)
			: base(host)
		{
			// The lookup runs in the constructor, so the element must already exist when the
			// action is created; a missing implementation object and an id that is not an element
			// both end in the exception below.
			ICFCImplementationObject implObj = this.GetModifiableImplementationObject();
			ICFCElement elem = implObj != null ? implObj.Find(elementId) as ICFCElement : null;
			if (elem == null)
				throw new ArgumentNullException("element");

			_nItemId = elem.Id;
			// The snapshot is taken before any Redo clears the list, so Undo can rebuild it; with
			// no parameters the array is empty and Undo adds nothing.
			_parameters = new ICFCParameter[elem.Parameters.Count];
			elem.Parameters.CopyTo(_parameters, 0);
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

			ICFCElement elem = implObj.Find(_nItemId) as ICFCElement;
			Debug.Assert(elem != null);

			// Clones are added in the snapshot's order, after whatever the list holds at that
			// point.
			foreach (ICFCParameter param in _parameters)
			{
				ICFCParameter clone =
					AbstractAction.CreateCloneOfPrototypeItem< ICFCParameter >(param, implObj, false);
				elem.Parameters.Add(clone);
			}

			return new long[] { _nItemId };
		}

		public override object Redo()
		{
			ICFCImplementationObject implObj = this.GetModifiableImplementationObject();
			Debug.Assert(implObj != null);

			ICFCElement elem = implObj.Find(_nItemId) as ICFCElement;
			Debug.Assert(elem != null);

			elem.Parameters.Clear();

			return new long[] { _nItemId };
		}

		#endregion
	}

	/// <remarks>
	/// Handles the adding of a parameter to an implementation element.
	/// </remarks>
	internal class AddParameterAction: AbstractAction
	{
		private long _nItemId;
		private ICFCParameter _parameter;

		public AddParameterAction(IHost host, long elementId, ICFCParameter parameter)
			: base(host)
		{
			ICFCImplementationObject implObj = this.GetModifiableImplementationObject();
			ICFCElement elem = implObj != null ? implObj.Find(elementId) as ICFCElement : null;
			if (elem == null)
				throw new ArgumentNullException("element");
			if (parameter == null)
				throw new ArgumentNullException("parameter");

			_nItemId = elem.Id;
			_parameter = parameter;

			// Assign a correct page id.
			this.AssignPageId(parameter);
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
			ICFCElement elem = implObj.Find(_nItemId) as ICFCElement;
			Debug.Assert(elem != null);

			elem.Parameters.Remove(_parameter);

			return new long[] { _nItemId };
		}

		public override object Redo()
		{
			ICFCImplementationObject implObj = this.GetModifiableImplementationObject();
			Debug.Assert(implObj != null);
			ICFCElement elem = implObj.Find(_nItemId) as ICFCElement;
			Debug.Assert(elem != null);

			ICFCParameter newParameter =
				AbstractAction.CreateCloneOfPrototypeItem<ICFCParameter>(_parameter, implObj, false);
			elem.Parameters.Add(newParameter);

			return new long[] { _nItemId };
		}

		#endregion
	}
}
