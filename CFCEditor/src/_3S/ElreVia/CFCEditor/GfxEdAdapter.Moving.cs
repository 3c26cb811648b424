/*
 * Finishes a drag-and-drop onto the CFC canvas and provides several editor helpers. When items
 * come from another editor, they are cloned together with the connections that link them, shifted
 * by the drop offset and inserted. Pin ids that change on insertion are remapped before the cloned
 * connections are reattached, all inside one compound action. A drop from the same object becomes
 * a single move action instead. Either way, elements dropped across a page margin are then pushed
 * back, and any automatic connections are added, only marked on their pins, or offered to the
 * user, depending on the AutoConnect option. The remaining members release event subscriptions,
 * report page and sheet sizes with option defaults, bound the execution order dialog and retype
 * box inputs from a POU signature.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Controls.CommandBar;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
	internal partial class GfxEdAdapter
		: ICFCViewModel, IDisposable
	{
		/// <summary>
		/// Comparing the two object guids decides between copying into this object and moving
		/// within it; ItemIds and Offset describe the dragged items and how far they were dragged.
		/// </summary>
		private void OnMoved ( object sender, CFCItemsMovedEventArgs e )
		{
			if ( e.GuidSourceObj != e.GuidDestObj )
			{
				// The source implementation object is taken from the editor held in the static
				// s_dndSourceHost. items[i] will hold the clone of the item with id e.ItemIds[i].
				ICFCImplementationObject sourceIO = Host.GetImplementationObjectFromEditor ( s_dndSourceHost as IEditor );
				ICFCItem[] items = new ICFCItem[e.ItemIds.Length];
				Control.Focus ();
				try
				{
					// allConns receives the clones that will be inserted, while collectedConns
					// keeps the originals so that duplicates can be detected.
					List<ICFCConnection> allConns = new List<ICFCConnection> ();
					List<ICFCConnection> collectedConns = new List<ICFCConnection> ();

					#region Collect the items to copy #######
					for ( int i = 0;  i < e.ItemIds.Length;  i++ )
					{
						ICFCItem item = sourceIO.Find ( e.ItemIds[i] );
						Debug.Assert ( item != null );
						// For an element, a connection qualifies only if one end lies on this
						// element and the other end lies on any dragged element, which can be the
						// same one. For example, if A and B are dragged, A→B is kept but A→C is
						// not.
						if ( item is ICFCElement )
						{
							ICFCElement element = item as ICFCElement;
							foreach ( ICFCItem relItem in sourceIO.Items )
							{
								ICFCConnection conn = relItem as ICFCConnection;
								if ( conn != null )
								{
									Debug.Assert ( conn.SourcePin != null );
									Debug.Assert ( conn.DestinationPin != null );
									bool mayBeAdded = false;
									// Pins are matched to an element by reference equality of
									// their OwningList with the element's Inputs or Outputs list.
									if ( conn.SourcePin.OwningList == element.Outputs || conn.SourcePin.OwningList == element.Inputs )
									{
										foreach ( long otherId in e.ItemIds )
										{
											ICFCItem otherItem = sourceIO.Find ( otherId );
											if ( otherItem is ICFCElement )
											{
												ICFCElement otherElem = otherItem as ICFCElement;
												if ( conn.DestinationPin.OwningList == otherElem.Outputs || conn.DestinationPin.OwningList == otherElem.Inputs )
												{
													mayBeAdded = true;
													break;
												}
											}
										}
									}
									else if ( conn.DestinationPin.OwningList == element.Outputs || conn.DestinationPin.OwningList == element.Inputs )
									{
										foreach ( long otherId in e.ItemIds )
										{
											ICFCItem otherItem = sourceIO.Find ( otherId );
											if ( otherItem is ICFCElement )
											{
												ICFCElement otherElem = otherItem as ICFCElement;
												if ( conn.SourcePin.OwningList == otherElem.Outputs || conn.SourcePin.OwningList == otherElem.Inputs )
												{
													mayBeAdded = true;
													break;
												}
											}
										}
									}
									if ( mayBeAdded )
									{
										ICloneable clone = conn;
										// The originals are tracked separately, so the same connection
										// collected from both of its elements is copied only once.
										if ( !collectedConns.Contains ( conn ) )
										{
											collectedConns.Add ( conn );
											allConns.Add ( clone.Clone() as ICFCConnection );
										}
									}
								}
							}
						}
						else if ( item is ICFCPin )
						{
							ICFCPin pin = item as ICFCPin;
							foreach ( ICFCItem relItem in sourceIO.Items )
							{
								ICFCConnection conn = relItem as ICFCConnection;
								if ( conn != null )
								{
									if ( conn.SourcePin == pin || conn.DestinationPin == pin )
									{
										ICloneable clone = conn;
										allConns.Add ( clone.Clone() as ICFCConnection );
									}
								}
							}
						} // label
						// Every dragged item is cloned, so the inserted copies are the ones moved
						// and renumbered, and the source object's items are left untouched.
						ICloneable cloneableItem = item;
						items [ i ] = cloneableItem.Clone() as ICFCItem;
					}
					#endregion

					// Update and compound action begin inside the try, so the finally block closes
					// both even when modification is refused or an action throws.
					BeginUpdate ( true );
					Host.BeginCompoundAction ();
					if ( Host.AttemptToModify () )
					{
						// Maps an original pin id to the new id it received on insertion, and
						// holds only the ids that actually changed.
						LDictionary<long,long> mappingId2Id = new LDictionary<long,long> ();

						#region zu kopierende Items verschieben ######
						foreach ( ICFCItem item in items )
						{
							// Only the clones are shifted. For example, bounds at (10,5) with
							// offset (3,-2) end up at (13,3), keeping their size.
							item.Bounds = new Rectangle ( item.Bounds.X + e.Offset.X, item.Bounds.Y + e.Offset.Y, item.Bounds.Width, item.Bounds.Height );
						}
						#endregion

						#region  zu kopierende Items einfuegen, dabei evt. neue Ids vergeben  ############
						foreach ( ICFCItem item in items )
						{
							if ( item is ICFCElement )
							{
								ICFCElement element = ( ICFCElement )item;
								// Old pin ids are stored inputs first, then outputs. With 2 inputs
								// and 3 outputs, slots 0–1 hold inputs and slots 2–4 hold outputs,
								// matching the index arithmetic below.
								long[] oldIdx = new long[element.Inputs.Count + element.Outputs.Count];
								for ( int i = 0;  i < element.Inputs.Count;  i++ )
								{
									oldIdx [ i ] = element.Inputs[i].Id;
								}
								for ( int i = 0;  i < element.Outputs.Count;  i++ )
								{
									oldIdx [ i + element.Inputs.Count ] = element.Outputs[i].Id;
								}
								// After the insert action, each pin's id is compared with its
								// saved value, and only differing ids enter the mapping.
								Host.PerformAction ( new TopologicalInsertAction ( Host, element, true ), true, false );
								// mappe alte Ids auf neue wenn sich welche geaendert haben
								for ( int i = 0;  i < element.Inputs.Count;  i++ )
								{
									if ( element.Inputs[i].Id != oldIdx[i] )
									{
										mappingId2Id [ oldIdx[i] ] = element.Inputs[i].Id;
									}
								}
								for ( int i = 0;  i < element.Outputs.Count;  i++ )
								{
									if ( element.Outputs[i].Id != oldIdx[i + element.Inputs.Count] )
									{
										mappingId2Id [ oldIdx[i + element.Inputs.Count] ] = element.Outputs[i].Id;
									}
								}
							}
						}
						#endregion

						#region Connections ggf. neu Anhaengeln und ggf. Ids aendern  #########

						// Connections are handled only after every element is inserted, so both of
						// their pins can be found. Ids missing from the mapping are used
						// unchanged, and pins are looked up in this editor's implementation
						// object.
						foreach ( ICFCConnection conn in allConns )
						{
							long srcId = conn.SourcePinId;
							long dstId = conn.DestinationPinId;
							long newSrcId = mappingId2Id.ContainsKey ( srcId ) ? mappingId2Id[srcId] : srcId;
							long newDstId = mappingId2Id.ContainsKey ( dstId ) ? mappingId2Id[dstId] : dstId;
							ICFCPin srcItem = Host.ImplementationObject.Find ( newSrcId ) as ICFCPin;
							ICFCPin dstItem = Host.ImplementationObject.Find ( newDstId ) as ICFCPin;
							Debug.Assert ( srcItem != null );
							Debug.Assert ( dstItem != null );
							conn.SourcePin = srcItem;
							conn.DestinationPin = dstItem;
							// Routing paths are passed only when a routing implementation object
							// exists; otherwise null is passed.
							Host.PerformAction ( new AddAction ( Host, conn, -1, true, true, ( Host.RoutingImplementationObject != null ) ? Host.RoutingImplementationObject.RoutingPaths : null ), true, false );
						}
						#endregion
					}
				}
				finally
				{
					Host.EndCompoundAction ();
					EndUpdate ( true );
				}
				// Once the compound action is closed, the selection is replaced by the inserted
				// clones, using their ids after insertion.
				Control.SetDanglingCells ( null, Point.Empty );
				DeselectAll ();
				if ( items != null )
				{
					long[] selIds = new long[items.Length];
					for ( int i = 0;  i < items.Length;  i++ )
					{
						selIds[i] = items[i].Id;
					}
					Select ( selIds, true );
				}
			}	// if GuidSourceObj != GuidDestObj
			else
			{
				// It's us => move
				Host.PerformAction ( new MoveAction ( Host, e.ItemIds, e.Offset ), true, false );
			}
			// The margin check runs after both copy and move, and looks up e.ItemIds in this
			// editor's implementation object.
			if ( Host.AttemptToModify () )
			{
				//	pruefen ob Element nicht in den Seitenraendern abgelegt wird
				foreach ( long id in e.ItemIds )
				{
					ICFCItem relItem = Host.ImplementationObject.Find ( id );
					if ( relItem is ICFCElement2 )
					{
						GfxCell cell = GetCellForItem ( relItem.Id );
						ICFCElement2 yetAnotherElement = ( ICFCElement2 )relItem;
						// An element in the right margin whose cell overlaps the left-margin
						// rectangle is moved to grid column 1. Its routing entries are dropped,
						// and continue skips the header check for it.
						if ( yetAnotherElement.PageArea == PageArea.RightMargin &&
							GetMarginRect ( yetAnotherElement, PageArea.LeftMargin ).IntersectsWith ( cell.AbsoluteBounds ) )
						{
							yetAnotherElement.Bounds = new Rectangle ( 1, relItem.Bounds.Y, relItem.Bounds.Width, relItem.Bounds.Height );
							s_dndSnapToX = true;
							Common.RemoveAllAssociatedConnectionsOutOfRoutingTable ( Host.ImplementationObject as ICFCRoutingImplementationObject, yetAnotherElement );
							Validate ();
							continue;
						}
						if ( yetAnotherElement.PageArea == PageArea.HeaderMargin &&
							GetMarginRect ( yetAnotherElement, PageArea.Content ).IntersectsWith ( cell.AbsoluteBounds ) )
						{
							// The x position becomes the first grid column past the content area.
							// For example, page width 1000, margin width 100 and GridSize 10 give
							// 900/10 + 1 = 91.
							yetAnotherElement.Bounds = new Rectangle ( ( _pageSize.Width - _pageMarginWidth ) / GridSize + 1, relItem.Bounds.Y, relItem.Bounds.Width, relItem.Bounds.Height );
							s_dndSnapToX = true;
							Common.RemoveAllAssociatedConnectionsOutOfRoutingTable ( Host.ImplementationObject as ICFCRoutingImplementationObject, yetAnotherElement );
							Validate ();
						}
					}
				}
			}
			{
				bool bConnect = false;
				if ( Host.AttemptToModify () )
				{
					AutoConnectVisitor v = new AutoConnectVisitor ( this );

					// The visitor walks the reduced implementation object and gathers candidate
					// connections in AutoConnections.
					ICFCImplementationObject implObj = Host.GetReducedImplementationObject ( false );
					implObj.Accept ( v );

					ICFCConnection[] connections = v.AutoConnections;
					if ( connections != null && connections.Length > 0 )
					{
						// Option 0 asks the user and stores the answer as 1 or 2, so later drops
						// skip the prompt. Option 1 and any unlisted value connect, and option 2
						// only marks the pins.
						switch ( OptionsHelper.AutoConnect )
						{
							case 0:
								PromptResult pr = SystemInstances.MessageService.Prompt ( Strings.PromptAutoConnect, PromptChoice.YesNo, PromptResult.Yes, "CFCEditorAutoConnectPrompt" );
								if ( pr == PromptResult.Yes )
								{
									bConnect = true;
									OptionsHelper.AutoConnect = 1;
								}
								else
								{
									bConnect = false;
									OptionsHelper.AutoConnect = 2;
								}
								break;
							case 1:
							default:
								bConnect = true;
								break;
							case 2:	// pretend connections
								implObj = Host.GetReducedImplementationObject ( false );	// ensure implObj is fresh, we know Host.AttemptToModify() == true
								foreach ( ICFCConnection conn in connections )
								{
									// Both end cells are flagged as looking connected without any
									// connection being added; ends whose cell is not a CFCPinCell
									// are skipped.
									CFCPinCell cell = null;
									cell = GetCellForItem ( conn.SourcePinId ) as CFCPinCell;
									if ( cell != null )
										cell.PretendsToBeConnected = true;
									cell = GetCellForItem ( conn.DestinationPinId ) as CFCPinCell;
									if ( cell != null )
										cell.PretendsToBeConnected = true;
								}
								bConnect = false;
								break;
						}
						if ( bConnect )
						{
							try
							{
								// All automatic connections are added inside one compound action,
								// and the finally block closes it even if an add throws.
								Host.BeginCompoundAction ();
								foreach ( ICFCConnection conn in connections )
								{
									Host.PerformAction ( new AddAction ( Host, conn, -1, false, true, ( Host.RoutingImplementationObject != null ) ? Host.RoutingImplementationObject.RoutingPaths : null ), true, false );
								}
							}
							finally
							{
								Host.EndCompoundAction ();
							}
						}
					}
					else
					{
						foreach ( long id in e.ItemIds )
						{
							implObj = Host.GetReducedImplementationObject ( false );	// nur neu holen damit wir den aktuellen ImplObj bekommen
							ICFCItem relItem = implObj.Find ( id );
						}
					}
				}
			}
		}
		/// <summary>
		/// Used as the control's NeighborCellHandler and cleared again in Dispose. It delegates to
		/// CFCCell.GetNeighborCell and returns null for a null cell or any other cell type.
		/// </summary>
		private GfxCell MyNeighborCellHandler ( GfxCell cell, GfxDirection direction, bool bAlternative )
		{
			if ( cell != null && cell is CFCCell )
			{
				return ( ( CFCCell )cell ).GetNeighborCell ( direction, bAlternative );
			}
			return null;
		}
		private void SelectAndFocusNewlyInsertedId ( long id )
		{
			// Try selecting newly inserted stuff
			DeselectAll ();
			Select ( id, false );
			Control.Focus ();
		}
		/// <summary>
		/// Removal with a freshly created delegate works because delegates with the same target and
		/// method compare equal. Control handlers are detached only when Control exists, and the
		/// language and object manager events only when those managers implement the newer
		/// interfaces.
		/// </summary>
		public void Dispose ()
		{
			if ( this.InlineMonitoring != null )
			{
				this.InlineMonitoring.Dispose (); this.InlineMonitoring = null;
			}
			if ( Control != null )
			{
				Control.AdditionalPaint -= new PaintEventHandler ( OnAdditionalPaint );
				Control.AdditionalPaintBelow -= new PaintEventHandler ( OnAdditionalPaintBelow );
				Control.SelectionChanged -= new EventHandler ( OnSelectionChanged );
				Control.MouseDown -= new MouseEventHandler ( OnMouseDown );
				Control.MouseUp -= new MouseEventHandler ( OnMouseUp );
				Control.MouseMove -= new MouseEventHandler ( OnMouseMove );
				Control.MouseLeave -= new EventHandler ( OnMouseLeave );
				Control.KeyDown -= new KeyEventHandler ( OnKeyDown );
				Control.KeyPress -= new KeyPressEventHandler ( OnKeyPress );
				Control.DragDrop -= new DragEventHandler ( OnDragDrop );
				Control.NeighborCellHandler = null;
				Control.DragEnter -= new DragEventHandler ( OnDragEnter );
				Control.DragOver -= new DragEventHandler ( OnDragOver );
				Control.Scroll -= new ScrollEventHandler ( OnScroll );
				Control.SizeChanged -= new EventHandler ( OnSizeChanged );
				Control.PaintOverlay -= new PaintEventHandler ( OnPaintOverlay );

				Control.DoubleClick -= new EventHandler ( OnDoubleClick );

				Control.Scroll -= new ScrollEventHandler ( OnControlScroll );
				Control.MouseWheel -= new MouseEventHandler ( OnControlMouseWheel );
			}
			SystemInstances.OptionStorage.OptionChanged -= new OptionEventHandler ( OnOptionChanged );
			Attrs.AttributsChanged -= new AttributsChangedEventHanlder ( OnAttributsChanged );
			if ( SystemInstances.LanguageModelMgr is ILanguageModelManager6 )
			{
				( ( ILanguageModelManager6 )SystemInstances.LanguageModelMgr ).SignatureChanged -= new SignatureChangedEventHandler ( OnLMMSignatureChanged );
				( ( ILanguageModelManager6 )SystemInstances.LanguageModelMgr ).SignatureInserted -= new SignatureChangedEventHandler ( OnLMMSignatureChanged );
				( ( ILanguageModelManager6 )SystemInstances.LanguageModelMgr ).SignatureDeleted -= new SignatureChangedEventHandler ( OnLMMSignatureChanged );
			}
			if ( SystemInstances.ObjectMgr is IObjectManager6 )
			{
				( ( IObjectManager6 )SystemInstances.ObjectMgr ).ProjectLoadFinished -= new ProjectLoadFinishedEventHandler ( OnObjectMgrProjectLoadFinished );
			}
			if ( _cfcDefaultFont != null )
				_cfcDefaultFont.Dispose ();
			if ( _toolTip != null )
			{
				_toolTip.Dispose ();
				_toolTip = null;
			}
			if ( _routingContextMenu != null )
			{
				_routingContextMenu.Dispose ();
				_routingContextMenu = null;
			}
		}
		public Rectangle GetBoundingRectangle ()
		{
			// The bounding rectangle comes straight from the routing table.
			return _routingTable.GetBoundingRectangle ();
		}
		internal void GetCurrentWorkingSheetSettings ( out bool bAutoUpdate, out Size size, out Rectangle boundingRectangle )
		{
			bAutoUpdate = Control.AutoUpdateCanvasSize;
			// Canvas size is converted from pixels to grid units before being returned.
			size = PixelToGrid ( Control.CanvasSize );
			boundingRectangle = GetBoundingRectangle ();
		}
		/// <summary>
		/// Only the first page found is read. Any width, height or margin that is zero or negative,
		/// including the case of no pages at all, falls back to the option defaults.
		/// </summary>
		internal void GetCurrentPageSize ( out Size pageSize, out int marginWidth )
		{
			pageSize = Size.Empty;
			marginWidth = 0;

			IEnumerable<ICFCPage> pages = Common.GetPages ( Host.ImplementationObject );
			foreach ( ICFCPage page in pages )
			{
				Rectangle pageBounds = page.Bounds;
				pageSize = pageBounds.Size;
				marginWidth = page.MarginWidth;
				break;
			}
			if ( pageSize.Width <= 0 )
				pageSize.Width = OptionsHelper.DefaultPageWidth;
			if ( pageSize.Height <= 0 )
				pageSize.Height = OptionsHelper.DefaultPageHeight;
			if ( marginWidth <= 0 )
				marginWidth = OptionsHelper.DefaultMarginWidth;
		}
		/// <summary>
		/// Returns -1 unless exactly one item is selected and that item has an execution order;
		/// otherwise returns the dialog's new order, or -1 on cancel.
		/// </summary>
		internal int SelectExecutionOrder ()
		{
			if ( SelectedItems.Length != 1 )
				return -1;
			ICFCItem selectedItem = Host.ImplementationObject.Find ( SelectedItems[0] );
			Debug.Assert ( selectedItem != null );
			int execOrder = Host.ImplementationObject.GetExecutionOrder ( selectedItem );
			if ( execOrder < 0 )
				return -1;		// no action

			// Both scans stop at a page item and keep the farthest item with an order. For Items
			// [Page, A(3), X(-1), S(5), B(7), Page] with S selected, lo is A and hi is B, so the
			// dialog range is 3 to 7.
			int i = Host.ImplementationObject.Items.IndexOf ( selectedItem );
			ICFCItem lo = selectedItem;
			for ( int j = i - 1;  j >= 0;  j-- )
			{
				ICFCItem itm = Host.ImplementationObject.Items[j];
				if ( itm is ICFCPage )
				{
					break;
				}
				if ( Host.ImplementationObject.GetExecutionOrder ( itm ) >= 0 )
				{
					lo = itm;
				}
			}
			ICFCItem hi = selectedItem;
			for ( int j = i + 1;  j < Host.ImplementationObject.Items.Count;  j++ )
			{
				ICFCItem itm = Host.ImplementationObject.Items[j];
				if ( itm is ICFCPage )
				{
					break;
				}
				if ( Host.ImplementationObject.GetExecutionOrder ( itm ) >= 0 )
				{
					hi = itm;
				}
			}
			int loIdx = Host.ImplementationObject.GetExecutionOrder ( lo );
			int hiIdx = Host.ImplementationObject.GetExecutionOrder ( hi );

			SetExecutionOrderDialog dlg = new SetExecutionOrderDialog ();
			dlg.Initialize ( execOrder, loIdx, hiIdx );
			if ( dlg.ShowDialog ( Control ) == DialogResult.OK )
			{
				return dlg.NewOrder;
			}
			return -1;		// cancel
		}
		/// <summary>
		/// gets called when text of an input/output changes
		/// </summary>
		/// <param name="boxId">id of the box whose pin text changed</param>
		private void HandleInputTextChanged ( long boxId )
		{
			try
			{
                BeginUpdate(true);
                Host.BeginCompoundAction();

				// bestimmen des Auftretens des PIN-Namen/Direction/VarType im Header
				ICFCElement element = Host.ImplementationObject.Find ( boxId ) as ICFCElement;
				Debug.Assert ( element != null );
				string pinName = ( ( ICFCText )element.Texts[element.Inputs.Count + element.Outputs.Count ] ).Text;
				string pinDirection = ( ( ICFCText )element.Texts[element.Inputs.Count + element.Outputs.Count + 1] ).Text;

				IScanner scanner = SystemInstances.LanguageModelMgr.CreateScanner ( pinName, false, false, false, false );
				Debug.Assert ( scanner != null );
				IToken tkn;
				// The signature lookup and retyping run only when Match returns a negative value.
				if ( scanner.Match ( TokenType.Identifier, true, out tkn ) < 0 )
				{
					ISignature[] sigs = Common.FindSignaturesByName(Host.ProjectHandle, Host.ObjectGuid, pinName, true);
					Debug.Assert ( sigs != null );
					if ( sigs.Length > 0 )
					{
						// The first signature found is used. If it is an action, the signature of
						// its parent object is used instead.
						ISignature parentSig = sigs[0];
						ISignature sig = parentSig;
						if ( parentSig.POUType == Operator.ACTION )
						{
                            // Action in local scope, signature of parent POU
							IPreCompileContext ctxt;
							sig = Common.FindSignature ( parentSig.ParentObjectGuid, out ctxt, true );
							Debug.Assert ( sig != null );
						}
						// Keys compare case-insensitively by OrgName, and a later variable with
						// the same name overwrites an earlier one.
						LDictionary<string, IVariable> allIOs = new LDictionary<string,IVariable> ( CaseInsensitiveEqualityComparer.Singleton );

						// With ISignature2 and ILanguageModelManager4, all variables are filtered
						// to those flagged Input or InOut; otherwise the signature's Inputs and
						// InOuts lists are used.
						if ( sig is ISignature2 && SystemInstances.LanguageModelMgr is ILanguageModelManager4 )
						{
							IVariable2[] sInfos = Common.LMM4_GetAllVariables ( ( ISignature2 )sig, true );
							Debug.Assert ( sInfos != null );
							foreach ( IVariable2 i in sInfos )
							{
								if ( i.GetFlag ( VarFlag.Input ) || i.GetFlag ( VarFlag.InOut ) )
								{
									allIOs [ i.OrgName ] = i;
								}
							}
						}
						else
						{
							foreach ( IVariable i in sig.Inputs )
							{
								allIOs [ i.OrgName ] = i;
							}
							foreach ( IVariable i in sig.InOuts )
							{
								allIOs [ i.OrgName ] = i;
							}
						}
						// test, if name is allowed in pou
						// change type for each input (except EN/ENO, found out here
						for ( int i = element.Inputs.Count - 1;  i >= ( element.EnEno ? 1 : 0 );  i-- )
						{
							string sIn = ( ( ICFCText )element.Texts[i] ).Text;
							if ( allIOs.ContainsKey ( sIn ) )
							{
								IVariable fi = allIOs[sIn];
								// Only inputs whose text names a signature input or in-out are
								// retyped, and the InOut flag is passed on.
								MaybeChangeInputTypeOfComplexElement ( boxId, i, fi.GetFlag ( VarFlag.InOut ), true );
							}
						}
                    }
				}
			}
			finally
			{
                // Closes the compound action and the update even if the lookup or retyping throws.
                Host.EndCompoundAction();
                EndUpdate(true);
			}
		}
	}
}
