/*
 * Gathers what to put on the clipboard while a CFC implementation is visited. Selected elements
 * and pages become top-level items, and the pins of selected elements are sorted into input and
 * output sets. Every visited connection is recorded, and the final step keeps only those that run
 * from a collected output pin to a collected input pin, so copied connections stay inside the
 * selection. The subclasses decide what is selected: one by the selected state of the item's
 * graphic cell, the other by the element's owning page being among the selected page ids.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.CFCEditor
{
	#region common base class for clipboard content collectors

	internal abstract class AbstractClipboardContentCollector : AbstractCFCItemVisitor
	{
		private readonly LList<ICFCItem> _topLevelItemList = new LList<ICFCItem>();
		private readonly LList<ICFCConnection> _connectionList = new LList<ICFCConnection>();
		private readonly LHashSet<ICFCPin> _inputPins = new LHashSet<ICFCPin>();
		private readonly LHashSet<ICFCPin> _outputPins = new LHashSet<ICFCPin>();
		private ICFCItem[] _itemsToCopy;

		public ICFCItem[] ItemsToCopy
		{
			get
			{
				return _itemsToCopy;
			}
		}
		
		/// <summary>
		/// Reads the array built in DoActionFinal, so call it only after the visit has finished.
		/// </summary>
		public long[] GetItemIdsToCopy()
		{
			return Array.ConvertAll<ICFCItem, long>(_itemsToCopy, item => item.Id);
		}


		protected override void DoAction(ICFCConnection item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			_connectionList.Add(item);
		}

		/// <summary>
		/// Variable and execution inputs both count as inputs; pins with any other direction are
		/// ignored.
		/// </summary>
		protected override void DoAction(ICFCPin item)
		{
			switch (item.Direction)
			{
				case PinDirection.VariableInput: 
				case PinDirection.ExecutionInput:
					_inputPins.Add(item);
					break;
				case PinDirection.Output:
					_outputPins.Add(item);
					break;
			}
		}

		protected override bool DoAction(ICFCElement item)
		{
			if (!IsSelected(item))
			{
				return false;
			}
			_topLevelItemList.Add(item);

			// Pins of a selected element are passed back through Accept so DoAction(ICFCPin) sorts
			// them; unselected elements add no pins, so their connections are dropped later.
			if (item.Inputs != null)
			{
				foreach (ICFCPin pin in item.Inputs)
				{
					pin.Accept(this);
				}
			}
			if (item.Outputs != null)
			{
				foreach (ICFCPin pin in item.Outputs)
				{
					pin.Accept(this);
				}
			}
			return false;
		}

		protected override bool DoAction(ICFCPage item)
		{
			if (!IsSelected(item))
			{
				return false;
			}
			_topLevelItemList.Add(item);
			return false;
		}

		protected override void DoActionFinal(ICFCImplementationObject impl)
		{
			// Top-level items come first, then the kept connections in visit order. For example, a
			// connection from a selected element's output to an unselected element's input is
			// dropped, because that input pin was never collected.
			LList<ICFCItem> list = new LList<ICFCItem>(_topLevelItemList);
			foreach (ICFCConnection conn in _connectionList)
			{
				if (_outputPins.Contains(conn.SourcePin) && _inputPins.Contains(conn.DestinationPin))
				{
					list.Add(conn);
				}
			}

			_itemsToCopy = new ICFCItem[list.Count];
			list.CopyTo(_itemsToCopy);
		}

		protected abstract bool IsSelected(ICFCElement element);
		protected abstract bool IsSelected(ICFCPage page);
	}
	#endregion

	#region class CellsClipboardContentCollector

	internal class CellsClipboardContentCollector : AbstractClipboardContentCollector
	{
		private GfxEdAdapter _adapter;

		internal  CellsClipboardContentCollector(GfxEdAdapter adapter)
		{
			if (adapter == null)
			{
				throw new ArgumentNullException("adapter");
			}
			_adapter = adapter;
		}

		#region implementation of abstract methods

		protected override bool IsSelected(ICFCElement element)
		{
			GfxCell cell = _adapter.GetCellForItem(element.Id);
			return cell != null && cell.Selected;
		}

		/// <summary>
		/// Pages never count as selected here, so only elements whose cells are selected are
		/// copied.
		/// </summary>
		protected override bool IsSelected(ICFCPage page)
		{
			//visiting pages is not allowed
			return false;
		}
		#endregion
	}
	#endregion

	#region class PagesClipboardContentCollector

	internal class PagesClipboardContentCollector : AbstractClipboardContentCollector
	{
		private PageSelectionAdapter _adapter;

		internal PagesClipboardContentCollector(PageSelectionAdapter adapter)
		{
			if (adapter == null)
			{
				throw new ArgumentNullException("adapter");
			}
			_adapter = adapter;
		}

		#region implementation of abstract methods

		protected override bool IsSelected(ICFCElement element)
		{
			// Elements that are not ICFCElement2 have no owning page to check and are never
			// copied.
			return element is ICFCElement2 && IsSelected(((ICFCElement2)element).OwningPage);
		}

		protected override bool IsSelected(ICFCPage page)
		{
			// A null id list means no page is selected.
			if (_adapter.SelectedPageIds != null)
			{
				foreach (long id in _adapter.SelectedPageIds)
				{
					if (page.Id == id)
					{
						return true;
					}
				}
			}
			return false;
		}
		#endregion
	}
	#endregion
}
