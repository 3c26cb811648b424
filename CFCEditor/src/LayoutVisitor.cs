/*
 * Sizes and places the GfxCells of CFC elements and pages in pixels, working in grid units taken
 * from the adapter and measuring texts with the supplied Graphics. For elements, DoActionFinal
 * picks a layout by type GUID. Box elements get a two-row header, pin rows and an optional centred
 * icon. Composer and selector elements share a header-less pin layout, and all other elements get
 * a single-text layout that depends on page area. Pages get a name row and a description row
 * spanning the page width.
 */
namespace PELTELOR.ElreVia.CFCEditor
{
	#region Using directives

	using System;

	using System.Drawing;
	using System.Diagnostics;

	using PELTELOR.ElreVia.Core.Objects;
	using PELTELOR.ElreVia.CFCObject;
	using PELTELOR.ElreVia.Controls.Controls;
	using PELTELOR.ElreVia.Core.Components;

	#endregion

	internal class LayoutVisitor : AbstractCFCItemVisitor
	{
		#region Construction

		/// <summary>
		/// Both arguments are required. The Graphics is used only to measure preferred text sizes,
		/// and the caller keeps ownership of it.
		/// </summary>
		public LayoutVisitor(GfxEdAdapter adapter, Graphics measurementGraphics)
		{
			if (adapter == null)
				throw new ArgumentNullException("adapter");

			if (measurementGraphics == null)
				throw new ArgumentNullException("measurementGraphics");
			_adapter = adapter;
			_measurementGraphics = measurementGraphics;
		}

		#endregion

		protected override void DoActionFinal(ICFCElement item)
		{
			// The GUID comes from the TypeGuidAttribute on the item's concrete object. Any type
			// other than the three listed falls through to the simple layout.
			Guid objectTypeId = TypeGuidAttribute.FromObject(item).Guid;
			if (objectTypeId == Common.GUID_CFCBOXELEMENT)
			{
				LayoutBoxElement(item);
				return;
			}

			if (objectTypeId == Common.GUID_CFCCOMPOSERELEMENT)
			{
				LayoutComposerSelectorElement(item);
				return;
			}

			if (objectTypeId == Common.GUID_CFCSELECTORELEMENT)
			{
				LayoutComposerSelectorElement(item);
				return;
			}

			LayoutSimpleElement(item);
		}

		protected override void DoActionFinal(PELTELOR.ElreVia.CFCObject.ICFCPage item)
		{
			LayoutPageElement(item);
		}

		/// <summary>
		/// Width is in grid columns and falls back to the default when zero or negative. With width
		/// 40 and GridSize 10, the name cell sits at row 0 and the description at row 1, each
		/// 400×10 pixels.
		/// </summary>
		private void LayoutPageElement(ICFCPage page)
		{
			int width = page.Bounds.Width;
			if (width <= 0)
				width = OptionsHelper.DefaultPageWidth;

			// size of page
			GfxCell pageCell = _adapter.GetCellForItem(page.Name.Id);
			Debug.Assert(pageCell != null);

			pageCell.Location = _adapter.GridToPixel(new Point(0, 0));
			pageCell.Size = new Size(width * _adapter.GridSize, _adapter.GridSize);

			// size of description
			GfxCell descriptionCell = _adapter.GetCellForItem(page.Description.Id);
			Debug.Assert(descriptionCell != null);

			descriptionCell.Location = _adapter.GridToPixel(new Point(0, 1));
			descriptionCell.Size = new Size(width * _adapter.GridSize, _adapter.GridSize);
		}

		private void LayoutBoxElement(ICFCElement element)
		{
			Debug.Assert(element != null);
			// Texts order: one label per input, then one per output, then two header texts. The
			// first header text, at index Inputs+Outputs, is the one the icon is placed under.
			Debug.Assert(element.Texts.Count == element.Inputs.Count + element.Outputs.Count + 2);

			// determine maximum widths
			int maxInputWidth = 0;
			int maxOutputWidth = 0;
			int maxCallWidth = 0;
			for (int i = 0; i < element.Inputs.Count; ++i)
			{
				ICFCText text = element.Texts[i] as ICFCText;
				GfxCell textCell = text != null ? _adapter.GetCellForItem(text.Id) : null;
				Debug.Assert(textCell != null);

				Size preferredSize = textCell.GetPreferredSize(_measurementGraphics);
				textCell.Size = new Size(preferredSize.Width, _adapter.GridSize);
				maxInputWidth = Math.Max(maxInputWidth, textCell.Size.Width);
			}
			for (int i = element.Inputs.Count; i < element.Inputs.Count + element.Outputs.Count; ++i)
			{
				ICFCText text = element.Texts[i] as ICFCText;
				GfxCell textCell = text != null ? _adapter.GetCellForItem(text.Id) : null;
				Debug.Assert(textCell != null);

				Size preferredSize = textCell.GetPreferredSize(_measurementGraphics);
				textCell.Size = new Size(preferredSize.Width, _adapter.GridSize);
				maxOutputWidth = Math.Max(maxOutputWidth, textCell.Size.Width);
			}
			// Header texts get a minimum width of 16 pixels even when their measured text is
			// shorter.
			for (int i = element.Inputs.Count + element.Outputs.Count; i <= element.Inputs.Count + element.Outputs.Count + 1; ++i)
			{
				ICFCText text = element.Texts[i] as ICFCText;
				GfxCell textCell = text != null ? _adapter.GetCellForItem(text.Id) : null;
				Debug.Assert(textCell != null);

				Size preferredSize = textCell.GetPreferredSize(_measurementGraphics);
				if (preferredSize.Width < 16)
					preferredSize.Width = 16;
				textCell.Size = new Size(preferredSize.Width, _adapter.GridSize);
				maxCallWidth = Math.Max(maxCallWidth, textCell.Size.Width);
			}

			GfxCell elementCell = _adapter.GetCellForItem(element.Id);
			Debug.Assert(elementCell != null);

			int width1 = 0;
			if (elementCell is CFCBoxElementCell && ((CFCBoxElementCell)elementCell).ParametersButtonBounds != Rectangle.Empty)
				width1 = ((CFCBoxElementCell)elementCell).ParametersButtonBounds.Width;
			// Width in grid columns is the widest of the parameter button, input plus output
			// labels plus one grid gap, and the header texts, divided down and then given 3 extra
			// columns. For example, with GridSize 10, labels 40 and 30, header 60 and no button:
			// max(80,60)/10+3 = 11 columns.
			int width = Math.Max(width1, Math.Max(maxInputWidth + maxOutputWidth + _adapter.GridSize, maxCallWidth)) / _adapter.GridSize + 3;

			int iconXStart = 0, iconXEnd = 0, iconWidth = 0;
			// The icon is two grid cells wide and centred. If input labels reach past its left
			// edge, width grows by an even number of columns so the centre shifts by whole cells.
			// With width 11 and GridSize 10 the icon spans 45–65. An input label of 50 gives
			// (5/10)*2+2 = 2 extra columns, so width becomes 13 and the icon spans 55–75.
			if (_adapter.ShowBoxIcon && elementCell != null && elementCell is CFCBoxElementCell && ((CFCBoxElementCell)elementCell).Image != null)
			{
				iconWidth = _adapter.GridSize * 2;
				iconXStart = width * _adapter.GridSize / 2 - iconWidth / 2;
				iconXEnd = iconXStart + iconWidth;

				if (maxInputWidth > iconXStart)
				{
					width += (maxInputWidth - iconXStart) / _adapter.GridSize * 2 + 2;
					iconXStart = width * _adapter.GridSize / 2 - iconWidth / 2;
					iconXEnd = iconXStart + iconWidth;
				}

				// Same widening for the right side, when the icon's right edge passes the left
				// edge of the widest right-aligned output label.
				if (iconXEnd > width * _adapter.GridSize - maxOutputWidth)
				{
					width += (iconXEnd - (width * _adapter.GridSize - maxOutputWidth)) / _adapter.GridSize * 2 + 2;
					iconXStart = width * _adapter.GridSize / 2 - iconWidth / 2;
					iconXEnd = iconXStart + iconWidth;
				}
			}

			// layout input pins
			for (int i = 0; i < element.Inputs.Count; ++i)
			{
				ICFCPin pin = element.Inputs[i] as ICFCPin;
				ICFCText text = element.Texts[i] as ICFCText;
				GfxCell pinCell = pin != null ? _adapter.GetCellForItem(pin.Id) : null;
				GfxCell textCell = text != null ? _adapter.GetCellForItem(text.Id) : null;
				Debug.Assert(pinCell != null);
				Debug.Assert(textCell != null);
				// Input pins sit one column left of the element starting at row 2, because rows 0
				// and 1 hold the header texts.
				pinCell.Bounds = _adapter.GridToPixel(new Rectangle(-1, i + 2, 1, 1));
				textCell.Location = _adapter.GridToPixel(new Point(0, i + 2));
			}

			// layout output pins
			for (int i = 0; i < element.Outputs.Count; ++i)
			{
				ICFCPin pin = element.Outputs[i] as ICFCPin;
				ICFCText text = element.Texts[element.Inputs.Count + i] as ICFCText;
				GfxCell pinCell = pin != null ? _adapter.GetCellForItem(pin.Id) : null;
				GfxCell textCell = text != null ? _adapter.GetCellForItem(text.Id) : null;
				Debug.Assert(pinCell != null);
				Debug.Assert(textCell != null);
				pinCell.Bounds = _adapter.GridToPixel(new Rectangle(width, i + 2, 1, 1));
				// Output labels are right-aligned to the element's right edge, and their pins sit
				// in the column just beyond it.
				textCell.Location = new Point(width * _adapter.GridSize - textCell.Width, (i + 2) * _adapter.GridSize);
			}

			// layout instance name and type name
			for (int i = 0; i < 2; ++i)
			{
				ICFCText text = element.Texts[element.Inputs.Count + element.Outputs.Count + i] as ICFCText;
				GfxCell textCell = text != null ? _adapter.GetCellForItem(text.Id) : null;
				Debug.Assert(textCell != null);
				// The first header text goes to row 1 and the second to row 0, both centred
				// horizontally.
				textCell.Location = new Point((width * _adapter.GridSize - textCell.Width) / 2, (1 - i) * _adapter.GridSize);
			}

			// layout icon
			if (_adapter.ShowBoxIcon && elementCell != null && elementCell is CFCBoxElementCell && ((CFCBoxElementCell)elementCell).Image != null)
			{
				GfxCell callCell = _adapter.GetCellForItem(element.Texts[element.Inputs.Count + element.Outputs.Count].Id);
				if (callCell != null)
				{
					// The icon's top sits one pixel below the bottom of the header text at index
					// Inputs+Outputs.
					Point iconLocation = new Point(iconXStart, callCell.Bottom + 1);
					Size iconSize = new Size(iconXEnd - iconXStart, iconWidth);
					if (iconWidth < iconSize.Height && iconWidth < iconSize.Width)
						((CFCBoxElementCell)elementCell).ImageLocation = new Rectangle(new Point(width * _adapter.GridSize / 2 - iconWidth / 2, iconLocation.Y), new Size(iconWidth, iconWidth));
					else
						((CFCBoxElementCell)elementCell).ImageLocation = new Rectangle(iconLocation, iconSize);
				}
			}

			// Height in rows is the larger of the icon rows and the pin count, plus dHeight.
			// dHeight starts at 2 for the header, plus one when the icon rows equal the pin count,
			// plus one when parameters exist. For example, a 20-pixel icon with GridSize 10 and
			// two inputs gives 2+3 = 5 rows.
			int dHeight = 2; // declaration
			if (iconWidth / _adapter.GridSize == Math.Max(element.Inputs.Count, element.Outputs.Count))
				dHeight++;
			if (element.Parameters != null && element.Parameters.Count > 0)
				dHeight++;
			elementCell.Size = _adapter.GridToPixel(new Size(width, Math.Max(iconWidth / _adapter.GridSize, Math.Max(element.Inputs.Count, element.Outputs.Count)) + dHeight));
		}

		private void LayoutComposerSelectorElement(ICFCElement element)
		{
			Debug.Assert(element != null);
			// Here Texts holds only pin labels: inputs first, then outputs, with no header texts.
			Debug.Assert(element.Texts.Count == element.Inputs.Count + element.Outputs.Count);

			// determine maximum widths
			int maxInputWidth = 0;
			int maxOutputWidth = 0;
			for (int i = 0; i < element.Inputs.Count; ++i)
			{
				ICFCText text = element.Texts[i] as ICFCText;
				GfxCell textCell = text != null ? _adapter.GetCellForItem(text.Id) : null;
				Debug.Assert(textCell != null);

				Size preferredSize = textCell.GetPreferredSize(_measurementGraphics);
				textCell.Size = new Size(preferredSize.Width, _adapter.GridSize);
				maxInputWidth = Math.Max(maxInputWidth, textCell.Size.Width);
			}
			for (int i = element.Inputs.Count; i < element.Inputs.Count + element.Outputs.Count; ++i)
			{
				ICFCText text = element.Texts[i] as ICFCText;
				GfxCell textCell = text != null ? _adapter.GetCellForItem(text.Id) : null;
				Debug.Assert(textCell != null);

				Size preferredSize = textCell.GetPreferredSize(_measurementGraphics);
				textCell.Size = new Size(preferredSize.Width, _adapter.GridSize);
				maxOutputWidth = Math.Max(maxOutputWidth, textCell.Size.Width);
			}

			// calculate width of element (in grid coords)
			int width = (maxInputWidth + maxOutputWidth + _adapter.GridSize) / _adapter.GridSize + 3;

			// layout input pins
			for (int i = 0; i < element.Inputs.Count; ++i)
			{
				ICFCPin pin = element.Inputs[i] as ICFCPin;
				ICFCText text = element.Texts[i] as ICFCText;
				GfxCell pinCell = pin != null ? _adapter.GetCellForItem(pin.Id) : null;
				GfxCell textCell = text != null ? _adapter.GetCellForItem(text.Id) : null;
				Debug.Assert(pinCell != null);
				Debug.Assert(textCell != null);
				// Pins start at row 0 because this layout has no header rows.
				pinCell.Bounds = _adapter.GridToPixel(new Rectangle(-1, i, 1, 1));
				textCell.Location = _adapter.GridToPixel(new Point(0, i));
			}

			// layout output pins
			for (int i = 0; i < element.Outputs.Count; ++i)
			{
				ICFCPin pin = element.Outputs[i] as ICFCPin;
				ICFCText text = element.Texts[element.Inputs.Count + i] as ICFCText;
				GfxCell pinCell = pin != null ? _adapter.GetCellForItem(pin.Id) : null;
				GfxCell textCell = text != null ? _adapter.GetCellForItem(text.Id) : null;
				Debug.Assert(pinCell != null);
				Debug.Assert(textCell != null);
				pinCell.Bounds = _adapter.GridToPixel(new Rectangle(width, i, 1, 1));
				// Output labels end one column before the right edge, unlike the box layout, which
				// aligns them to the edge itself.
				textCell.Location = new Point((width - 1) * _adapter.GridSize - textCell.Width, i * _adapter.GridSize);
			}

			// size of element
			GfxCell elementCell = _adapter.GetCellForItem(element.Id);
			Debug.Assert(elementCell != null);
			// Height equals the larger pin count, so an element with no pins gets zero height.
			elementCell.Size = _adapter.GridToPixel(new Size(width, Math.Max(element.Inputs.Count, element.Outputs.Count)));
			
		}

		private void LayoutSimpleElement(ICFCElement element)
		{
			Debug.Assert(element != null);
			Debug.Assert(element.Texts != null);

			// Only elements with exactly one text are laid out; any others keep their current
			// cells untouched.
			if (element.Texts.Count != 1)
				return;

			ICFCText text = element.Texts[0] as ICFCText;
			GfxCell elementCell = _adapter.GetCellForItem(element.Id);
			GfxCell textCell = text != null ? _adapter.GetCellForItem(text.Id) : null;

			Debug.Assert(elementCell != null);
			Debug.Assert(textCell != null);

			// size of element
			if (elementCell.Size == Size.Empty)
			{
				// For page-area elements, head and foot always take the margin-based size.
				// Left-margin elements take it only when they overlap the page-head margin
				// rectangle, and right-margin ones when they overlap the page-foot one. Everything
				// else fits its text.
				if (element is ICFCElement2)
				{
					switch (((ICFCElement2)element).PageArea)
					{
							// Freitext oder keine Fläche
						case PageArea.FreeText:
						case PageArea.None:
						default:
							AdaptSize(elementCell, textCell);
							break;
							//Kopfzeile
						case PageArea.PageHead:
							AdaptSize(element, elementCell, textCell);
							break;
							// darunter
						case PageArea.MarginLeft:
							Rectangle marginLeftRect = _adapter.GetMarginRect((ICFCElement2)element, PageArea.PageHead);
							if (marginLeftRect.IntersectsWith(elementCell.AbsoluteBounds))
							{
								AdaptSize(element, elementCell, textCell);
							}
							else
							{
								AdaptSize(elementCell, textCell);
							}
							break;
						case PageArea.MarginRight:
							if (_adapter.GetMarginRect((ICFCElement2)element, PageArea.PageFoot).IntersectsWith(elementCell.AbsoluteBounds))
							{
								AdaptSize(element, elementCell, textCell);
							}
							else
							{
								AdaptSize(elementCell, textCell);
							}
							break;
						case PageArea.PageFoot:
							AdaptSize(element, elementCell, textCell);
							break;
					}
			}
				else
				{
					// Same rounding as the two-argument AdaptSize, for elements that do not
					// implement ICFCElement2.
					Size preferredSize = textCell.GetPreferredSize(_measurementGraphics);
					textCell.Size = new Size((preferredSize.Width / _adapter.GridSize + 1) * _adapter.GridSize, (preferredSize.Height / _adapter.GridSize + 1) * _adapter.GridSize);
					elementCell.Size = new Size(textCell.Size.Width + 2 * _adapter.GridSize, textCell.Size.Height);
				}
			}
			else
			{
				textCell.Size = new Size(elementCell.Width - 2 * _adapter.GridSize, elementCell.Size.Height);
			}

			// location of text
			textCell.Location = _adapter.GridToPixel(new Point(1, 0));

			// location of pins
			if (element.Inputs != null && element.Inputs.Count == 1)
			{
				GfxCell pinCell = _adapter.GetCellForItem(element.Inputs[0].Id);
				Debug.Assert(pinCell != null);
				pinCell.Bounds = _adapter.GridToPixel(new Rectangle(-1, 0, 1, 1));
			}
			if (element.Outputs != null && element.Outputs.Count == 1)
			{
				GfxCell pinCell = _adapter.GetCellForItem(element.Outputs[0].Id);
				Debug.Assert(pinCell != null);
				// The output pin's x is the element's pixel width, so it sits just outside the
				// right edge.
				pinCell.Bounds = new Rectangle(new Point(elementCell.Width, 0), _adapter.GridToPixel(new Size(1, 1)));
			}
		}

		/// <summary>
		/// Rounds the measured text up to the next grid multiple, always adding at least one grid
		/// cell. With GridSize 10, a 45×12 text becomes 50×20 and a 40×10 text becomes 50×20. The
		/// element is then two columns wider than the text.
		/// </summary>
		private void AdaptSize(GfxCell elementCell, GfxCell textCell)
		{
			Size preferredSize = textCell.GetPreferredSize(_measurementGraphics);
			textCell.Size = new Size((preferredSize.Width / _adapter.GridSize + 1) * _adapter.GridSize,
									 (preferredSize.Height / _adapter.GridSize + 1) * _adapter.GridSize);
			elementCell.Size = new Size(textCell.Size.Width + 2 * _adapter.GridSize, textCell.Size.Height);
		}

		/// <summary>
		/// The element must implement ICFCElement2, since the cast throws otherwise. With a margin
		/// width of 8 and GridSize 10, the element is 60×10 and the text 40×10; a margin width of
		/// zero or less uses the default.
		/// </summary>
		private void AdaptSize(ICFCElement element, GfxCell elementCell, GfxCell textCell)
		{
			ICFCPage page = ((ICFCElement2)element).OwningPage;
			Debug.Assert(page != null);

			int marginWidth = page.MarginWidth;
			if (marginWidth <= 0)
				marginWidth = OptionsHelper.DefaultMarginWidth;

			// size of element
			elementCell.Size = new Size((marginWidth - 2) * _adapter.GridSize, _adapter.GridSize);

			// Freitext-Terminal: selbe Größe wie Kopfzelle
			textCell.Size = new Size(elementCell.Width - 2 * _adapter.GridSize, elementCell.Height);
		}

		private GfxEdAdapter _adapter;
		private Graphics _measurementGraphics;
	}
}
