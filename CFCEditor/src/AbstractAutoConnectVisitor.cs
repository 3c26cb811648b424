/*
 * Collects every visited pin, the pins whose own cell or any ancestor cell is selected, and the
 * destination pins of visited connections, keeping them in protected fields for subclasses. A
 * subclass must set _adapter before pins are visited, because IsSelected looks up cells through
 * it.
 */
namespace PELTELOR.ElreVia.CFCEditor
{
	#region Using directives

	using System.Diagnostics;

	using PELTELOR.ElreVia.Controls.Controls;
	using PELTELOR.ElreVia.CFCObject;
	using PELTELOR.ElreVia.Utilities;

	#endregion

	internal class AbstractAutoConnectVisitor : AbstractCFCItemVisitor
	{
		protected override void DoAction(ICFCPin item)
		{
			_allPins.Add(item);

			if (IsSelected(item))
				_selectedPins.Add(item);
		}

		protected override void DoAction(ICFCConnection item)
		{
			// remember connected input pins
			if (item.DestinationPin != null)
				_connectedInputPins[item.DestinationPin] = null;
		}

		private bool IsSelected(ICFCPin pin)
		{
			Debug.Assert(pin != null);

			for (GfxCell cell = _adapter.GetCellForItem(pin.Id); cell != null; cell = cell.Parent)
			{
				if (cell.Selected)
					return true;
			}

			return false;
		}

		protected LList<ICFCPin> _allPins = new LList<ICFCPin>();
		protected LList<ICFCPin> _selectedPins = new LList<ICFCPin>();
		/// <summary>
		/// Used as a set: keys are pins, values stay null, and a repeated pin just overwrites its
		/// entry.
		/// </summary>
		protected LDictionary<ICFCPin, object> _connectedInputPins = new LDictionary<ICFCPin, object>();
		protected GfxEdAdapter _adapter;
	}
}
