/*
 * Handles pin and connection-mark navigation, the auto-routing context menu, connection colouring
 * and the edit commands of the graphical CFC editor adapter. The selection helpers each need
 * exactly one qualifying selected item. They follow its connections to the pins at the other end,
 * select those cells and scroll to them. On paged hosts they also post an information message
 * naming the connected pin and its page. Colour refresh caches one pen per connection id in
 * _connectionColorTable and copies it onto both pin cells. The edit commands each wrap their
 * arguments in an action object and hand it to Host.PerformAction, except UnlockConnections, which
 * resolves the ids and passes the connections on.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.CommandBar;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCEditor
{
	internal partial class GfxEdAdapter : ICFCViewModel, IDisposable
	{
		// selection of connected items in case of selected connection mark output pins
		private void SelectConnectedOutputPinSinkConnectionMark()
		{
			// Clears earlier messages of this category, so the message list shows only the result
			// of this lookup.
			SystemInstances.MessageStorage.ClearMessages(CFCMessageCategory.Singleton);

			// Exactly one selected element with outputs must pass the ConnectionMarkExecutor.Is()
			// check. A second match resets the candidate to null and stops the loop, so nothing
			// happens when two or more qualify.
			ICFCElement sourcePin = null;
			foreach (long itemId in SelectedItems)
			{
				ICFCItem provider = Host.ImplementationObject.Find(itemId);
				if (provider is ICFCElement && ConnectionMarkExecutor.Is())
				{
					ICFCElement element = provider as ICFCElement;
					if (element.Outputs.Count > 0)
					{
						if (sourcePin == null)
						{
							sourcePin = element;
						}
						else
						{
							sourcePin = null;
							break;
						}
					}
				}
			}

			if (sourcePin != null)
			{
				// Texts[0] of the mark holds its name, which links marks that belong together.
				string connectionMarkName = ((ICFCText)sourcePin.Texts[0]).Text;
				bool bConnectionMarkExists;
				// The out flag is filled by the lookup but not used here; a null result ends the
				// method silently.
				ICFCItem connectionMarkItem = Common.GetSourceConnectionMark(Host.ImplementationObject, connectionMarkName, null, out bConnectionMarkExists);
				if (connectionMarkItem != null)
				{
					ICFCElement pinSink = connectionMarkItem as ICFCElement;
					Debug.Assert(pinSink != null);
					Debug.Assert(pinSink.Inputs.Count > 0);
					// The connections of this input pin lead back to the pin that feeds the mark,
					// so only connections[0] and its SourcePinId matter.
					ICFCPin pin = (ICFCPin)pinSink.Inputs[0]; // the data pin of the connection mark
					System.Collections.Generic.IList<ICFCConnection> connections = Common.GetAssociatedConnections(Host.ImplementationObject, pin);
					if (connections != null && connections.Count > 0)
					{
						DeselectAll();
						// In the paged branch the target cell may be absent, so selection is
						// skipped when it is null. The message then tells the user where the pin
						// is. Without pages the cell is asserted to exist.
						if (Host.SelectedPageIds != null)
						{
							GfxCell selectedCell = this.GetCellForItem(connections[0].SourcePinId);
							if (selectedCell != null)
							{
								selectedCell.Selected = true;
								Control.EnsureVisible(selectedCell);
							}

							ICFCItem selectedItem = Host.ImplementationObject.Find(connections[0].SourcePinId);
							Debug.Assert(selectedItem != null);

							// A pin's owner is reached through OwningList.Owner; the cast to
							// ICFCElement2 exposes OwningPageId.
							ICFCElement2 containingElement = (ICFCElement2)selectedItem.OwningList.Owner;
							Debug.Assert(containingElement != null);

							// get name of connected pin, e.g. BOOL_TO_INT.EN
							string pinName = GetConnectedPinText((ICFCPin)selectedItem);

							// get number of page, the connected pin belongs to
							int pageNumber = 0;
							// The page number is the 1-based position in GetPages order; a pin on
							// the third page gives 3. If no page id matches, the count ends at the
							// total number of pages.
							foreach (ICFCPage page in Common.GetPages(Host.ImplementationObject))
							{
								pageNumber++;
								if (page.Id == containingElement.OwningPageId)
								{
									break;
								}
							}

							// assemble message
							string msg = string.Format(Strings.ConnectedPinInfoMessage, connectionMarkName, pinName, pageNumber.ToString());
							// send message to tool window 'List of messages' ('build')
							SystemInstances.MessageStorage.AddMessage(CFCMessageCategory.Singleton,
								new CFCMessage(Severity.Information, msg, this.Host.ObjectGuid, this.Host.ProjectHandle, connections[0].SourcePinId));
						}
						else
						{
							// Without selected pages the cell is expected to exist and is selected
							// and scrolled into view directly, with no message.
							GfxCell selectedCell = this.GetCellForItem(connections[0].SourcePinId);
							Debug.Assert(selectedCell != null);
							selectedCell.Selected = true;
							Control.EnsureVisible(selectedCell);
						}
					}
				}
			}
		}
		// selection of connected item in case of selected connection mark input pins
		private void SelectConnectedInputPinsSourceConnectionMark()
		{
			// Mirrors the method above in the other direction: it starts from a selected mark with
			// inputs and follows every matching mark's output pin to its destination pins.
			SystemInstances.MessageStorage.ClearMessages(CFCMessageCategory.Singleton);

			// Despite its name, this holds the single selected element with inputs. Two or more
			// candidates cancel the lookup, as in the output-side method.
			ICFCElement sourcePin = null;
			foreach (long itemId in SelectedItems)
			{
				ICFCItem provider = Host.ImplementationObject.Find(itemId);
				if (provider is ICFCElement && ConnectionMarkExecutor.Is())
				{
					ICFCElement element = provider as ICFCElement;
					if (element.Inputs.Count > 0)
					{
						if (sourcePin == null)
						{
							sourcePin = element;
						}
						else
						{
							sourcePin = null;
							break;
						}
					}
				}
			}

			if (sourcePin != null)
			{
				string connectionMarkName = ((ICFCText)sourcePin.Texts[0]).Text;
				bool first = true;
				// Every mark returned for this name is visited. Each contributes the first
				// destination of its output pin, so several pins can end up selected.
				foreach (ICFCItem connectionMarkItem in Common.GetSinkConnectionMarks(Host.ImplementationObject, connectionMarkName))
				{
					ICFCElement pinSource = connectionMarkItem as ICFCElement;
					Debug.Assert(pinSource != null);
					Debug.Assert(pinSource.Outputs.Count > 0);
					ICFCPin pin = (ICFCPin)pinSource.Outputs[0]; // the data pin of the connection mark
					System.Collections.Generic.IList<ICFCConnection> connections = Common.GetAssociatedConnections(Host.ImplementationObject, pin);
					if (connections != null && connections.Count > 0)
					{
						// The existing selection is cleared only before the first hit, so pins
						// found through later marks add to the selection instead of replacing it.
						if (first)
						{
							DeselectAll();
							first = false;
						}

						if (Host.SelectedPageIds != null)
						{
							// Only connections[0] of each mark is used; in the paged branch one
							// message is added per mark that has connections.
							GfxCell selectedCell = this.GetCellForItem(connections[0].DestinationPinId);
							if (selectedCell != null)
							{
								selectedCell.Selected = true;
								Control.EnsureVisible(selectedCell);
							}

							ICFCItem selectedItem = Host.ImplementationObject.Find(connections[0].DestinationPinId);
							Debug.Assert(selectedItem != null);

							ICFCElement2 containingElement = (ICFCElement2)selectedItem.OwningList.Owner;
							Debug.Assert(containingElement != null);

							// get name of connected pin, e.g. BOOL_TO_INT.EN
							string pinName = GetConnectedPinText((ICFCPin)selectedItem);

							// get number of page, the connected pin belongs to
							int pageNumber = 0;
							foreach (ICFCPage page in Common.GetPages(Host.ImplementationObject))
							{
								pageNumber++;
								if (page.Id == containingElement.OwningPageId)
								{
									break;
								}
							}

							// assemble message
							string msg = string.Format(Strings.ConnectedPinInfoMessage, connectionMarkName, pinName, pageNumber.ToString());
							// send message to tool window 'List of messages' ('build')
							SystemInstances.MessageStorage.AddMessage(CFCMessageCategory.Singleton,
								new CFCMessage(Severity.Information, msg, this.Host.ObjectGuid, this.Host.ProjectHandle, connections[0].DestinationPinId));
						}
						else
						{
							GfxCell selectedCell = this.GetCellForItem(connections[0].DestinationPinId);
							Debug.Assert(selectedCell != null);
							selectedCell.Selected = true;
							Control.EnsureVisible(selectedCell);
						}
					}
				}
			}
		}

		// esp. for box callses: get name of box/enable-pin, prepended by name of box type
		private string GetConnectedPinText(ICFCPin pin)
		{
			// Returns the empty string when the pin's owner is not an ICFCElement.
			string pinName = string.Empty;

			if (pin.OwningList.Owner is ICFCElement)
			{
				ICFCElement ele = (ICFCElement)pin.OwningList.Owner;
				System.Guid typeId = TypeGuidAttribute.FromObject(ele).Guid;

				// A box keeps its input names first, then its output names, then the box type name
				// at index Inputs+Outputs+1. With 2 inputs and 1 output, the inputs are
				// Texts[0..1], the output is Texts[2] and the type is Texts[4], so the result is
				// "TYPE.PIN".
				if (typeId == Common.GUID_CFCBOXELEMENT)
				{
					// BOX
					string tempName = string.Empty;
					// A pin with a direction other than Input or Output leaves tempName empty and
					// yields "TYPE.".
					if (pin.Direction == PinDirection.Input)
					{
						tempName = ((ICFCText)ele.Texts[ele.Inputs.IndexOf(pin)]).Text;
					}
					else if (pin.Direction == PinDirection.Output)
					{
						tempName = ((ICFCText)ele.Texts[ele.Inputs.Count + ele.Outputs.IndexOf(pin)]).Text;
					}

					pinName = string.Format("{0}.{1}", ((ICFCText)ele.Texts[ele.Inputs.Count + ele.Outputs.Count + 1]).Text, tempName);
				}
				else if (typeId == Common.GUID_CFCCOMPOSERELEMENT)
				{
					// MAKE
					string tempName = ((ICFCText)ele.Texts[ele.Inputs.IndexOf(pin)]).Text;
					// A composer lists one text per input, followed by its type name at index
					// Inputs.Count.
					pinName = string.Format("{0}.{1}", ((ICFCText)ele.Texts[ele.Inputs.Count]).Text, tempName);
				}
				else if (typeId == Common.GUID_CFCSELECTORELEMENT)
				{
					// BREAK
					string tempName = ((ICFCText)ele.Texts[ele.Outputs.IndexOf(pin) + 1]).Text;
					// A selector has its type name at Texts[0], followed by one text per output
					// starting at index 1.
					pinName = string.Format("{0}.{1}", ((ICFCText)ele.Texts[0]).Text, tempName);
				}
				else
				{
					// Any other element is named by its first text only, without a pin part.
					pinName = ((ICFCText)ele.Texts[0]).Text;
				}
			}

			return pinName;
		}

		/// <summary>
		/// Selects the connected input pins.
		/// </summary>
		private void SelectConnectedInputPins()
		{
			// determine source pin connectionpoint
			ICFCPin sourcePin = null;
			// Proceeds only when exactly one output pin is selected; a second selected output pin
			// cancels the lookup.
			foreach (long itemId in SelectedItems)
			{
				ICFCItem provider = Host.ImplementationObject.Find(itemId);
				if (provider is ICFCPin && ((ICFCPin)provider).Direction == PinDirection.Output)
				{
					if (sourcePin == null)
					{
						sourcePin = provider as ICFCPin;
					}
					else
					{
						sourcePin = null;
						break;
					}
				}
			}

			if (sourcePin != null)
			{
				// get sink pin connectionpoints
				System.Collections.Generic.IList<ICFCConnection> connections = Common.GetAssociatedConnections(
						Host.ImplementationObject, sourcePin);
				if (connections != null && connections.Count > 0)
				{
					// Bracketing all selection changes between BeginMultiSelection and
					// EndMultiSelection treats them as one multi-selection.
					Control.BeginMultiSelection();

					DeselectAll();

					for (int i = 0; i < connections.Count; i++)
					{
						GfxCell selectedCell = this.GetCellForItem(connections[i].DestinationPinId);
						{
							Debug.Assert(selectedCell != null);
							selectedCell.Selected = true;
						}
						// Only the first destination pin is scrolled into view, so the view does
						// not jump through every target.
						if (i == 0)
						{
							Control.EnsureVisible(selectedCell);
						}
					}

					Control.EndMultiSelection();
				}
			}
		}

		/// <summary>
		/// Selects the connected output pins.
		/// </summary>
		private void SelectConnectedOutputPins()
		{
			// determine source pin connectionpoint
			ICFCPin sourcePin = null;
			foreach (long itemId in SelectedItems)
			{
				ICFCItem provider = Host.ImplementationObject.Find(itemId);
				// Input and jump pins both qualify. Their connections[0].SourcePinId is the pin
				// that drives them, and only that one cell is selected.
				if (provider is ICFCPin && (((ICFCPin)provider).Direction == PinDirection.Input || ((ICFCPin)provider).Direction == PinDirection.Jump))
				{
					if (sourcePin == null)
					{
						sourcePin = provider as ICFCPin;
					}
					else
					{
						sourcePin = null;
						break;
					}
				}
			}

			if (sourcePin != null)
			{
				// get sink pin connectionpoints
				System.Collections.Generic.IList<ICFCConnection> connections = Common.GetAssociatedConnections(
						Host.ImplementationObject, sourcePin);
				if (connections != null && connections.Count > 0)
				{
					this.DeselectAll();
					GfxCell selectedCell = this.GetCellForItem(connections[0].SourcePinId);
					{
						Debug.Assert(selectedCell != null);
						selectedCell.Selected = true;
					}
					Control.EnsureVisible(selectedCell);
				}
			}
		}

		internal void SetVisible(bool visible)
		{
			_visible = visible;
		}

		internal void EnableVisibilityChangedNotification()
		{
			_visibilityChangeNotificationEnabled = true;
		}

        internal void HandlePageAttributesChanged()
        {
		}

        /// <summary>
        /// Builds the menu with two entries: explicit routing, and show next collision.
        /// </summary>
        private CommandBarContextMenu CreateAutoRoutingContextMenu(int invisibleCollisions)
        {
            // Inline monitoring gets no context menu, and callers receive null.
            if (InlineMonitoring != null)
                return null; //no contextmenus in inline monitoring
            var _contextMenu = new CommandBarContextMenu();
            _contextMenu.Items.AddButton(Strings.ExplictRoutingCommand_Name,
                OnAutoRoutingContextMenuClickRouting);

            CommandBarButton autoRouteButton = _contextMenu.Items.AddButton(Strings.ShowNextCollisionText,
                OnAutoRoutingContextMenuClickShowNextCollision);

            // "Show next collision" is enabled only when there is at least one invisible
            // collision.
            autoRouteButton.IsEnabled = (invisibleCollisions > 0);

            return _contextMenu;
        }

        private void OnAutoRoutingContextMenuClickRouting(object sender, EventArgs e)
        {
            this.DoExplictRouting();
        }
        /// <summary>
        /// Routing runs only when the host is a CFCEditor; with any other host this does nothing.
        /// </summary>
        private void DoExplictRouting()
        {
            if (Host is CFCEditor)
            {
                (Host as CFCEditor).ExplicitRouting();
            }
        }

        /// <summary>
        /// Finds all connections which have a collision and are part of a element group
        /// </summary>
        /// <returns></returns>
        internal int GetCollisionsInElementGroups()
        {
            // Returns 0 when no routing table exists. Otherwise it counts colliding connection ids
            // whose item is an ICFCItem5 that belongs to a group.
            int result = 0;
            if (_routingTable != null)
            {
                // get all connections with a collision
                System.Collections.Generic.IEnumerable<long> connWithCollisions = _routingTable.GetCollisionConnectionIds();

                foreach (long towithCol in connWithCollisions)
                {
                    ICFCItem5 item = Host.ImplementationObject.Find(towithCol) as ICFCItem5;
                    if ((item != null) && (item.IsPartOfAGroup))
                    {
                        result++;
                    }
                }

            }
            return result;
        }

        private void OnAutoRoutingContextMenuClickShowNextCollision(object sender, EventArgs e)
        {
            // Each click selects both ends of the next entry in _collisionIds and then advances
            // _nCollisionIndex for the next click.
            ICFCImplementationObject reducedObject = Host.GetReducedImplementationObject(false);

			// Wraps around once the end is passed: with 3 ids, the fourth click finds index 3 and
			// restarts at 0, so clicks cycle through the list.
			if (_nCollisionIndex >= _collisionIds.Count())
			{
				_nCollisionIndex = 0;
			}

			Control.DeselectAll();

			// The id is resolved in the reduced implementation object, and both pin cells are
			// selected, focused and scrolled into view.
			long connId = _collisionIds[_nCollisionIndex];
			ICFCConnection connection = reducedObject.Find(connId) as ICFCConnection;
			GfxCell selectedCell = this.GetCellForItem(connection.SourcePinId);
			if (selectedCell != null)
			{
				selectedCell.Selected = true;
				selectedCell.Focus();
				Control.EnsureVisible(selectedCell);
			}
			selectedCell = this.GetCellForItem(connection.DestinationPinId);
			if (selectedCell != null)
			{
				selectedCell.Selected = true;
				selectedCell.Focus();
				Control.EnsureVisible(selectedCell);
			}

			_nCollisionIndex++;
        }

        /// <summary>
        /// Both timespan properties expose fixed constants, so these limits cannot change at run
        /// time.
        /// </summary>
        internal TimeSpan MaximumComplexRoutingTimespan
        {
            get
            {
                return MAXIMUM_COMPLEX_ROUTING_TIMESPAN;
            }
        }

        internal TimeSpan MaximumSingleConnectionRoutingTimespan
        {
            get
            {
                return MAXIMUM_SINGLE_CONNECTION_ROUTING_TIMESPAN;
            }
        }

        public Guid? SelectedGroup
        {
            get { return _nSelectedGroup; }
            set
            {
                _nSelectedGroup = value;
            }
        }

		/// <summary>
		/// Works out a pen per connection and stores it in _connectionColorTable keyed by
		/// connection id. The pen comes from the modification state when the connection is
		/// modified, otherwise from the data type through _lineColors, and otherwise it is black.
		/// The pen is copied onto both pin cells, then one repaint follows.
		/// </summary>
		internal void RefillConnectionColorTable(System.Collections.Generic.IList<ICFCConnection> connectionsList, bool bIncludeColorMapping)
		{
			bool removeAddedConnections = true;
			// The table is created lazily on first use.
			if (_connectionColorTable == null)
			{
				_connectionColorTable = new System.Collections.Hashtable();
			}

			//delete line colors if all colors has been disabled
			if (bIncludeColorMapping)
			{
				// With colour mapping requested but no colours configured, every non-black pin
				// cell is reset to black and the table is cleared. The method then returns without
				// processing any connections, even when the table is already empty.
				if (_lineColors == null || _lineColors.Count == 0)
				{
					// only cleanup line colors
					if (_connectionColorTable.Count > 0)
					{
						foreach (GfxCell cell in _cells.Values.Where(p => p is CFCPinCell))
						{
							var pinCell = cell as CFCPinCell;
							if (pinCell.Pen.Color != Color.Black)
								pinCell.Pen = new Pen(Color.Black);
						}
						_connectionColorTable.Clear();
					}
					return;
				}
			}

			// A null list means a full rebuild: a fresh table over all connections. No per-entry
			// removal is needed then, because the table starts empty.
			if (connectionsList == null)
			{
				removeAddedConnections = false;
				_connectionColorTable = new System.Collections.Hashtable();
				connectionsList = Host.ImplementationObject.Items.OfType<ICFCConnection>().ToList();
			}

			ICFCPin outPin;

			TypeClass? type;
			{ // precompile context can effect up-to-dateness of object, therefore, retrive once per call
				// The precompile context and POU name are fetched once, before the loop, and
				// reused for every connection.
				IPreCompileContext context = Common.GetPrecompileContext(Host.ProjectHandle, Host.ObjectGuid);
				{ //no recompile can occur during that period, therefore, retrieve once per call
					string pouName = Common.GetPOUName(Host.ProjectHandle, Host.ObjectGuid);
					foreach (var connection in connectionsList)
					{
						Pen currentPen = null;
						type = null;
						// Removing any existing entry first keeps the Hashtable.Add at the end
						// from throwing on a duplicate key when a connection is coloured again.
						if (removeAddedConnections)
						{
							//remove previously added entry - necessary after a added&removed and re-added connection
							if (_connectionColorTable.ContainsKey(connection.Id))
							{
								_connectionColorTable.Remove(connection.Id);
							}
						}
						if (bIncludeColorMapping)
						{
							// OutPin is needed
							outPin = connection.SourcePin != null ? connection.SourcePin : Host.ImplementationObject.Find(connection.SourcePinId) as ICFCPin;
							// The type is tried in order: item info from the precompile context,
							// then Bool for an "eno" pin (compared in lower case) on an element
							// with EN/ENO, then Common.GetTypeClass. Any exception is swallowed
							// and leaves the type null, which gives a black pen.
							try
							{
								if (outPin != null)
								{
									ICFCText name = Common.GetTextForPin(outPin);
									ICFCItem5 item = outPin != null && outPin.OwningList != null ? outPin.OwningList.Owner as ICFCItem5 : null;
									ItemInfo info = Common.GetItemInfoForPin(context, outPin, this.Host.ObjectGuid, this.Host.ProjectHandle);
									if (info != null && info.Type != null)
									{
										type = info.Type.Class;
									}
									else if ((item != null) && (item is ICFCElement) && (((ICFCElement)item).HasEnEno) && (name != null) && (name.Text.ToLowerInvariant() == "eno"))
									{
										type = TypeClass.Bool;
									}
									else
									{
										type = Common.GetTypeClass(Host, context, connection, pouName);
									}
								}
							}
							catch (Exception) { }
						}

						// The modification state overrides type colouring. The flags are checked
						// in this order: accepted is gold, added green, changed red, deleted blue.
						if (connection is ICFCModification && ((ICFCModification)connection).IsModified)
						{
							ICFCModification mod = connection as ICFCModification;
							if (mod != null)
							{
								if (mod.Accepted)
								{
									currentPen = new Pen(Color.Gold);
								}
								else if (mod.Added)
								{
									currentPen = new Pen(Color.Green);
								}
								else if (mod.Changed)
								{
									currentPen = new Pen(Color.Red);
								}
								else if (mod.Deleted)
								{
									currentPen = new Pen(Color.Blue);
								}
							}
						}
						else if (type != null)
						{
							Color c;
							// A type with no entry in _lineColors falls back to black. Without
							// colour mapping the type stays null, so unmodified connections are
							// black too.
							if (_lineColors.TryGetValue((TypeClass)type, out c))
							{
								currentPen = new Pen(c);
							}
							else
							{
								currentPen = new Pen(Color.Black);
							}
						}
						else
						{
							currentPen = new Pen(Color.Black);
						}

						CFCPinCell source = this.GetCellForItem(connection.SourcePinId) as CFCPinCell;
						CFCPinCell target = this.GetCellForItem(connection.DestinationPinId) as CFCPinCell;

						// Both pin cells must exist; the pen is still recorded in the table when
						// either is missing.
						if ((null != source) && (null != target))
						{
							//InlineMonitoring: set resp. color if value is Bool
							if (InlineMonitoring != null)
							{
								// During inline monitoring, a pin that shows a monitoring Bool pen
								// keeps it, so live values are not overwritten by type colours.
								if (source.Pen != null && source.Pen != Common.PEN_MONITORING_BOOL_FALSE && source.Pen != Common.PEN_MONITORING_BOOL_TRUE
									&& target.Pen != null && target.Pen != Common.PEN_MONITORING_BOOL_FALSE && target.Pen != Common.PEN_MONITORING_BOOL_TRUE)
								{
									// A pen is assigned only when its colour differs, which avoids
									// replacing a pen that already matches.
									if (source.Pen.Color != currentPen.Color)
									{
										source.Pen = currentPen;
									}
									if (target.Pen.Color != currentPen.Color)
									{
										target.Pen = currentPen;
									}
								}
							}
							else
							{
								if (source.Pen.Color != currentPen.Color)
								{
									source.Pen = currentPen;
								}
								if (target.Pen.Color != currentPen.Color)
								{
									target.Pen = currentPen;
								}
							}
						}
						_connectionColorTable.Add(connection.Id, currentPen);
					}

					// One repaint after all connections, and the pending-refresh flag is cleared.
					Control.Repaint();
					_bRefreshColors = false;
				}
			}
		}

		internal ICFCRoutingImplementationObject PrintImplementationObject
		{
			set
			{
				_printImpl = value;
			}
		}

		#region operation end-user-of-control triggered

		public void ClearControlPoints()
		{
			// Only acts when the reduced object supports routing and the host allows modification.
			// Clearing then runs as an undoable action over its routing paths.
			ICFCRoutingImplementationObject reducedObject = Host.GetReducedImplementationObject(false) as ICFCRoutingImplementationObject;
			if (reducedObject != null)
			{
				if (Host.AttemptToModify())
				{
					ClearControlpointsAction action = new ClearControlpointsAction(Host, reducedObject.RoutingPaths, reducedObject);
					Host.PerformAction(action, true, false);
				}
			}
		}

		public void ExplicitRouting()
		{
			ICFCRoutingImplementationObject reducedObject = Host.GetReducedImplementationObject(true) as ICFCRoutingImplementationObject;

            if (reducedObject != null)
            {
                if (Host.AttemptToModify())
                {
                    
                    // Collisions inside element groups are reported with a singular or plural
                    // message, but routing still proceeds afterwards.
                    if (GetCollisionsInElementGroups() > 0)
                    {
                        if (GetCollisionsInElementGroups() == 1)
                        {
                            SystemInstances.MessageService.Error(string.Format(Strings.ErrorCollisionInGroupSingle,GetCollisionsInElementGroups()), "ErrorCollisionInGroupSingle");
                        }
                        else
                        {
                            SystemInstances.MessageService.Error(string.Format(Strings.ErrorCollisionInGroupMultiple, GetCollisionsInElementGroups()), "ErrorCollisionInGroupMultiple");
                        }

                    }

                    // The wait cursor is shown while the routing action runs and is reset to the
                    // default cursor afterwards.
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.
                        Cursors.WaitCursor;

                    ExplicitRoutingAction action = new ExplicitRoutingAction(Host, Host.RoutingImplementationObject.RoutingPaths, Host.RoutingImplementationObject);
                    Host.PerformAction(action, true, false);

                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.
                        Cursors.Default;
                }
            }
		}

		#endregion

		#region ICFCViewModel Members

		/// <summary>
		/// Every ICFCViewModel member below wraps its arguments in an action and runs it with
		/// Host.PerformAction(action, true, false), except UnlockConnections.
		/// </summary>
		void ICFCViewModel.ChangeText(long itemId, string newText, bool newModifiable)
		{
			ChangeTextAction action = new ChangeTextAction(Host, itemId, newText, newModifiable);
			Host.PerformAction(action, true, false);
		}

		void ICFCViewModel.ChangeText(long boxId, bool instance, string newText, bool newModifiable)
		{
			ChangeTextAction action = new ChangeTextAction(Host, boxId, instance, newText, newModifiable);
			Host.PerformAction(action, true, false);
			// Changing the type text (instance false) triggers HandleBoxTypeChanged after the
			// action has run; an instance name change does not.
			if (!instance)
			{
				HandleBoxTypeChanged(boxId);
			}
		}

		void ICFCViewModel.ChangeText(long boxId, int index, bool input, string newText, bool newModifiable)
		{
			ChangeTextAction action = new ChangeTextAction(Host, boxId, index, input, newText, newModifiable);
			Host.PerformAction(action, true, false);
		}

		void ICFCViewModel.Remove(long[] itemIds, bool autoRemoveConnectedItems)
		{
			// Routing paths are passed to the action when a routing object exists, and null
			// otherwise.
			ICFCRoutingImplementationObject reducedObject = Host.RoutingImplementationObject;
			ICFCConnectionPathTable pathTable = (reducedObject != null) ? reducedObject.RoutingPaths : null;
			RemoveAction action = new RemoveAction(Host, itemIds, autoRemoveConnectedItems, pathTable);
			Host.PerformAction(action, true, false);
		}

		void ICFCViewModel.RemovePinFromComplexElement(long elementId, int index, bool input)
		{
			RemovePinFromComplexElementAction action = new RemovePinFromComplexElementAction(Host, elementId, index, input);
			Host.PerformAction(action, true, false);
		}

		long? ICFCViewModel.Create(ItemType type, Point pointCanvas, out ICFCText primaryText)
		{
			// The canvas point is converted to control coordinates before insertion.
			Point pointControl = Control.PointToControl(pointCanvas);

			return InsertNewObject(type, pointControl, out primaryText);
		}

		void ICFCViewModel.Insert(ICFCItem item, int index, bool alwaysAssignNewIds)
		{
			ICFCRoutingImplementationObject reducedObject = Host.RoutingImplementationObject;
			ICFCConnectionPathTable pathTable = (reducedObject != null) ? reducedObject.RoutingPaths : null;
			AddAction action = new AddAction(Host, item, index, alwaysAssignNewIds, false, pathTable);
			Host.PerformAction(action, true, false);
		}

		void ICFCViewModel.TopologicalInsert(ICFCItem item, bool alwaysAssignNewIds)
		{
			TopologicalInsertAction action = new TopologicalInsertAction(Host, item, alwaysAssignNewIds);
			Host.PerformAction(action, true, false);
		}

		void ICFCViewModel.AddPinToComplexElement(long elementId, int index, PinDirection direction)
		{
			AddPinToComplexElementAction action = new AddPinToComplexElementAction(Host, elementId, index, direction);
			Host.PerformAction(action, true, false);
		}

		void ICFCViewModel.Move(long[] itemIds, Point offset)
		{
			MoveAction action = new MoveAction(Host, itemIds, offset);
			Host.PerformAction(action, true, false);
		}

		void ICFCViewModel.Negate(long[] itemIds)
		{
			NegateAction action = new NegateAction(Host, itemIds);
			Host.PerformAction(action, true, false);
		}

		void ICFCViewModel.EnEno(long[] itemIds)
		{
			EnEnoAction action = new EnEnoAction(Host, itemIds);
			Host.PerformAction(action, true, false);
		}

		void ICFCViewModel.SetResetRef(long itemId, SetResetRef setResetRef)
		{
			SetResetRefAction action = new SetResetRefAction(Host, itemId, setResetRef);
			Host.PerformAction(action, true, false);
		}

		void ICFCViewModel.ChangeParameter(long parameterId, string newValue)
		{
			// The parameter is looked up by id and passed on as found, including when the lookup
			// does not yield an ICFCParameter.
			ICFCParameter parameter = Host.ImplementationObject.Find(parameterId) as ICFCParameter;
			ChangeParameterAction action = new ChangeParameterAction(Host, parameter, newValue);
			Host.PerformAction(action, true, false);
		}

		void ICFCViewModel.UnlockConnections(long[] connectionIds)
		{
			// Ids that do not resolve to a connection are skipped, and a null array yields an
			// empty list.
			List<ICFCConnection> connectionList = new List<ICFCConnection>();
			if (connectionIds != null)
			{
				ICFCConnection c;
				foreach (long current in connectionIds)
				{
					c = Host.ImplementationObject.Find(current) as ICFCConnection;
					if (c != null)
					{
						connectionList.Add(c);
					}
				}
			}
			UnlockConnections(connectionList);
		}

		#endregion
	}
}
