/*
 * Edits a CFC diagram's elements and connections through undoable host actions, and maps the
 * canvas selection to and from source positions. It also switches inline monitoring on and off
 * with the online state, and decides drag-and-drop effects for toolbox items, moved cells,
 * pin-to-pin links and dragged text. Every model change goes through Host.PerformAction.
 * Multi-step edits are wrapped in BeginCompoundAction/EndCompoundAction, so each one forms a
 * single undo step. Mouse hover picks the first matching source for a tooltip: the
 * routing-collision button, a watch box, a message indication, then precompile item info.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Timers;
using System.Diagnostics;
using System.Collections;
using System.Drawing.Drawing2D;

using PELTELOR.ElreVia.CFCObject;
using KindOfCall = PELTELOR.ElreVia.CFCObject.KindOfCall;
using PELTELOR.ElreVia.POUObject;
using PELTELOR.ElreVia.ImplementationObject;
using PELTELOR.ElreVia.ActionObject;
using PELTELOR.ElreVia.MethodObject;
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.PropertyObject;
using PELTELOR.ElreVia.TransitionObject;
using PELTELOR.ElreVia.VarDeclObject;
using PELTELOR.ElreVia.IECTextEditor;
using PELTELOR.ElreVia.ToolBox;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Utilities;
using static PELTELOR.ElreVia.Core.SystemInstances;
using PELTELOR.ElreVia.InputAssistant;

namespace PELTELOR.ElreVia.CFCEditor
{
	internal partial class GfxEdAdapter : ICFCViewModel
	{
		#region private methods to perform actions with undo ability
		/// <summary>
		/// Each wrapper builds one action and passes it to Host.PerformAction; bRecordForUndo
		/// decides whether the action enters the undo history. The boolean flag here is passed as
		/// false, while the add variant passes PinDirection.Output instead.
		/// </summary>
		private void RemoveOutputFromComplexElement (long elementId, int nOutput, bool bRecordForUndo)
		{
			Host.PerformAction (new RemovePinFromComplexElementAction (Host, elementId, nOutput, false), bRecordForUndo, false);
		}

		private void AddOutputToComplexElement (long elementId, int nOutput, bool bRecordForUndo)
		{
			Host.PerformAction (new AddPinToComplexElementAction (Host, elementId, nOutput, PELTELOR.ElreVia.CFCObject.PinDirection.Output), bRecordForUndo, false);
		}

		private void ChangeInputTextOfComplexElement (long elementId, int nIndex, string st, bool bModifiable, bool bRecordForUndo)
		{
			// The fourth argument true targets an input text slot; the output variant passes false
			// with the same index.
			Host.PerformAction (new ChangeTextAction (Host, elementId, nIndex, true, st, bModifiable), bRecordForUndo, false);
		}

		private void ChangeOutputTextOfComplexElement (long elementId, int nIndex, string st, bool bModifiable, bool bRecordForUndo)
		{
			Host.PerformAction (new ChangeTextAction (Host, elementId, nIndex, false, st, bModifiable), bRecordForUndo, false);
		}

		/// <summary>
		/// Rebuilds the input at nIndex as the other pin kind while keeping its text, modifiability
		/// and incoming link. It returns early when bInOut is true and the pin is already a
		/// Contactpoint, or when bInOut is false and the pin is already an ExecutionPoint. element
		/// must exist, as only a debug assertion checks it.
		/// </summary>
		private void MaybeChangeInputTypeOfComplexElement (long elementId, int nIndex, bool bInOut, bool bRecordForUndo)
		{
			ICFCElement element = Host.ImplementationObject.Find (elementId) as ICFCElement;
			Debug.Assert (element != null);

			if (
				(bInOut && ((ICFCPin)element.Inputs[nIndex]).Direction == PinDirection.Contactpoint) ||
				(!bInOut && ((ICFCPin)element.Inputs[nIndex]).Direction == PinDirection.ExecutionPoint)
				)
				return;

			try
			{
				// The remove, add, text and reconnect steps form one compound action, and the
				// finally block always closes it, even if a step throws.
				Host.BeginCompoundAction ();
				IList<ICFCConnection> associatedConnections = Common.GetAssociatedConnections (Host.ImplementationObject, (ICFCPin)element.Inputs[nIndex]);
				ICFCConnection connection = (associatedConnections != null && associatedConnections.Count > 0) ? associatedConnections[0] : null;
				// Only the source of the first associated connection is captured, before the pin
				// is removed; removing the pin drops that connection, so it has to be recreated
				// afterwards.
				ICFCPin sourcePin = (connection != null) ? connection.SourcePin : null;

				// Text and modifiability are read before removal because the re-added input gets
				// fresh values, which ChangeInputTextOfComplexElement then overwrites with these.
				string text = ((ICFCText)element.Texts[nIndex]).Text;
				bool modifiable = ((ICFCText)element.Texts[nIndex]).Modifiable;

				RemoveInputFromComplexElement (elementId, nIndex, bRecordForUndo);
				AddInputToComplexElement (elementId, nIndex, bInOut, bRecordForUndo);
				ChangeInputTextOfComplexElement (elementId, nIndex, text, modifiable, bRecordForUndo);

				if (sourcePin != null)
				{
					ICFCConnection newConnection = ComponentManager.Singleton.CreateInstance (Common.GUID_CFCCONNECTION) as ICFCConnection;
					Debug.Assert (newConnection != null);

					newConnection.SourcePin = sourcePin;
					// element.Inputs[nIndex] is read again here so the new connection targets the
					// re-created pin rather than the removed one.
					newConnection.DestinationPin = (ICFCPin)element.Inputs[nIndex];

					Host.PerformAction (new AddAction (Host, newConnection, -1, false, true, (Host.RoutingImplementationObject != null ? Host.RoutingImplementationObject.RoutingPaths : null)), bRecordForUndo, false);
				}
			}
			finally
			{
				Host.EndCompoundAction ();
			}
		}

		private void ChangeInstanceTextOfBox (long boxId, string st, bool bModifiable, bool bRecordForUndo)
		{
			// true selects the instance text of the box; ChangeTypeTextOfBox passes false for the
			// type text.
			Host.PerformAction (new ChangeTextAction (Host, boxId, true, st, bModifiable), bRecordForUndo, false);
		}

		private void ChangeTypeTextOfBox (long boxId, string st, bool bModifiable, bool bRecordForUndo)
		{
			Host.PerformAction (new ChangeTextAction (Host, boxId, false, st, bModifiable), bRecordForUndo, false);
		}
		private void SetKindOfCall(long boxId, KindOfCall kindOfCall, bool bRecordForUndo)
		{
			Host.PerformAction(new SetKindOfCallAction(Host, boxId, kindOfCall), bRecordForUndo, false);
		}

		private void ClearParameters (long boxId, bool bRecordForUndo)
		{
			Host.PerformAction (new ClearParametersAction (Host, boxId), bRecordForUndo, false);
		}

		private void AddParameter(long boxId, ICFCParameter parameter, bool bRecordForUndo)
		{
			Host.PerformAction (new AddParameterAction (Host, boxId, parameter), bRecordForUndo, false);
		}
		#endregion

		internal void AdaptGlobalDisplayMode ()
		{
			if (InlineMonitoring != null)
			{
				InlineMonitoring.Refill (Host, true);
				AdjustMonitoringArea ();
			}
		}

		/// <summary>
		/// Monitoring is torn down when no online application is set, or when the view is hidden
		/// while visibility notifications are enabled; otherwise it is created on demand and
		/// refilled.
		/// </summary>
		internal void AdaptOnlineMode ()
		{
			if (Host.OnlineState.OnlineApplication == Guid.Empty || (!_visible && _visibilityChangeNotificationEnabled))
			{
				if (InlineMonitoring != null)
				{
					// The last refill happens before the Changed handler is detached and the
					// object is disposed; the whole view is then invalidated and validated so that
					// monitoring output disappears.
					InlineMonitoring.Refill (Host, true);
					InlineMonitoring.Changed -= new InlineMonitoringEventHandler (OnInlineMonitoringChanged);
					InlineMonitoring.Dispose ();
					InlineMonitoring = null;

					InvalidateAll();
					Validate ();
				}
			}
			else
			{
				if (InlineMonitoring == null)
				{
					InlineMonitoring = new InlineMonitoring(this, Host);
					InlineMonitoring.Changed += new InlineMonitoringEventHandler (OnInlineMonitoringChanged);
				}
				InlineMonitoring.Refill (Host, true);
				AdjustMonitoringArea ();
			}

			Control.Invalidate ();
		}

		/// <summary>
		/// Reports the first selected item as a packed position plus selection length, or -1 and 0
		/// when nothing is selected.
		/// </summary>
		public void GetSelection (out long position, out int length)
		{
			if (SelectedItems.Length > 0)
			{
				long id = SelectedItems[0];
				CFCTextCell cell = GetCellForItem (id) as CFCTextCell;

				if (cell != null)
				{
					// The text cell's caret start is masked to 15 bits so it fits a non-negative
					// short; for example, a SelectionStart of 5 gives an offset of 5 combined with
					// the item id.
					position = PositionHelper.CombinePosition (id, (short)(cell.SelectionStart & 0x7fff));
					length = cell.SelectionLength;
				}
				else
				{
					// Non-text cells report offset 0 and length 0, so the position points only at
					// the item.
					position = PositionHelper.CombinePosition (id, 0);
					length = 0;
				}
			}
			else
			{
				position = -1;
				length = 0;
			}
		}

		/// <summary>
		/// Splits position into item id and text offset, selects only that cell, and opens an
		/// inline edit on text cells.
		/// </summary>
		public void Select (long position, int length)
		{
			GfxCell cell = null;
			long id;
			short start;
			try
			{
				BeginUpdate (false);
				DeselectAll ();
				PositionHelper.SplitPosition (position, out id, out start);
				cell = GetCellForItem (id);
				if (cell != null)
				{
					cell.Selected = true;
					Control.EnsureVisible (cell);
					cell.Focus ();
					Control.Focus ();
				}
			}
			finally
			{
				EndUpdate (false);
			}
			// BeginEdit is called only after EndUpdate, outside the update bracket; if no cell
			// matches the id, only the deselection takes effect.
			if (cell != null && cell is CFCTextCell)
			{
				((CFCTextCell)cell).BeginEdit (start, length);
			}
			AdjustMonitoringArea ();
		}

		/// <summary>
		/// Yields one range per selected CFC cell that has a model item and whose
		/// GetBeginEndFBDRange succeeds; a negative length is reported as 0.
		/// </summary>
		public IEnumerable<SourceRange> GetSelection()
		{
			foreach (GfxCell cell in Control.SelectedCells)
			{
				if (cell is CFCCell)
				{
					ICFCItem item = ((CFCCell)cell).ItemInCFC;
					if (item != null)
					{
						long position;
						short length;

						if (((CFCCell)cell).GetBeginEndFBDRange(out position, out length))
							yield return new SourceRange(position, length < 0 ? 0 : length);
					}
				}
			}
			yield break;
		}
		/// <summary>
		/// Replaces the selection with the cells behind the given ranges; a null sequence simply
		/// clears the selection.
		/// </summary>
		public void Select(IEnumerable<SourceRange> selection)
		{
			GfxCell cellToEnsureVisible = null;
			try
			{
				BeginUpdate(false);
				// Multi-selection mode is opened inside the update bracket and closed after
				// EndUpdate in the finally block, so both are always released.
				Control.BeginMultiSelection();

				DeselectAll();
				if (selection != null)
				{
					foreach (SourceRange range in selection)
					{
						long id;
						short start;
						PositionHelper.SplitPosition(range.Position, out id, out start);
						GfxCell cell = GetCellForItem(id);
						if (cell != null)
						{
							// Only the last matched cell is remembered, and it is scrolled into
							// view once the updates have ended.
							cellToEnsureVisible = cell;

							cell.Selected = true;

							if (cell is CFCTextCell)
							{
								Control.Focus();

								((CFCTextCell)(cell)).BeginEdit(start, range.Length);
							}
						}
					}
				}
			}
			finally
			{
				EndUpdate(false);
				Control.EndMultiSelection();
			}
			if (cellToEnsureVisible != null)
			{
				Control.EnsureVisible(cellToEnsureVisible);
				Control.Focus();
			}
		}
		
		#region Input Assistant support

		IEnumerable<IInputAssistantCategory> ICFCViewModel.InputAssistantCategories
		{
			get { return GetInputAssistantCategories (); }
		}

		/// <summary>
		/// The completed text goes to the single selected cell only; with zero or several selected
		/// items nothing happens.
		/// </summary>
		public void InputAssistantCompleted (string text)
		{
			if (SelectedItems == null || SelectedItems.Length != 1)
				return;
			long id = SelectedItems[0];
			CFCCell cell = GetCellForItem (id) as CFCCell;
			if (cell != null)
				cell.InputAssistantCompleted (text);
		}
		
		internal IInputAssistantCategory[] GetInputAssistantCategories ()
		{
			if (SelectedItems == null || SelectedItems.Length != 1)
				return null;
			long id = SelectedItems[0];
			CFCCell cell = GetCellForItem (id) as CFCCell;
			if (cell == null)
				return null;
			return cell.InputAssistantCategories;
		}

		public bool IsInputAssistantEnabled
		{
			get
			{
				// The assistant is disabled while inline monitoring exists, and also unless
				// exactly one item is selected and its cell offers categories.
				if (SelectedItems == null || SelectedItems.Length != 1 || InlineMonitoring != null)
					return false;
				long id = SelectedItems[0];
				CFCCell cell = GetCellForItem (id) as CFCCell;
				return cell != null && cell.InputAssistantCategories != null;
			}
		}

		#endregion

		/// <summary>
		/// Handles a connection drawn in the view; it does nothing when the host refuses
		/// modification, and otherwise records every resulting action for undo inside one compound
		/// action.
		/// </summary>
		private void OnConnected (object sender, CFCConnectedEventArgs e)
		{
			if (!Host.AttemptToModify())
				return;

			try
			{
				Host.BeginCompoundAction ();

				ICFCPin sourcePin = e.SourcePin;
				ICFCPin destPin = e.DestinationPin;

				// This delegate is what EstablishConnection uses to apply each remove/add, with
				// undo recording turned on.
				Action<IUndoableAction> save = delegate(IUndoableAction action) { Host.PerformAction(action, true, true); };

				EstablishConnection(sourcePin, destPin, save);

				// The colour table is refilled from all connections now associated with the source
				// pin, including the new one.
				RefillConnectionColorTable (Common.GetAssociatedConnections (Host.ImplementationObject, e.SourcePin), true);

				Invalidate (e.SourcePin.Id, false);
				Invalidate (e.DestinationPin.Id, false);
				Validate ();
			}
			finally
			{
				Host.EndCompoundAction ();
			}
		}
		/// <summary>
		/// Replaces any link into destinationPin with one from sourcePin and applies each step
		/// through the caller's action delegate, so the caller decides how the steps are performed.
		/// </summary>
		internal void EstablishConnection(ICFCPin sourcePin, ICFCPin destinationPin, Action<IUndoableAction> action)
		{
			ICFCConnection destLeadingCon = null;
			// The scan stops at the first connection ending at destinationPin, so at most one
			// existing incoming connection is removed.
			foreach (ICFCItem item in Host.ImplementationObject.Items)
			{
				ICFCConnection con = item as ICFCConnection;
				if (con != null)
				{
					if (con.DestinationPin == destinationPin)
					{
						destLeadingCon = con;
						break;
					}
				}
			}
			if (destLeadingCon != null)
			{
				// a variable or anything else might be behind or in front of that connection
				action(new RemoveAction(Host, new long[] { destLeadingCon.Id }, true, (Host.RoutingImplementationObject != null ? Host.RoutingImplementationObject.RoutingPaths : null)));
			}
			// add a new connection finally
			ICFCConnection newConnection = ComponentManager.Singleton.CreateInstance(Common.GUID_CFCCONNECTION) as ICFCConnection;
			{
				// If both pin owners are elements in the same element group, the new connection is
				// tagged with that group id; otherwise it stays ungrouped.
				ICFCItem5 sourceOwner = sourcePin.OwningList.Owner as ICFCItem5;
				ICFCItem5 destinationOwner = destinationPin.OwningList.Owner as ICFCItem5;
				if (sourceOwner != null && sourceOwner is ICFCElement && sourceOwner.IsPartOfAGroup
					&& destinationOwner != null && destinationOwner is ICFCElement && destinationOwner.IsPartOfAGroup)
				{
					if (sourceOwner.ElementGroupId.Value == destinationOwner.ElementGroupId.Value && newConnection is ICFCItem5)
						((ICFCItem5)newConnection).ElementGroupId = sourceOwner.ElementGroupId;
				}
				
				// The source element's connections are taken out of the routing table, so the
				// routing for that element is built again after the add.
				if(sourcePin.OwningList.Owner is ICFCElement)
					Common.RemoveAllAssociatedConnectionsOutOfRoutingTable(Host.RoutingImplementationObject, sourcePin.OwningList.Owner as ICFCElement);
				
				Debug.Assert(newConnection != null);

				newConnection.SourcePin = sourcePin;
				newConnection.DestinationPin = destinationPin;
				if (sourcePin != null)
					Invalidate(sourcePin.Id, false);
				if (destinationPin != null)
					Invalidate(destinationPin.Id, false);

				// The third argument -1 is passed as the insert position.
				action(new AddAction(Host, newConnection, -1, false, true, (Host.RoutingImplementationObject != null ? Host.RoutingImplementationObject.RoutingPaths : null)));
			}
		}

		/// <summary>
		/// Sets the drop effect from the dragged data and the grid-snapped canvas point; it starts
		/// at None and only the matching branch may raise it.
		/// </summary>
		private void SetDragDropEffects (DragEventArgs dea)
		{
			Point p = new Point (dea.X, dea.Y);
			Point clientPoint = Control.PointToClient (p);

			// convert into the gfxview canvas coordinates
			Point point = Control.PointToCanvas (clientPoint);

			// calculate the nearest grid position of the origion
			Point ptSnapped = SnapToGrid (point);

			ItemType dragDropItemType = Host.ToolBoxItemFromDataObject (dea.Data);

			dea.Effect = DragDropEffects.None;

			// Toolbox items fall into this branch. Variables, boxes and similar items need a free
			// spot inside the dangling-cells area, or anywhere if that area is unset.
			if (dragDropItemType != ItemType.ElementFromTextView && dragDropItemType != ItemType.ElementFromClassView)
			{
				GfxCell cell = Control.GetCellAt (ptSnapped);

				switch (dragDropItemType)
				{
				case ItemType.ToolBoxVariable:
				case ItemType.ToolBoxBox:
				case ItemType.ToolBoxInput:
				case ItemType.ToolBoxOutput:
				case ItemType.ToolBoxInOut:
				case ItemType.ToolBoxJump:
				case ItemType.ToolBoxReturn:
				case ItemType.ToolBoxLabel:
				case ItemType.ToolBoxAssignment:

					if (cell == null)
					{
						if(Control.DanglingCellsArea == null || Control.DanglingCellsArea.Rectangle.Contains(point))
							dea.Effect = DragDropEffects.Copy;
					}
					break;
				case ItemType.ToolBoxInofficialComment:
					if (cell == null)
					{
						// Unofficial comments are also accepted in the left margin strip, which
						// starts at x 0, is _pageMarginWidth wide and spans the dangling area's
						// height.
						if(Control.DanglingCellsArea == null || 
							Control.DanglingCellsArea.Rectangle.Contains(point) ||
							new Rectangle(0, Control.DanglingCellsArea.Rectangle.Top, _pageMarginWidth, Control.DanglingCellsArea.Rectangle.Height).Contains(point))
							dea.Effect = DragDropEffects.Copy;
					}
					break;
				case ItemType.ToolBoxOfficialComment:
					if (cell == null)
					{
						// Official comments are also accepted in the strip just right of the
						// dangling area, _pageMarginWidth wide.
						if(Control.DanglingCellsArea == null ||
							Control.DanglingCellsArea.Rectangle.Contains(point) ||
							new Rectangle(Control.DanglingCellsArea.Rectangle.Right, Control.DanglingCellsArea.Rectangle.Top, _pageMarginWidth, Control.DanglingCellsArea.Rectangle.Height).Contains(point))
							dea.Effect = DragDropEffects.Copy;
					}
					break;
				case ItemType.ToolBoxBreakpoint:
					dea.Effect = DragDropEffects.Copy;
					break;
				// Pin items need an existing cell under the cursor, because the pin is added to
				// that element.
				case ItemType.ToolBoxInputPin:
				case ItemType.ToolBoxOutputPin: // prepend/append an input/output to the element
					if (cell != null)
						dea.Effect = DragDropEffects.Copy;
					break;
				case ItemType.ToolBoxError:
					if (cell == null)
					{
						if(Control.DanglingCellsArea == null || 
							new Rectangle(Control.DanglingCellsArea.Rectangle.Right, Control.DanglingCellsArea.Rectangle.Top, _pageMarginWidth, Control.DanglingCellsArea.Rectangle.Height).Contains(point))
							dea.Effect = DragDropEffects.Copy;
					}
					break;
				case ItemType.ToolBoxWatch:
					if(cell == null)
					{
						if(Control.DanglingCellsArea == null || 
							new Rectangle(0, Control.DanglingCellsArea.Rectangle.Top, _pageMarginWidth, Control.DanglingCellsArea.Rectangle.Height).Contains(point))
							dea.Effect = DragDropEffects.Copy;
					}
					break;
				case ItemType.ElementFromToolBox:
					break;
				}
				// Whatever the case decided, a toolbox drop is refused when the page selection
				// exists but does not hold exactly one page.
				if(Host.SelectedPageIds != null && Host.SelectedPageIds.Length != 1)
					dea.Effect = DragDropEffects.None;
			}
			else if (dea.Data.GetDataPresent (typeof (LList<PELTELOR.ElreVia.Controls.Controls.GfxCell>)))
			{
				// Moving existing cells starts as Move and falls back to None if SetDanglingCells
				// rejects the snapped position.
				dea.Effect = DragDropEffects.Move;

				LList<PELTELOR.ElreVia.Controls.Controls.GfxCell> cells = (LList<PELTELOR.ElreVia.Controls.Controls.GfxCell>)dea.Data.GetData (typeof (LList<PELTELOR.ElreVia.Controls.Controls.GfxCell>));
				Debug.Assert (cells != null);

				// we have to check only the visible cells.
				// the number of deeper sub cells may be very high and cause an unacceptable delay within the GetCellAt method.
				if(Control.SetDanglingCells (cells.ToArray (), ptSnapped) == false)
					dea.Effect = DragDropEffects.None;

				if (s_dndSnapToX || s_inOrOutputInMargin)
				{
					bool empty = false;
					foreach (PELTELOR.ElreVia.Controls.Controls.GfxCell cell in Control.Cells)
					{
						foreach (PELTELOR.ElreVia.Controls.Controls.GfxCell dragedCell in cells)
						{
							// Each dragged cell's bounds are shifted by the snapped point to get
							// its candidate rectangle, which is tested against every cell of the
							// control.
							Rectangle rectNew = new Rectangle (dragedCell.AbsoluteBounds.X + ptSnapped.X, dragedCell.AbsoluteBounds.Y + ptSnapped.Y, dragedCell.Width, dragedCell.Height);

							if (s_inOrOutputInMargin)
							{
								if (cell == dragedCell)
									continue;
								if (cell.Bounds.IntersectsWith(rectNew) == false)
									continue;

								// With s_inOrOutputInMargin, an overlap is ignored when the target
								// rectangle also meets a selected cell; any other overlap sets
								// None.
								bool drawEmptyRect = false;
								foreach (GfxCell selectedCell in Control.SelectedCells)
								{
									if (selectedCell.AbsoluteBounds.IntersectsWith(rectNew))
										drawEmptyRect = true;
								}
								if (drawEmptyRect)
									continue;
								
								dea.Effect = DragDropEffects.None;
								empty = false;
								break;
							}
							
							// A cell is never compared with itself, so an overlap with its own old
							// bounds does not block the drop.
							if (cell != dragedCell)
							{
								if (cell.Bounds.IntersectsWith(rectNew))
								{
									dea.Effect = DragDropEffects.None;
									empty = false;
									break;
								}
							}
						}
						if (empty)
							break;
					}
				}
			}
			else if (dea.Data.GetDataPresent(typeof(CFCPinCell)))
			{
				// A pin drag is only considered when it started in this editor, by comparing the
				// stored drag object guid with Host.ObjectGuid.
				if (s_dndBeginDragObjectGuid == Host.ObjectGuid)
				{
					// Dropping is only allowed in case of communication within one gfx editor
					CFCPinCell pinCell = (CFCPinCell) dea.Data.GetData(typeof(CFCPinCell));
					Debug.Assert(pinCell != null);

					Point rblStart = pinCell.AbsoluteLocation;
					Point rblEnd = ptSnapped;

					// Both rubber band endpoints are shifted by half a grid step; with GridSize
					// 10, each point moves by 5 in x and in y.
					rblStart.Offset(GridSize/2, GridSize/2);
					rblEnd.Offset(GridSize/2, GridSize/2);
					Control.DrawRubberbandLine(rblStart, rblEnd);

					// check if there is a cell and if this cell offers a pin with a complementary direction
					GfxCell cell = Control.GetCellAt(ptSnapped);
					bool established = false;
					if (cell != null)
					{
						if (cell is CFCPinCell)
						{
							CFCPinCell toPinCell = (CFCPinCell)cell;
							Debug.Assert(toPinCell != null);

							ICFCPin fromPin = Host.ImplementationObject.Find(pinCell.ItemId) as ICFCPin;
							ICFCPin toPin = Host.ImplementationObject.Find(toPinCell.ItemId) as ICFCPin;

							Debug.Assert(fromPin != null);
							Debug.Assert(toPin != null);
							
							// again: Dropping is only allowed in case of communication within one gfx editor
							if ((fromPin.Direction == PELTELOR.ElreVia.CFCObject.PinDirection.Output)
							    ^ (toPin.Direction == PELTELOR.ElreVia.CFCObject.PinDirection.Output))
								established = true;
						}
						else if (cell is CFCBasicElementCell)
						{
							ICFCPin fromPin = Host.ImplementationObject.Find(pinCell.ItemId) as ICFCPin;
							Debug.Assert(fromPin != null);

							// again: Dropping is only allowed in case of communication within one gfx editor
							ICFCPin toPin;
							// When dropped on an element body, an output looks for a free input of
							// that element and any other pin looks for a free output; the link is
							// accepted only if one exists.
							if (fromPin.Direction == PinDirection.Output)
								toPin = Common.GetFreeInput(Host.ImplementationObject, Host.ImplementationObject.Find(((CFCBasicElementCell)cell).ItemId) as ICFCElement);
							else
								toPin = Common.GetFreeOutput(Host.ImplementationObject, Host.ImplementationObject.Find(((CFCBasicElementCell)cell).ItemId) as ICFCElement);
							if (toPin != null)
								established = true;
						}
					}
						// Outside big cell, CFC page selected, and child pin is resp. execution input pin or contact output: complementary "border pin" => established
					else if (Host.SelectedPageIds != null && Host.SelectedPageIds.Length == 1)
					{
						ICFCPin fromPin = Host.ImplementationObject.Find(pinCell.ItemId) as ICFCPin;
						if (fromPin != null && (fromPin.Direction == PinDirection.ExecutionPoint || fromPin.Direction == PinDirection.Contactpoint))
						{
							// On an empty spot of a single selected page, execution or contact
							// pins may link to the left border and outputs to the right border.
							// Each border band starts 3 grid steps down, for example at y 30 with
							// GridSize 10, and runs to the page bottom.
							Rectangle leftBorder = new Rectangle(0, 3 * GridSize, _pageMarginWidth, _pageSize.Height - 3 * GridSize);
							if (leftBorder.Contains(point))
								established = true;
						}
						else if (fromPin != null && fromPin.Direction == PinDirection.Output)
						{
							Rectangle rightBorder = new Rectangle(_pageSize.Width - _pageMarginWidth, 3 * GridSize, _pageMarginWidth, _pageSize.Height - 3 * GridSize);
							if (rightBorder.Contains(point))
								established = true;
						}
					}
					if(established)
						dea.Effect = DragDropEffects.Link;
					else
						dea.Effect = DragDropEffects.None;
				}
			}
			else if (dea.Data.GetDataPresent(typeof(string)))
			{
				GfxCell cell = Control.GetCellAt (ptSnapped);
				string varName = (string)dea.Data.GetData(typeof(string));
				Debug.Assert(varName != null);

				IType type = null;
				// A name that needs declaring comes back non-empty together with its type; an
				// empty result sends the text to the expression check.
				string varNameToDeclare = Common.GetVariableToDeclare(varName, out type); // a lexical var, not in GlobalVariables
				
				if (string.IsNullOrEmpty(varNameToDeclare)) // probably an expression 
				{
					IScanner scanner = LanguageModelMgr.CreateScanner(varName, false, false, false, false);

					IToken tokenAct;
					// The text must scan as exactly one recognised token followed by Eof; anything
					// else is refused.
					TokenType tt = scanner.GetNext(out tokenAct);
					if (tt == TokenType.UNKNOWN || scanner.GetNext(out tokenAct) != TokenType.Eof) 
						dea.Effect = DragDropEffects.None;
					else if (cell is CFCSynEdTextCell)
					{
						CFCSynEdTextCell textCell = cell as CFCSynEdTextCell;
						// A single token is accepted on input or output element cells, or on a
						// text cell that one of them owns.
						if (textCell.Parent is CFCInputElementCell || textCell.Parent is CFCOutputElementCell)
							dea.Effect = DragDropEffects.Copy;
					}
					else if (cell is CFCInputElementCell || cell is CFCOutputElementCell)
						dea.Effect = DragDropEffects.Copy;
					else
						dea.Effect = DragDropEffects.None;	
				}
				else
				{
					// A name that needs declaring may only be dropped on an empty spot, and only
					// if its type is an enum.
					if (type != null && type.Class == TypeClass.Enum && cell == null)
						dea.Effect = DragDropEffects.Copy;
					else
						dea.Effect = DragDropEffects.None;
				}
			}
		}
		
		internal void HandleCurrentStatementChanged( long currentPositionId )
		{
			CurrentPositionId = currentPositionId;
			
			// repaint the entire control, otherwise not visible cells would not be repainted
			Control.Repaint();
		}
		
		/// <summary>
		/// Shows a tooltip for the item under the mouse. The routing-collision button is checked
		/// first, then watch boxes on empty spots, then message indications, then precompile item
		/// info.
		/// </summary>
		private void ProcessMouseHover()
		{
			bool showInfo = false;
			try
			{
				Point origin = System.Windows.Forms.Control.MousePosition;
				// The screen position is shifted by both scroll offsets before conversion, so it
				// can be compared with the routing button bounds, which are in scrolled
				// coordinates.
				origin.Y += Control.VerticalScroll.Value;
				origin.X += Control.HorizontalScroll.Value;
				
				Point mouseViewPoint = Control.PointToClient ( System.Windows.Forms.Control.MousePosition );
				Point mousePointWithScrollOffset = Control.PointToClient( origin  );

				// convert into the gfxview canvas coordinates
				Point point = Control.PointToCanvas ( mouseViewPoint );

				CFCCell cell = Control.GetCellAt( point ) as CFCCell;

				string text = string.Empty;

				if ( this.ExplicitRoutingButtonBounds.Contains(mousePointWithScrollOffset) )
				{
					text = string.Format ( Strings.CollisionsDetectedText, this._routingTable.GetCollisionConnectionIds().Count().ToString() );
					this._toolTipRectangle = new Rectangle ( mouseViewPoint.X, mouseViewPoint.Y, 0, 0 );
					showInfo = true;
				}
				else if (cell == null)
				{
					if (InlineMonitoring != null)
					{
						WatchBox watchBox = InlineMonitoring.GetWatchBoxAt (point);
						if(watchBox != null)
						{
							text = watchBox.GetToolTipText();
							if (text != String.Empty)
							{
								_toolTipRectangle = new Rectangle(Control.PointToControl(watchBox.Location).X, Control.PointToControl(watchBox.Location).Y, watchBox.Size.Width, watchBox.Size.Height);
								showInfo = true;
							}
						}
					}
				}
				else
				{
					// The early returns here, when no item or no precompile context is found,
					// still run the finally block, which hides the tooltip.
					ICFCItem item = Host.ImplementationObject.Find (cell.ItemId);

					if (item == null)
						return;

					IPreCompileContext pctx = Common.GetPrecompileContext (Host.ProjectHandle, Host.ObjectGuid);
					if (pctx == null)
						return;
					
					ItemInfo itemInfo = null;
					if (item is ICFCPin)
						itemInfo = Common.GetItemInfoForPin (pctx, item as ICFCPin, Host.ObjectGuid, Host.ProjectHandle);
					else if (item is ICFCText)
						itemInfo = Common.GetItemInfoForText (pctx, item as ICFCText, Host.ObjectGuid, Host.ProjectHandle);

					// A message indication on the item's owner takes priority over the item info,
					// which is used only when no indication was found.
					if (!showInfo && Host is CFCEditor && (Host as CFCEditor).MessageIndicationController.MessageIndications.Count > 0 
						 && item.OwningList != null && item.OwningList.Owner != null)
					{
						ICFCItem owner = item.OwningList.Owner as ICFCItem;
						if (owner != null)
						{						
							MessageIndication mi = (Host as CFCEditor).MessageIndicationController.GetMessageIndication(owner.Id);
							if (mi != null)
							{
								_toolTipRectangle = Control.RectangleToControl(cell.AbsoluteBounds);
								text = mi.Text;
								showInfo = true;
							}
						}
					}

					if (itemInfo != null && !showInfo)
					{
						_toolTipRectangle = Control.RectangleToControl(cell.AbsoluteBounds);
						text = itemInfo.Info;
						showInfo = true;
					}

				}

				if (showInfo)
					_toolTip.Show(text, Control, _toolTipRectangle.Right, _toolTipRectangle.Bottom + 16);
			}
			catch
			{
				// ignore any exception
			}
			finally
			{
				// Every path that did not show a tooltip, including a swallowed exception, hides
				// it and clears the stored rectangle.
				if(!showInfo)
				{
					_toolTip.Hide(Control);
					_toolTipRectangle = Rectangle.Empty;
				}
			}
		}
	}
}
