/*
 * Inserts a new pin and its label into an element found by id, at a given position among the
 * element's inputs or outputs, as an undoable action. The constructor builds one prototype pin of
 * the kind matching the direction, plus an empty, non-editable label. Each Redo inserts clones of
 * both, and Undo removes the pin and label at the same positions. The labels of all inputs come
 * first in the element's text list, followed by those of the outputs, which is why output labels
 * are offset by the input count.
 */
using System;
using System.Diagnostics;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCEditor
{
	//###########################################################################
	internal class AddPinToComplexElementAction : AbstractAction
	{
		//---------------------------------------------------------------------------
		public AddPinToComplexElementAction(IHost host, long itemId, int nIndex, PinDirection direction) : base(host)
		{
			_nItemId	= itemId;
			_nIndex		= nIndex;
			_direction	= direction;
			switch (_direction)
			{
			case PinDirection.Input:
			// Input and any direction value not listed below both produce a plain input pin.
			default:
				_pin	= (ICFCPin)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCINPUTPIN);
				break;
			case PinDirection.Output:
				_pin	= (ICFCPin)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCOUTPUTPIN);
				break;
			case PinDirection.InOut:
				_pin	= (ICFCPin)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCINOUTPIN);
				break;
			}
			Debug.Assert(_pin != null);
			AssignPageId(_pin);

			_text		= (ICFCText)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCTEXT);
			_text.Modifiable	= false;
			_text.Text	= String.Empty;
			Debug.Assert(_text != null);
		}
		//---------------------------------------------------------------------------
		private long _nItemId;
		private int _nIndex;
		private PinDirection _direction;
		private ICFCPin _pin;
		private ICFCText _text;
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
			ICFCElement element = implObj.Find(_nItemId) as ICFCElement;
			Debug.Assert(element != null);
			if (_direction == PinDirection.Input || _direction == PinDirection.InOut)
			{
				// InOut pins live in the input list, so they are removed the same way as inputs.
				element.Inputs.RemoveAt(_nIndex);
				element.Texts.RemoveAt(_nIndex);
			}
			else
			{
				element.Outputs.RemoveAt(_nIndex);
				// Example: for an element with 3 inputs and output index 1, that output's label is
				// at position 3 + 1 = 4.
				element.Texts.RemoveAt(element.Inputs.Count + _nIndex);
			}
			return new long[]{_nItemId};
		}
		//---------------------------------------------------------------------------
		public override object Redo()
		{
			ICFCImplementationObject implObj = GetModifiableImplementationObject();
			Debug.Assert(implObj != null);
			ICFCElement element = implObj.Find(_nItemId) as ICFCElement;
			Debug.Assert(element != null);

			ICFCPin pin = CreateCloneOfPrototypeItem<ICFCPin>(_pin, implObj, false);
			ICFCText text = CreateCloneOfPrototypeItem<ICFCText>(_text, implObj, false);
			if (_direction == PinDirection.Input || _direction == PinDirection.InOut)
			{
				element.Inputs.Insert(_nIndex, pin);
				element.Texts.Insert(_nIndex, text);
			}
			else
			{
				element.Outputs.Insert(_nIndex, pin);
				element.Texts.Insert(element.Inputs.Count + _nIndex, text);
			}
			// The prototype pin's id is returned, not the clone's.
			return (new long[]{_pin.Id});
		}
		//---------------------------------------------------------------------------
	}
	//###########################################################################
}
