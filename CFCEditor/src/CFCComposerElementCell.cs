using System;
using System.Drawing;
using System.Windows.Forms;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.CFCObject;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>
	/// Cell that contains a ICFCComposerElement.
	/// </summary>
	internal class CFCComposerElementCell
		:CFCBasicElementCell, ICFCComposerElementCell
	{
		#region Constructor

		public CFCComposerElementCell( GfxEdAdapter adapter, long nItemId )
			: base( adapter, nItemId, true )
		{
		}
		#endregion

		/// <summary>
		/// Composer texts hold one text per input, followed by a single name text at index
		/// Inputs.Count. The element has no output texts.
		/// </summary>
		internal override CFCTextCell GetNameTextCell()
		{
			ICFCElement element = Adapter.Host.ImplementationObject.Find( this.ItemId ) as ICFCElement;
			if( element != null )
				return Adapter.GetCellForItem( element.Texts[element.Inputs.Count].Id ) as CFCTextCell;
			return null;
		}

		protected override CFCTextCell GetInputAssistantTargetCell()
		{
			ICFCElement element = Adapter.Host.ImplementationObject.Find( this.ItemId ) as ICFCElement;
			if( element == null || element.Texts.Count == 0 )
				return null;
			// The last text is used as the input assistant target.
			ICFCText txt = element.Texts[element.Texts.Count - 1] as ICFCText;
			return Adapter.GetCellForItem( txt.Id ) as CFCTextCell;
		}		
		#region Painting & Misc

		protected override void OnPaintCellLayer( PaintEventArgs e )
		{
			base.OnPaintCellLayer( e );

			Rectangle r = AbsoluteBounds;

			DrawBorder( e.Graphics, r );

			ICFCElement element = Adapter.Host.ImplementationObject.Find( this.ItemId ) as ICFCElement;
			System.Diagnostics.Debug.Assert( element != null );

			// draw connection lines
			ICFCText compText = element.Texts[element.Inputs.Count] as ICFCText;
			System.Diagnostics.Debug.Assert( compText != null );

			// get absolute location of component text cell
			GfxCell cellComp = Adapter.GetCellForItem( compText.Id );
			System.Diagnostics.Debug.Assert( cellComp != null );

			Point pLeft = cellComp.AbsoluteLocation;
            
            using (Pen pen = new Pen(DarkBackColor))
            {
                // The vertical divider runs half a grid unit to the left of the name text, over
                // the full cell height.
                e.Graphics.DrawLine(pen, pLeft.X - Adapter.GridSize / 2, r.Top, pLeft.X - Adapter.GridSize / 2, r.Bottom);
            }
            
			DrawBookmarkIfSet( e.Graphics, false );

			DrawBreakpointIfSet( e.Graphics, false );

			DrawCurrentStatementIfSet( e.Graphics, false );

			DrawExecutionOrder( e.Graphics, false );

			DrawMessageIndications( e.Graphics );
		}
		#endregion

		#region Neighbor cell implementation

		public override GfxCell GetNeighborCell( GfxDirection direction, bool bAlternative )
		{
			// get parent element
			ICFCElement element = Adapter.Host.ImplementationObject.Find( this.ItemId ) as ICFCElement;

			switch( direction )
			{
					// get neighbor to the left
				case GfxDirection.Left:
					if( element.Inputs.Count > 0 )
					{
                        ICFCText txt = element.Texts[0] as ICFCText;
                        if( txt.Modifiable )
                            return Adapter.GetCellForItem( txt.Id );
						else
						{
							ICFCPin pin = element.Inputs[0] as ICFCPin;
							return Adapter.GetCellForItem( pin.Id );
						}
					}
					break;

					// get neighbor to the right
				case GfxDirection.Right:
					{
						// Assumes at least one output pin exists. Right always goes to Outputs[0],
						// and there is no Count check here.
						ICFCPin pin = element.Outputs[0] as ICFCPin;
						return Adapter.GetCellForItem( pin.Id );
					}

					// get neighbor below
				case GfxDirection.Down:
					{
						ICFCText txt = element.Texts[element.Inputs.Count] as ICFCText;
						return Adapter.GetCellForItem( txt.Id );
					}
			}
			return null;
		}

		/// <summary>
		/// Down and Up only move between input texts. The name text reaches this cell with Left and
		/// the first output pin with Right.
		/// </summary>
		public override GfxCell GetNeighborCellOfTextCell( CFCTextCell textCell, GfxDirection direction )
		{
			int nInputTextIndex = -1;  // is set if source text cell is an input text
			bool bNameText = false;    // is set if source text cell is the name

			// get element and source text
			ICFCElement element = Adapter.Host.ImplementationObject.Find( this.ItemId ) as ICFCElement;
			ICFCText txt = Adapter.Host.ImplementationObject.Find( textCell.ItemId ) as ICFCText;
			int index = element.Texts.IndexOf( txt.Id );

			// classify source text cell
			if( index >= 0 && index < element.Inputs.Count )
				// index is in range of input texts
				nInputTextIndex = index;

			else if( index == element.Inputs.Count )
				// source text is name
				bNameText = true;

			else
				// source text is not from us, return
				return null;

			// get neighbor cell
			switch( direction )
			{
					// get neighbor to the left
				case GfxDirection.Left:
					if( nInputTextIndex >= 0 )
						// return input pin cell
						return Adapter.GetCellForItem( element.Inputs[nInputTextIndex].Id );

					if( bNameText )
						// go to our cell
						return this;
					break;

					// get neighbor to the right
				case GfxDirection.Right:
					if( nInputTextIndex >= 0 )
						// go to our cell
						return this;

					if( bNameText && element.Outputs.Count > 0 )
						// return output pin cell
						return Adapter.GetCellForItem( element.Outputs[0].Id );
					break;

					// get neighbor below
				case GfxDirection.Down:
					// Input text 0 has no text below it, so Down from there returns null.
					if( nInputTextIndex >= 1 && nInputTextIndex < element.Inputs.Count )
						return Adapter.GetCellForItem( element.Texts[nInputTextIndex - 1].Id );
					break;

					// get neighbor above
				case GfxDirection.Up:
					if( nInputTextIndex >= 0 && nInputTextIndex < element.Inputs.Count - 1 )
						return Adapter.GetCellForItem( element.Texts[nInputTextIndex + 1].Id );
					break;
			}
			return null;
		}

		public override CFCTextCell GetTextCellForPinCell( CFCPinCell pinCell )
		{
			// get pin and element
			ICFCPin pin = Adapter.Host.ImplementationObject.Find( pinCell.ItemId ) as ICFCPin;
			ICFCElement element = Adapter.Host.ImplementationObject.Find( this.ItemId ) as ICFCElement;

			// determine input or output pin and index
			bool bOutput = pin.Direction == PinDirection.Output;
			int nIndex = pin.OwningList.IndexOf( pin.Id );
			if( nIndex < 0 )
				// pin was deleted
				return null;

			// return text
			if( bOutput )
				return Adapter.GetCellForItem( element.Texts[element.Inputs.Count].Id ) as CFCTextCell;

			return Adapter.GetCellForItem( element.Texts[nIndex].Id ) as CFCTextCell;
		}

		#endregion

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
