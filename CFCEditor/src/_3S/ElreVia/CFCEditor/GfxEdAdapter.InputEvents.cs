/*
 * Handles keyboard, drag-and-drop, scroll and resize input for the graphical CFC editor. A key
 * press either starts editing the one selected text or, when one pin is selected, creates a
 * connected ReturnAssign or ReturnVariable element beside that pin and starts editing the new
 * element's text. A drop is handled according to what it carries. A toolbox item type creates an
 * object or a control point. A list of moved cells raises a move event with a grid offset. A
 * dragged pin cell raises a connect event to a pin that is found or created at the drop point.
 * Dropped text either declares a Box or rewrites the text of an input or output element.
 * Multi-step edits open BeginUpdate and BeginCompoundAction and close them in finally blocks, and
 * scroll or size changes recompute the inline monitoring area in grid cells.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Utilities;
using System.Linq;

namespace PELTELOR.ElreVia.CFCEditor
{
	internal partial class GfxEdAdapter : ICFCViewModel, IDisposable
	 {
		/// <summary>
		/// Handles a typed key by reading the selection. The selection may hold at most one text
		/// and one pin, and a second of either ends the handler without doing anything. Other kinds
		/// of selected item are ignored.
		/// </summary>
		private void OnKeyPress(Object sender, KeyPressEventArgs e)
		{
			// KeyChar 27 is Escape, which never starts editing. AttemptToModify is evaluated
			// first, so it runs for every key, Escape included.
			if (!Host.AttemptToModify() || e.KeyChar == 27)
				return;
			// These saved scroll positions are restored only by the Output branch's finally block.
			Int32 oldViewVerticalPos = Control.VerticalScroll.Value;
			Int32 oldViewHorizontalPos = Control.HorizontalScroll.Value;

			ICFCPin pin = null;
			ICFCText text = null;
			// The two type checks run independently, so an item that is both a text and a pin
			// counts toward both limits.
			foreach (Int64 id in SelectedItems)
			{
				ICFCItem item = Host.ImplementationObject.Find(id);
				Debug.Assert(item != null);
				if (item is ICFCText)
				{
					if (text == null)
						text = (ICFCText)item;
					else
						return;
				}
				if (item is ICFCPin)
				{
					if (pin == null)
						pin = (ICFCPin)item;
					else
						return;
				}
			}

			// A single modifiable text takes priority over a pin. A text that is not modifiable
			// falls through to the pin handling below.
			if (text != null && text.Modifiable)
			{
				CFCTextCell cell = GetCellForItem(text.Id) as CFCTextCell;
				Debug.Assert(cell != null);
				// The key character is passed along so that the typed key becomes the first
				// character of the edit.
				cell.BeginEdit(e.KeyChar);
				return;
			}

			if (pin != null)
			{
				ICFCElement newElement = null;
				ICFCText newText = null;
				// Only Input, InOut and Output are handled. Any other direction leaves newElement
				// null, so the code below does nothing.
				switch (pin.Direction)
				{
					case PinDirection.Input:
					case PinDirection.InOut:
						// An input that already has a connection arriving at it gets no new
						// element. This is a linear scan over all items.
						foreach (ICFCItem item in Host.ImplementationObject.Items)
						{
							if(item is ICFCConnection && ((ICFCConnection)item).DestinationPin == pin)
								return;
						}

						try
						{
							// The update and compound action are closed in finally even if an
							// exception is thrown, and the insertion plus the connection form one
							// compound action.
							BeginUpdate(true);
							Host.BeginCompoundAction();

							// calculate mouse position (screen coordinates)
							GfxCell cell = GetCellForItem(pin.Id);
							Debug.Assert(cell != null);
							// The new element goes five grid cells left of the pin, clamped at 0.
							// With GridSize 10 and a pin left of 120 this gives 70; with a pin
							// left of 30 it gives max(0, -20) = 0.
							Point pos = new Point(Math.Max(0, cell.AbsoluteBounds.Left - 5 * GridSize), cell.AbsoluteBounds.Top);
							Point posInControl = Control.PointToControl(pos);
							// insert at mouse pos
							Int64? newElementId = InsertNewObject(ItemType.ReturnAssign, posInControl, out newText);
							if (newElementId != null)
							{
								// get new element
								newElement = Host.ImplementationObject.Find(newElementId.Value) as ICFCElement;
								Debug.Assert(newElement != null);
								Debug.Assert(newElement.Outputs.Count == 1);
								// get pin of new element
								ICFCPin newOutput = newElement.Outputs[0] as ICFCPin;
								Debug.Assert(newOutput != null);

								// Both pins are set on the new connection before it is handed to
								// AddAction. Routing paths are passed only when a routing
								// implementation object exists.
								ICFCConnection newConnection = (ICFCConnection)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCCONNECTION);
								Debug.Assert(newConnection != null);
								newConnection.SourcePin = newOutput;
								newConnection.DestinationPin = pin;

								// Both pins are invalidated so that they redraw in their connected
								// state.
								Invalidate(pin.Id, false);
								Invalidate(newOutput.Id, false);
								// write the new input element and the connection as one action
								Host.PerformAction(new AddAction(Host, newConnection, -1, false, true, Host.RoutingImplementationObject != null ? Host.RoutingImplementationObject.RoutingPaths : null), true, false);
							}
						}
						finally
						{
							Host.EndCompoundAction();
							EndUpdate(true);
						}
						break;
					case PinDirection.Output:
						try
						{
							BeginUpdate(true);
							Host.BeginCompoundAction();
							// calculate mouse position (screen coordinates)
							GfxCell cell = GetCellForItem(pin.Id);
							Debug.Assert(cell != null);
							Rectangle bounds = cell.AbsoluteBounds;
							// The new element goes two grid cells right of the pin's right edge.
							// With GridSize 10 and a right edge of 200 this gives 220.
							Point pos = new Point(bounds.Right + 2 * GridSize, cell.AbsoluteBounds.Top);
							Point posInControl = Control.PointToControl(pos);
							// insert at mouse pos
							Int64? newElementId = InsertNewObject(ItemType.ReturnVariable, posInControl, out newText);
							if (newElementId != null)
							{
								// get new element
								newElement = Host.ImplementationObject.Find(newElementId.Value) as ICFCElement;
								Debug.Assert(newElement != null);
								Debug.Assert(newElement.Inputs.Count == 1);
								// get pin of new element
								ICFCPin newInput = newElement.Inputs[0] as ICFCPin;
								Debug.Assert(newInput != null);

								ICFCConnection newConnection = (ICFCConnection)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCCONNECTION);
								Debug.Assert(newConnection != null);
								newConnection.SourcePin = pin;
								newConnection.DestinationPin = newInput;

								Invalidate(pin.Id, false);
								Invalidate(newInput.Id, false);
								// write the new output element and the connection as one action
								Host.PerformAction(new AddAction(Host, newConnection, -1, false, true, Host.RoutingImplementationObject != null ? Host.RoutingImplementationObject.RoutingPaths : null), true, false);
							}
						}
						finally
						{
							Host.EndCompoundAction();
							// restore the scroll positions saved at the beginning
							Control.HorizontalScroll.Value = oldViewHorizontalPos;
							Control.VerticalScroll.Value = oldViewVerticalPos;
							EndUpdate(true);
						}
						break;
				}

				// This runs after the compound action has ended and uses its own
				// BeginUpdate/EndUpdate pair, so the group assignment and the selection are not
				// part of that compound action.
				if (newElement != null)
				{
					BeginUpdate(false);

					// The new element joins the element group of the pin's owner, but only when
					// both support ICFCItem5 and the owner belongs to a group.
					if((pin.OwningList.Owner is ICFCItem5) && ((ICFCItem5)pin.OwningList.Owner).IsPartOfAGroup && newElement is ICFCItem5)
					{
						((ICFCItem5)newElement).ElementGroupId = ((ICFCItem5)pin.OwningList.Owner).ElementGroupId;
					}

					// okay - now the the new element should exist 
					GfxCell newElementCell = GetCellForItem(newElement.Id);
					Debug.Assert(newElementCell != null);
					newElementCell.Selected = true;
					newElementCell.Focus();
					// EnsureVisible can scroll again after the Output branch has restored the
					// scroll positions.
					Control.EnsureVisible(newElementCell);

					EndUpdate(false);
				}
				if (newText != null)
				{
					CFCTextCell cell = GetCellForItem(newText.Id) as CFCTextCell;
					Debug.Assert(cell != null);
                    // In a syntax-edit text cell, a space opens the editor without inserting the
                    // space. Any other key is passed on as the first typed character.
                    if (cell is CFCSynEdTextCell)
                    {
                        if (e.KeyChar == ' ')
                        {
                            ((CFCSynEdTextCell)cell).BeginEdit();
                        }
                        else
                        {
                            ((CFCSynEdTextCell)cell).BeginEdit(e.KeyChar);
                        }
                    }
                    else
                    {
                        cell.BeginEdit(e.KeyChar);
                    }
				}
			}
		}

        /// <summary>
        /// Checks the payload in order: toolbox item, moved cells, pin link, then text. The first
        /// match handles the drop and returns.
        /// </summary>
        private void OnDragDrop(Object sender, DragEventArgs e)
		{
			if (!Host.AttemptToModify())
				return;

			// e.X and e.Y are screen coordinates, converted to client and then canvas coordinates.
			// Insertions use the unsnapped client point, while hit tests and grid lookups use the
			// snapped canvas point.
			Point point = new Point(e.X, e.Y);
			Point pointInControl = Control.PointToClient(point);
			Point pointOnCanvas = Control.PointToCanvas(pointInControl);

			pointOnCanvas = SnapToGrid(pointOnCanvas);

			ItemType type = Host.ToolBoxItemFromDataObject(e.Data);
			if (type != ItemType.None)
			{
				switch (type)
				{
					case ItemType.ControlPoint:
						// A control point needs routing data. With no routing paths, an
						// information message is shown and the drop is skipped.
						ICFCRoutingImplementationObject routingImplObj = Host.GetReducedImplementationObject(false) as ICFCRoutingImplementationObject;

						if (routingImplObj != null)
						{
							if (routingImplObj != null && routingImplObj.RoutingPaths.Count == 0)
							{
                                SystemInstances.MessageService.Information(Strings.FillTheRoutingTableFirst_Text, "CFCEditorInfoToFillRoutingTableFirstTime");
								break;
							}

							Point p = PixelToGrid(pointOnCanvas);
							// The lookup uses grid coordinates. A control point is created only
							// where at least one connection passes and the point is not a joint.
							IEnumerable<Int64> ids = _routingTable.GetConnectionIds(p.X, p.Y);
							if (ids.Count() > 0 && !_routingTable.IsJoint(p.X, p.Y))
							{
								Host.PerformAction(new CreateControlpointAction(Host, routingImplObj, ids, p), true, false);
								SelectConnection(p);
							}
						}
						break;
                    case ItemType.CustomToolBoxBlock:
                        // The custom item is read from the first data format the data object
                        // lists.
                        string customDataFormat = e.Data.GetFormats().GetValue(0).ToString();
                        ICFCCustomToolBoxItem customItem = e.Data.GetData(customDataFormat) as ICFCCustomToolBoxItem;
                        if (customItem != null)
                        {
                            ICFCText text;
                            Int64? customItemId = InsertNewCustomObject(customItem, pointInControl, out text);
                            if(customItemId != null)
                                SelectAndFocusNewlyInsertedId(customItemId.Value);
                        }
                        break;
					default:
						{
							ICFCText text;
							Int64? id = InsertNewObject(type, pointInControl, out text);
							if (id != null)
								SelectAndFocusNewlyInsertedId(id.Value);
						}
						break;
				}
				// The pointer tool is selected again after any toolbox drop, even when nothing was
				// inserted.
				Host.SelectPointerTool();
				return;
			}

			if (e.Data.GetDataPresent(typeof(LList<PELTELOR.ElreVia.Controls.Controls.GfxCell>)) && e.Effect == DragDropEffects.Move)
			{
				LList<PELTELOR.ElreVia.Controls.Controls.GfxCell> dndCells = (LList<PELTELOR.ElreVia.Controls.Controls.GfxCell>)e.Data.GetData(typeof(LList<PELTELOR.ElreVia.Controls.Controls.GfxCell>));
				Debug.Assert(dndCells != null);

				// offset that every item should be moved
				Point dndOffset = new Point(
					(dndCells[0].Left + pointOnCanvas.X - ((CFCProxyCell)dndCells[0]).Cell.Left) / GridSize,
					(dndCells[0].Top + pointOnCanvas.Y - ((CFCProxyCell)dndCells[0]).Cell.Top) / GridSize);

				// s_dndSnapToX forces the horizontal offset to 0, so the items move only
				// vertically. The offset above is in grid units: proxy left plus drop X minus the
				// original cell's left, divided by GridSize with integer division. Example: (5 +
				// 100 - 40) / 10 = 6.
				if (s_dndSnapToX)
					dndOffset.X = 0;

				// dnd ids
				Int64[] dndIds = Array.ConvertAll(dndCells.ToArray(), cell => ((CFCProxyCell)cell).Cell.ItemId);

				// The drop target's ObjectGuid is stored in the static end field and sent in the
				// move event together with the static begin guid, the item ids and the offset.
				s_dndEndDragObjectGuid = Host.ObjectGuid;
				CFCItemsMovedEventArgs args = new CFCItemsMovedEventArgs(s_dndBeginDragObjectGuid, s_dndEndDragObjectGuid, dndIds, dndOffset);
				OnMoved(this, args);
				return;
			}

			if (e.Data.GetDataPresent(typeof(CFCPinCell)) && e.Effect == DragDropEffects.Link)
			{
				CFCPinCell proxy = (CFCPinCell)e.Data.GetData(typeof(CFCPinCell));
				Debug.Assert(proxy != null);
				ICFCPin pin = Host.ImplementationObject.Find(proxy.ItemId) as ICFCPin;
				Debug.Assert(pin != null);
				CFCCell cell = Control.GetCellAt(pointOnCanvas) as CFCCell;

				ICFCPin newCellConnectionPin = null;
				// The target pin depends on what is under the drop point: the pin cell itself, a
				// free pin of an element on the opposite side, or a new page-edge element on empty
				// space. Any other cell type leaves it null.
				if (cell is CFCPinCell)
				{
					// the cell on the position is already a pin - simply transform it into a connection pin
					newCellConnectionPin = Host.ImplementationObject.Find(cell.ItemId) as ICFCPin;
				}
				else if (cell is CFCBasicElementCell)
				{
					ICFCElement element = Host.ImplementationObject.Find(cell.ItemId) as ICFCElement;
					Debug.Assert(element != null);
					// can't connect to another connection but some pin is needed - use first free pin
					if (pin.Direction == PinDirection.Output)
					{
						newCellConnectionPin = Common.GetFreeInput(Host.ImplementationObject, element);
					}
					else
					{
						newCellConnectionPin = Common.GetFreeOutput(Host.ImplementationObject, element);
					}
				}
				else if (cell == null)
				{
					// add a new modifier at the left side which has only an unconnected output or a new modifier at the right side with only an unconnected input
					if (pin.Direction == PinDirection.Input || pin.Direction == PinDirection.InOut)
					{
						ICFCText text;
						Point screenPos = Control.PointToCanvas(pointInControl);
						screenPos = SnapToGrid(screenPos);
						// just write to left side
						screenPos.X = GridSize;
						screenPos = Control.PointToControl(screenPos);
						Int64? elementId = InsertNewObject(ItemType.Label, screenPos, out text);
						Debug.Assert(elementId != null);
						ICFCElement2 pageLabel = Host.ImplementationObject.Find(elementId.Value) as ICFCElement2;
						Debug.Assert(pageLabel != null);
						pageLabel.PageArea = PageArea.Left;
						newCellConnectionPin = pageLabel.Outputs[0] as ICFCPin;
					}
					else
					{
						// otherwise it must be an output pin
						ICFCText text;
						Point screenPos = Control.PointToCanvas(pointInControl);
						screenPos = SnapToGrid(screenPos);
						// just write to right side
						screenPos.X = _pageSize.Width - _pageMarginWidth + GridSize;
						screenPos = Control.PointToControl(screenPos);
						Int64? elementId = InsertNewObject(ItemType.Jump, screenPos, out text);
						Debug.Assert(elementId != null);
						ICFCElement2 pageLabel = Host.ImplementationObject.Find(elementId.Value) as ICFCElement2;
						Debug.Assert(pageLabel != null);
						pageLabel.PageArea = PageArea.Right;
						newCellConnectionPin = pageLabel.Inputs[0] as ICFCPin;
					}
				}
				Debug.Assert(newCellConnectionPin != null);

				CFCConnectedEventArgs args;
				// The event arguments are ordered source, destination. A dragged output is the
				// source; any other dragged pin is the destination.
				if (pin.Direction == PinDirection.Output)
				{
					args = new CFCConnectedEventArgs(pin, newCellConnectionPin);
				}
				else
				{
					args = new CFCConnectedEventArgs(newCellConnectionPin, pin);
				}
				OnConnected(this, args);
				return;
			}

			// accept drops of text from the ST editor - only the first line is used
			if (e.Data.GetDataPresent(typeof(String)) && e.Effect == DragDropEffects.Copy)
			{
				// The text is trimmed, and only the part before the first CRLF is kept.
				String droppedText = ((String)e.Data.GetData(typeof(String))).Trim();
				if (!String.IsNullOrEmpty(droppedText))
				{
					int index = droppedText.IndexOf("\r\n");
					if (index != -1)
						droppedText = droppedText.Substring(0, index);

					CFCCell droppedCell = Control.GetCellAt(pointOnCanvas) as CFCCell;

                    IType declareType;
                    // A variable declaration with a user-defined type, dropped onto empty space,
                    // creates a Box. Its last text is set to the variable name and the one before
                    // it to the type name.
                    String varToDeclare = Common.GetVariableToDeclare(droppedText, out declareType);
                    if (!String.IsNullOrEmpty(varToDeclare) && declareType != null)
                    {
                        // A declaration that is not user-defined, or that lands on a cell, changes
                        // nothing.
                        if (declareType.Class == TypeClass.Userdef && droppedCell == null)
                        {
                            // only case when dropped into the editor and when box doesn't exist yet
                            try
                            {
                                Control.BeginUpdate();
                                Host.BeginCompoundAction();
                                ICFCText text;
                                Int64? id = InsertNewObject(ItemType.Box, pointInControl, out text);
                                if (id != null)
                                {
                                    ICFCElement elem = Host.ImplementationObject.Find(id.Value) as ICFCElement;
                                    (elem.Texts[elem.Texts.Count - 1] as ICFCText).Modifiable = true;
                                    (elem.Texts[elem.Texts.Count - 1] as ICFCText).Text = varToDeclare;
                                    (elem.Texts[elem.Texts.Count - 2] as ICFCText).Modifiable = true;
                                    (elem.Texts[elem.Texts.Count - 2] as ICFCText).Text = declareType.ToString();
                                    // The box-type handling runs after the type text is written,
                                    // so it sees the new type.
                                    HandleBoxTypeChanged(elem.Id);
                                    SelectAndFocusNewlyInsertedId(elem.Id);
                                }
                            }
                            finally
                            {
                                Host.EndCompoundAction();
                                Control.EndUpdate();
                            }
                        }
                    }
                    else
                    {
                        // Text that is not a declaration is parsed as an expression. Only a
                        // variable, a component access or an index access is accepted, and its
                        // ToString form replaces the dropped text.
                        IScanner scanner = SystemInstances.LanguageModelMgr.CreateScanner(droppedText, false, false, false, false);
                        IParser2 parser = SystemInstances.LanguageModelMgr.CreateParser(scanner) as IParser2;
                        if (parser != null)
                        {
                            //Parse first token as expression and accept if it's a variable access (only simple variables or
                            //variable accesses with . and always invalid if e.g. the expression is a function call
                            IExpression expr = parser.ParseExpression();
                            if (expr != null)
                            {
                                if (expr is IVariableExpression || expr is ICompoAccessExpression || expr is IIndexAccessExpression)
                                {
                                    droppedText = expr.ToString();

                                    ICFCText textCell = null;
                                    // For a syntax-edit text cell inside an input or output
                                    // element, the target is that text. For an input or output
                                    // element cell, the target is its first text, if it has any.
                                    if (droppedCell is CFCSynEdTextCell)
                                    {
                                        CFCSynEdTextCell sceCell = droppedCell as CFCSynEdTextCell;
                                        if (sceCell.Parent is CFCInputElementCell || sceCell.Parent is CFCOutputElementCell)
                                        {
                                            ICFCItem item = Host.ImplementationObject.Find(sceCell.ItemId);
                                            textCell = item as ICFCText;
                                        }
                                    }
                                    else if (droppedCell is CFCInputElementCell || droppedCell is CFCOutputElementCell)
                                    {
                                        ICFCItem item = Host.ImplementationObject.Find(droppedCell.ItemId);
                                        ICFCItemList texts = (item as ICFCElement).Texts;
                                        if (texts.Count > 0)
                                        {
                                            textCell = texts[0] as ICFCText;
                                        }
                                    }

                                    if (textCell != null)
                                    {
                                        // The text change goes through PerformAction like the
                                        // other edits in this handler.
                                        Host.PerformAction(new ChangeTextAction(Host, textCell.Id, droppedText, true), true, false);
                                    }
                                }
                            }
                        }
                    }
				}
			}
		}

		// set explicitely dragdrop formats
        private void OnDragEnter(Object sender, DragEventArgs e)
        {
            // Setting the effect on both enter and over keeps e.Effect set when the drop handler
            // compares it against Move, Link or Copy.
            SetDragDropEffects(e);
        }
        // set explicitely dragdrop formats
        private void OnDragOver(Object sender, DragEventArgs e)
		{
			SetDragDropEffects(e);
		}

		private void OnScroll(Object sender, ScrollEventArgs e)
		{
			// Scrolling moves the visible area, so the monitored cells must follow it.
			AdjustMonitoringArea();
		}
		
		private void OnSizeChanged(Object sender, EventArgs e)
		{
            AdjustMonitoringArea();
        }
        
        /// <summary>
        /// Recomputes the monitoring area only while inline monitoring exists, then redraws the
        /// control.
        /// </summary>
        private void AdjustMonitoringArea()
        {
            if (this.InlineMonitoring != null)
            {
                // Converts the visible area to grid cells. The scroll offset, width and height are
                // all divided by the zoomed grid size. One
                // extra cell is added on each side to cover partly visible cells. Example:
                // GridSize 10, zoom 1, display X -200, width 300 give left -200/10 - 1 = 19 and
                // width 32.
                Rectangle area = new Rectangle(-Control.DisplayRectangle.X / (int)(GridSize * Control.ZoomFactor) - 1,
                    -Control.DisplayRectangle.Y / (int)(GridSize * Control.ZoomFactor) - 1,
                    Control.Width / (int)(GridSize * Control.ZoomFactor) + 2, Control.Height / (int)(GridSize * Control.ZoomFactor) + 2);
                // The control is invalidated after the area changes so that the monitoring display
                // is redrawn.
                this.InlineMonitoring.SetMonitoringArea(area);
                Control.Invalidate();
            }
        }
    }
}
