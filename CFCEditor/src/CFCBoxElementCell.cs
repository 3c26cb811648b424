/*
 * Draws and navigates the editor cell of a box element whose texts sit in one list in a fixed
 * order: one text per input, then one per output, then the name, then the parameters. Painting
 * runs in two layers. The cell layer draws the border below a strip one grid unit high, then
 * markers and a parameters button. The layer above draws the optional image and the execution
 * order. The neighbor methods turn arrow directions into index arithmetic on that text list, and a
 * click recomputes the button bounds to decide whether to run the parameter editing command.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>
	/// Cell that contains a ICFCBoxElement.
	/// </summary>
	internal class CFCBoxElementCell
		: CFCBasicElementCell, ICFCBoxElementCell
	{
		#region Constructor

		public CFCBoxElementCell( GfxEdAdapter adapter, long nItemId )
            : base( adapter, nItemId, true )
		{
		}
		#endregion

		#region Image
		/// <summary>
		/// Optional picture drawn in the upper paint layer; when it is null no image is painted.
		/// </summary>
		private Image _image;
		public Image Image
		{
			get { return _image; }
			set { _image = value; }
		}

		/// <summary>
		/// Position and size of the image relative to the cell's absolute location, so (4, 14, 16,
		/// 16) on a cell at (100, 200) draws at (104, 214) with size 16 by 16.
		/// </summary>
		private Rectangle _rImageLocation;
		public Rectangle ImageLocation
		{
			get { return _rImageLocation; }
			set { _rImageLocation = value; }
		}

		#endregion

		protected override CFCTextCell GetInputAssistantTargetCell()
		{
			// Delegates to the base class overload, passing true.
			return GetInputAssistantTargetCell( true );
		}

		#region Painting & Misc

		protected override void OnPaintCellLayer( PaintEventArgs e )
		{
			// Base painting runs first so the border, markers and button drawn here land on top of
			// it.
			base.OnPaintCellLayer( e );

			Rectangle r = AbsoluteBounds;

			// consider the execution order number
			r.Y += Adapter.GridSize;
			r.Height -= Adapter.GridSize;

			// The border starts one grid unit below the cell top; with GridSize 12 and bounds (0,
			// 0, 80, 60) it covers (0, 12, 80, 48).
			DrawBorder( e.Graphics, r );

			DrawBookmarkIfSet( e.Graphics, true );

			DrawBreakpointIfSet( e.Graphics, true );

			DrawCurrentStatementIfSet( e.Graphics, true );

			// Markers are drawn before the button and message indications, so later drawings cover
			// earlier ones where they overlap.
			DrawParameterButton( e.Graphics );

			DrawMessageIndications( e.Graphics );
		}

		/// <summary>
		/// Canvas-space rectangle of the parameters button, or Rectangle.Empty when the element is
		/// not found or has no parameters; callers compare against Empty to know whether a button
		/// exists.
		/// </summary>
		internal Rectangle ParametersButtonBounds
		{
			get
			{
				Rectangle bounds = Rectangle.Empty;

				ICFCElement element = Adapter.Host.ImplementationObject.Find( ItemId ) as ICFCElement;
				if( element != null && element.Parameters != null && element.Parameters.Count > 0 )
				{
					Rectangle rect = AbsoluteBounds;
					Size size;
					// A temporary Graphics from the hosting control measures the caption in the
					// cell font, and the using block disposes it.
					using( Graphics g = Control.CreateGraphics() )
						size = g.MeasureString( Strings.ParamatersButtonText, Font ).ToSize();
					// The button sits 2 pixels in from the left edge with its top one grid unit
					// plus one pixel above the bottom, padded by 2 pixels; with GridSize 12, a 60
					// by 13 caption and bounds (0, 0, 80, 60) it becomes (2, 47, 62, 15).
					bounds = new Rectangle( rect.Left + 2, rect.Bottom - Adapter.GridSize - 1, size.Width + 2, size.Height + 2 );
				}

				return bounds;
			}
		}

		private void DrawParameterButton( Graphics g )
		{
			// Nothing is drawn when the element has no parameters, since the bounds are then
			// Empty.
			if( ParametersButtonBounds != Rectangle.Empty )
			{
				// Selected cells use a reddish fill and others a bluish one, and the outline is a
				// darker shade of the same fill.
				Color col = Selected ? Color.FromArgb( 240, 200, 215 ) : Color.FromArgb( 202, 217, 240 );
				g.FillRectangle( new SolidBrush(col), ParametersButtonBounds );
				g.DrawRectangle( new Pen( ControlPaint.Dark( col ) ), ParametersButtonBounds );
				// The caption is offset 1 pixel right and 2 pixels down inside the padded
				// rectangle.
				g.DrawString( Strings.ParamatersButtonText, Font, Brushes.Black, (float)(ParametersButtonBounds.Location.X + 1), (float)(ParametersButtonBounds.Y + 2) );
			}
		}

		protected override void OnClick( EventArgs e )
		{
			base.OnClick( e );

			// MousePosition is in screen coordinates, so it is converted to client and then canvas
			// coordinates to match the AbsoluteBounds-based button rectangle.
			Point pos = Control.PointToClient( System.Windows.Forms.Control.MousePosition );
			Point canvasPos = Control.PointToCanvas( pos );
			
			// An Empty rectangle contains no point, so a click on a cell without parameters never
			// starts the command.
			if( ParametersButtonBounds.Contains( canvasPos ) )
			{
				EditParametersCommand cmd = new EditParametersCommand();
				String[] sArguments = cmd.CreateBatchArguments();
				// The command builds its own batch arguments and runs at once; nothing from this
				// cell is passed to it.
				cmd.ExecuteBatch( sArguments );
			}
		}

		#endregion

		#region Painting & Misc

		protected override void OnPaintAboveCellLayer( PaintEventArgs e )
		{
			base.OnPaintAboveCellLayer( e );

			Rectangle r = AbsoluteBounds;

			// consider the execution order number
			r.Y += Adapter.GridSize;
			r.Height -= Adapter.GridSize;

			if( _image != null )
			{
				// The image is placed from AbsoluteLocation, so ImageLocation offsets count from
				// the very top of the cell, strip included.
				e.Graphics.DrawImage( _image, AbsoluteLocation.X + _rImageLocation.X, AbsoluteLocation.Y + _rImageLocation.Y, _rImageLocation.Width, _rImageLocation.Height );
			}

			// Drawn after the image so the execution order stays visible above it.
			DrawExecutionOrder( e.Graphics, true );
		}
		#endregion

		#region Neighbor cell implementation

		/// <summary>
		/// Maps an arrow direction from the cell itself to the cell of a text or pin; Up and any
		/// other direction return null.
		/// </summary>
		public override GfxCell GetNeighborCell( GfxDirection direction, bool bAlternative )
		{
			// get parent element
			ICFCElement element = Adapter.Host.ImplementationObject.Find( this.ItemId ) as ICFCElement;

			switch( direction )
			{
				// get neighbor to the left
				case GfxDirection.Left:
					// With inputs present, Left goes to the first input's text if it can be
					// edited, otherwise past it to the first input pin.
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
					if( element.Outputs.Count > 0 )
					{
						// Texts[Inputs.Count] is the first output text, e.g. index 2 for two
						// inputs; if it is read-only the first output pin is used instead.
						ICFCText txt = element.Texts[element.Inputs.Count] as ICFCText;
						if( txt.Modifiable )
							return Adapter.GetCellForItem( txt.Id );
						else
						{
							ICFCPin pin = element.Outputs[0] as ICFCPin;
							return Adapter.GetCellForItem( pin.Id );
						}
					}
					break;

					// get neighbor below
				case GfxDirection.Down:
					{
						// Down goes to the name text, which follows all input and output texts.
						ICFCText txt = element.Texts[element.Inputs.Count + element.Outputs.Count] as ICFCText;
						return Adapter.GetCellForItem( txt.Id );
					}
			}
			return null;
		}

		/// <summary>
		/// Classifies the text cell by its index in element.Texts and then resolves the direction
		/// within that layout; a text outside this element's list gives null.
		/// </summary>
		public override GfxCell GetNeighborCellOfTextCell( CFCTextCell textCell, GfxDirection direction )
		{
			int nInputTextIndex = -1;  // is set if source text cell is an input text
			int nOutputTextIndex = -1; // is set if source text cell is an output text
			bool nInstanceNameTextIndex = false;  // is set if source text cell is the name
			bool nParameterTextIndex = false;  // is set if source text cell is the parameters

			// get element and source text
			ICFCElement element = Adapter.Host.ImplementationObject.Find( this.ItemId ) as ICFCElement;
			ICFCText txt = Adapter.Host.ImplementationObject.Find( textCell.ItemId ) as ICFCText;
			// IndexOf gives -1 for a text not in this element, which falls through to the final
			// else.
			int index = element.Texts.IndexOf( txt.Id );

			// classify source text cell
			if( index >= 0 && index < element.Inputs.Count )
				// index is in range of input texts
				nInputTextIndex = index;

			else if( index >= element.Inputs.Count && index < element.Inputs.Count + element.Outputs.Count )
				// index is in range of output texts
				nOutputTextIndex = index - element.Inputs.Count;

			else if( index == element.Inputs.Count + element.Outputs.Count )
				// source text is name
				nInstanceNameTextIndex = true;

			else if( index == element.Inputs.Count + element.Outputs.Count + 1 )
				// source text is parameters
				nParameterTextIndex = true;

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

					if( nOutputTextIndex >= 0 )
						// go to our cell
						return this;
					break;

					// get neighbor to the right
				case GfxDirection.Right:
					if( nInputTextIndex >= 0 )
						// go to our cell
						return this;
					
					if( nOutputTextIndex >= 0 )
						// return output pin cell
						return Adapter.GetCellForItem( element.Outputs[nOutputTextIndex].Id );
					break;

					// get neighbor below (fall through case possible)
				case GfxDirection.Down:
					// Down walks to the next lower index in the same group, so input 1 goes to
					// input 0 and output 1 to output 0.
					if( nInputTextIndex > 0 )
						return Adapter.GetCellForItem( element.Texts[nInputTextIndex-1].Id );
					
					if( nOutputTextIndex > 0 )
						return Adapter.GetCellForItem( element.Texts[element.Inputs.Count + nOutputTextIndex - 1].Id );

					// From the lowest input or output text Down leaves the group for the name, and
					// from the name it continues to the parameters; with 2 inputs and 1 output,
					// index 0 or 2 goes to 3, and 3 goes to 4.
					if( nInputTextIndex == 0 || nOutputTextIndex == 0 )
						return Adapter.GetCellForItem( element.Texts[element.Inputs.Count + element.Outputs.Count].Id );

					if( nInstanceNameTextIndex )
						return Adapter.GetCellForItem( element.Texts[element.Inputs.Count + element.Outputs.Count + 1].Id );
					break;

					// get neighbor above (fall through case possible)
				case GfxDirection.Up:
					// Up reverses Down: it moves to the next higher index until the group's last
					// entry, goes from parameters back to the name, and from the name to this
					// cell.
					if( nInputTextIndex >= 0 && nInputTextIndex < element.Inputs.Count - 1 )
						return Adapter.GetCellForItem( element.Texts[nInputTextIndex+1].Id );
					
					if( nOutputTextIndex >= 0 && nOutputTextIndex < element.Outputs.Count - 1 )
						return Adapter.GetCellForItem( element.Texts[element.Inputs.Count + nOutputTextIndex + 1].Id );

					if( nParameterTextIndex )
						return Adapter.GetCellForItem( element.Texts[element.Inputs.Count + element.Outputs.Count].Id );

					if( nInstanceNameTextIndex )
						// go to our cell
						return this;
					break;
			}
			return null;
		}

		/// <summary>
		/// Finds the text beside a pin from the pin's position in its own input or output list.
		/// </summary>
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
				return Adapter.GetCellForItem( element.Texts[element.Inputs.Count + nIndex].Id ) as CFCTextCell;

			// An input pin at index n maps to Texts[n] and an output pin at index n to
			// Texts[Inputs.Count + n], e.g. output 0 of a two-input box is Texts[2].
			return Adapter.GetCellForItem( element.Texts[nIndex].Id ) as CFCTextCell;
		}

        /// <summary>
        /// Returns the name text at index Inputs.Count + Outputs.Count, or null when the element is
        /// not found.
        /// </summary>
        internal override CFCTextCell GetNameTextCell()
        {
            ICFCElement element = Adapter.Host.ImplementationObject.Find( this.ItemId ) as ICFCElement;
            if( element != null )
                return Adapter.GetCellForItem( element.Texts[element.Inputs.Count + element.Outputs.Count].Id ) as CFCTextCell;
            return null;
        }
        #endregion

        #region IGfxCell Members

        /// <summary>
        /// These explicit IGfxCell members forward to the base class values.
        /// </summary>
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
