/*
 * Represents a CFC input element: one text, with an output pin to its right. It is created without
 * execution order, so its display area is not enlarged. It paints the border, bookmark and message
 * indications. Arrow navigation goes right from the cell to its text, right from the text to the
 * first output pin's cell, and any other direction from the text back to this cell. A double-click
 * asks the editor to prepare a value for the element during inline monitoring.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.InputAssistant;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.ImplementationObject;
using PELTELOR.ElreVia.ProjectCompare;
using VarDecl = PELTELOR.ElreVia.VarDeclObject;

namespace PELTELOR.ElreVia.CFCEditor
{
	internal class CFCInputElementCell : CFCBasicElementCell, ICFCInputElementCell
	{
		public CFCInputElementCell(GfxEdAdapter adapter, long nItemId)
			: base(adapter, nItemId, false)
		{
		}

		internal override CFCTextCell GetNameTextCell()
		{
			return this.GetTextCellOfSimpleElement();
		}

		protected override CFCTextCell GetInputAssistantTargetCell()
		{
			return this.GetInputAssistantTargetCell(false);
		}

		protected override void OnPaintCellLayer(PaintEventArgs e)
		{
			base.OnPaintCellLayer(e);

			//Draw border
			this.DrawBorder(e.Graphics, this.AbsoluteBounds);
			this.DrawBookmarkIfSet(e.Graphics, false);
			this.DrawMessageIndications(e.Graphics);
		}

		/// <summary>
		/// Only Right leads anywhere; every other direction returns null, and bAlternative is
		/// ignored.
		/// </summary>
		public override GfxCell GetNeighborCell(GfxDirection direction, bool bAlternative)
		{
			if (direction == GfxDirection.Right)
			{
				return this.GetTextCellOfSimpleElement();
			}
			return null;
		}

		/// <summary>
		/// Assumes the element has at least one output. textCell is not used.
		/// </summary>
		public override GfxCell GetNeighborCellOfTextCell(CFCTextCell textCell, GfxDirection direction)
		{
			if (direction == GfxDirection.Right)
			{
				ICFCElement element = this.Adapter.Host.ImplementationObject.Find(this.ItemId) as ICFCElement;
				return this.Adapter.GetCellForItem(element.Outputs[0].Id);
			}
			return this;
		}

		public override CFCTextCell GetTextCellForPinCell(CFCPinCell pinCell)
		{
			return this.GetTextCellOfSimpleElement();
		}

		public void PrepareValue()
		{
			// Does nothing without inline monitoring, in read-only mode, without a CFCEditor
			// parent or when the element cannot be found.
			if (this.Adapter.InlineMonitoring != null && !this.Adapter.ReadOnly)
			{
				CFCEditor cfcEditor = this.Adapter.Control.Parent as CFCEditor;
				ICFCElement element = this.Adapter.Host.ImplementationObject.Find(this.ItemId) as ICFCElement;
				if (cfcEditor != null && element != null)
				{
					cfcEditor.PrepareValue(element);
				}
			}
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);

			// Runs after the base handler.
			this.PrepareValue();
		}


		#region IGfxCell Members

		Rectangle IGfxCell.Bounds
		{
			get { return base.Bounds; }
		}

		string IGfxCell.Text
		{
			get { return base.Text; }
		}

		bool IGfxCell.Enabled
		{
			get { return base.Enabled; }
		}

		bool IGfxCell.Visible
		{
			get { return base.Visible; }
		}

		#endregion
	}
}
