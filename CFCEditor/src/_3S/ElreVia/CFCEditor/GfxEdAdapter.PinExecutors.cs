/*
 * Implements editor commands for connection marks, for jumping from a pin or mark to what it is
 * connected to, and for adding input or output pins to complex elements, plus two helpers that
 * walk cells in drawing order and find connections whose pins lie off the visible canvas. The
 * executors hold the adapter and read its SelectedItems and Host.ImplementationObject. The editing
 * commands make their changes by passing undoable actions (RemoveAction, AddAction,
 * ChangeTextAction, MoveAction, AddPinToComplexElementAction) to the callback given to Do. The
 * connection mark command is a toggle. Is detects marks already tied to the selection, and Do
 * either removes them through Common or replaces a source pin's direct wires with one source mark
 * and one labelled sink mark per destination pin. The pin-adding commands give the adapter's
 * AddPinToComplexElementId priority over the selection and clear it on every run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
    internal partial class GfxEdAdapter : ICFCViewModel, IDisposable
    {
        /// <summary>
        /// sorted by zPos, bottom item first
        /// </summary>
        private IEnumerable<IGfxCell> AllCellsInOverlapOrder
        {
            get
            {
                // The sequence is built lazily, so each enumeration walks the current items and
                // cells again; a stack gives a depth-first, pre-order walk without recursion.
                Stack<IGfxCell> cellsToProcess = new Stack<IGfxCell>();
                // Top-level items are pushed from last to first, so index 0 is popped first; items
                // that are null or have no IGfxCell are skipped.
                for (int i = Host.ImplementationObject.Items.Count - 1; i >= 0; i--)
                {
                    ICFCItem item = Host.ImplementationObject.Items[i];
                    IGfxCell cell = (item != null) ? GetCellForItem(item.Id) as IGfxCell : null;
                    if (cell != null)
                    {
                        cellsToProcess.Push(cell);
                    }
                }

                // Each cell is yielded before any of its children, and a cell's whole subtree
                // comes out before its next sibling. Example: items [A, B] with A holding cells
                // [a1, a2] yield A, a1, a2, B.
                while (cellsToProcess.Count > 0)
                {
                    IGfxCell currentCell = cellsToProcess.Pop();

                    yield return currentCell;

                    if (currentCell.Cells != null)
                    {
                        // Children are pushed in reverse so that the first child is popped, and
                        // yielded, first.
                        foreach (IGfxCell childCell in currentCell.Cells.Reverse())
                        {
                            cellsToProcess.Push(childCell);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Yields the ids of connections whose source or destination pin cell, converted to canvas
        /// coordinates, is not wholly inside visibleCanvas. Ids that no longer resolve to a
        /// connection and pins without a cell are ignored. A connection with both pins outside is
        /// yielded twice.
        /// </summary>
        private IEnumerable<long> GetCollisionConnectionsOutsideCanvas(ICFCImplementationObject implementationObject, IEnumerable<long> collisionConnections, Rectangle visibleCanvas)
        {
            // A null or empty id list, or a missing implementation object, ends the sequence with
            // no results.
            if (collisionConnections == null || collisionConnections.Count() == 0 || implementationObject == null)
            {
                yield break;
            }

            foreach (long connectionId in collisionConnections)
            {
                ICFCConnection connection = implementationObject.Find(connectionId) as ICFCConnection;
                if (connection == null)
                {
                    continue;
                }

                // Contains needs the whole pin rectangle inside visibleCanvas, so a pin that only
                // partly sticks out also counts as outside.
                GfxCell pinCell = GetCellForItem(connection.SourcePinId);
                if (pinCell != null && !visibleCanvas.Contains(pinCell.RectangleToCanvas(pinCell.DisplayRectangle)))
                {
                    yield return connectionId;
                }

                pinCell = GetCellForItem(connection.DestinationPinId);
                if (pinCell != null && !visibleCanvas.Contains(pinCell.RectangleToCanvas(pinCell.DisplayRectangle)))
                {
                    yield return connectionId;
                }
            }
        }

        private partial class ConnectionMarkExecutorImpl : ICommandExecutor
        {
            #region methods

            /// <summary>
            /// Reports whether the selection already uses connection marks, which makes Do remove
            /// marks instead of adding them. It is true if any selected pin has a wire coming from
            /// a sink connection mark or going to a source connection mark, or if any selected
            /// element is itself a mark. The first match ends the scan.
            /// </summary>
            public bool Is()
            {
                foreach (long id in this._adapter.SelectedItems)
                {
                    ICFCItem item = this._adapter.Host.ImplementationObject.Find(id);
                    Debug.Assert(item != null);

                    // A null item fails both type tests below and is passed over.
                    if (item is ICFCPin)
                    {
                        IList<ICFCConnection> connections = Common.GetAssociatedConnections(this._adapter.Host.ImplementationObject, (ICFCPin)item);
                        if (connections != null)
                        {
                            foreach (ICFCConnection connection in connections)
                            {
                                ICFCElement sourcePinElement = connection.SourcePin.OwningList.Owner as ICFCElement;
                                ICFCElement destinationPinElement = connection.DestinationPin.OwningList.Owner as ICFCElement;
                                // Only the owners of the two wire ends are checked, so a pin that
                                // is wired only to ordinary elements does not count.
                                if (sourcePinElement != null && TypeGuidAttribute.FromObject(sourcePinElement).Guid == Common.GUID_CFCSINKCONNECTIONMARK
                                        || destinationPinElement != null && TypeGuidAttribute.FromObject(destinationPinElement).Guid == Common.GUID_CFCSOURCECONNECTIONMARK)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                    else if (item is ICFCElement)
                    {
                        if (TypeGuidAttribute.FromObject(item).Guid == Common.GUID_CFCSOURCECONNECTIONMARK)
                        {
                            return true;
                        }
                        if (TypeGuidAttribute.FromObject(item).Guid == Common.GUID_CFCSINKCONNECTIONMARK)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }

            /// <summary>
            /// The command is only available offline, because it edits the chart.
            /// </summary>
            public bool OfflineOnly
            {
                get
                {
                    return true;
                }
            }

            /// <summary>
            /// Toggles the marks. When Is already sees marks in the selection, Do removes them;
            /// otherwise it adds marks for the selected pins.
            /// </summary>
            public void Do(Action<IUndoableAction> action)
            {
                if (Is())
                {
                    RemoveConnectionMarks(action);
                }
                else
                {
                    AddConnectionMarks(action);
                }
            }

            /// <summary>
            /// For each selected pin, finds the output pin that drives the signal and the pins it
            /// feeds. If it feeds any pin other than a source connection mark, it removes those
            /// direct wires, ensures there is a source mark after the output, and places one sink
            /// mark, with the same label, in front of each destination pin. Selected items that are
            /// not pins are skipped.
            /// </summary>
            private void AddConnectionMarks(Action<IUndoableAction> action)
            {
                foreach (long selectedItemId in this._adapter.SelectedItems)
                {
                    //selected items are input/output pins or connection marks or any other element
                    ICFCPin pin = this._adapter.Host.ImplementationObject.Find(selectedItemId) as ICFCPin;

                    if (pin != null)
                    {
                        //link pins if an already created group (Connection Marks) is found
                        Guid? groupIdOfLinkedMarks = null;
                        ICFCPin sourcePin;
                        // For an output pin, the group id is taken from the pin's owning element
                        // when that element is in a group.
                        if (pin.Direction == PinDirection.Output)
                        {
                            sourcePin = pin;
                            ICFCElement sinkConnectionMark = sourcePin.OwningList.Owner as ICFCElement;
                            if (sinkConnectionMark != null && sinkConnectionMark is ICFCItem5 && ((ICFCItem5)sinkConnectionMark).IsPartOfAGroup)
                            {
                                groupIdOfLinkedMarks = ((ICFCItem5)sinkConnectionMark).ElementGroupId;
                            }
                        }
                        else
                        {
                            // For an input or in/out pin, the driving output is found through the
                            // pin's wires. If several wires qualify, the last one wins for both
                            // the source pin and the group id.
                            sourcePin = null;
                            IList<ICFCConnection> connections = Common.GetAssociatedConnections(this._adapter.Host.ImplementationObject, pin);
                            if (connections != null)
                            {
                                foreach (ICFCConnection connection in connections)
                                {
                                    ICFCElement sourcePinElement = connection.SourcePin.OwningList.Owner as ICFCElement;
                                    if (sourcePinElement != null && sourcePinElement is ICFCItem5 && ((ICFCItem5)sourcePinElement).IsPartOfAGroup)
                                    {
                                        groupIdOfLinkedMarks = ((ICFCItem5)sourcePinElement).ElementGroupId;
                                    }
                                    // A wire coming from a sink connection mark is not taken as
                                    // the source, so sourcePin stays null when every wire comes
                                    // from such a mark and nothing is added for this pin.
                                    if (sourcePinElement != null && TypeGuidAttribute.FromObject(sourcePinElement).Guid != Common.GUID_CFCSINKCONNECTIONMARK)
                                    {
                                        //selected pin is an input pin, thus sourcePin will be an output pin
                                        sourcePin = connection.SourcePin;
                                    }
                                }
                            }
                        }

                        // From here on, sourcePin is the output whose outgoing wires get replaced.
                        if (sourcePin != null)
                        {
                            string name;
                            ICFCElement connectionMarkSource = null;
                            ICFCConnection connectionToSource = null;

                            LList<ICFCPin> destinationPin = new LList<ICFCPin>();

                            IList<ICFCConnection> connections = Common.GetAssociatedConnections(this._adapter.Host.ImplementationObject, sourcePin);
                            if (connections != null)
                            {
                                foreach (ICFCConnection connection in connections)
                                {
                                    ICFCElement sinkPinElement = connection.DestinationPin.OwningList.Owner as ICFCElement;
                                    if (sinkPinElement != null)
                                    {
                                        // A wire that already ends in a source connection mark is
                                        // kept and that mark is reused. Every other destination
                                        // pin gets a sink mark; wires whose destination has no
                                        // owning element are not collected at all.
                                        if (TypeGuidAttribute.FromObject(sinkPinElement).Guid == Common.GUID_CFCSOURCECONNECTIONMARK)
                                        {
                                            connectionMarkSource = sinkPinElement;
                                            connectionToSource = connection;
                                        }
                                        else
                                        {
                                            destinationPin.Add(connection.DestinationPin);
                                        }
                                    }
                                }
                            }

                            // With no destination pins other than an existing source mark, nothing
                            // changes for this pin.
                            if (destinationPin.Count > 0)
                            {
                                if (connections != null)
                                {
                                    LList<long> ids = new LList<long>();
                                    foreach (ICFCConnection connection in connections)
                                    {
                                        // All of the source pin's wires except the one to the
                                        // reused source mark go into a single RemoveAction, which
                                        // also receives the routing paths when a routing object
                                        // exists.
                                        if (!object.ReferenceEquals(connectionToSource, connection))
                                        {
                                            ids.Add(connection.Id);
                                        }
                                    }
                                    action.Invoke(new RemoveAction(this._adapter.Host, ids.ToArray(), false, this._adapter.Host.RoutingImplementationObject != null ? this._adapter.Host.RoutingImplementationObject.RoutingPaths : null));
                                }

                                // An existing source mark supplies the label from its first text,
                                // which the asserts expect to exist.
                                if (connectionMarkSource != null)
                                {
                                    Debug.Assert(connectionMarkSource.Texts != null);
                                    Debug.Assert(connectionMarkSource.Texts.Count > 0);
                                    name = ((ICFCText)connectionMarkSource.Texts[0]).Text;
                                }
                                else
                                {
                                    name = null;
                                    // Without a source mark, a new one is created and name
                                    // receives its generated label through the ref parameter.
                                    connectionMarkSource = CreateSourceConnectionMarkAtPin(sourcePin, action, ref name, groupIdOfLinkedMarks);
                                }

                                // If no label or no source mark could be obtained, the direct
                                // wires have already been removed but no sink marks are added.
                                if (name != null && connectionMarkSource != null)
                                {
                                    foreach (ICFCPin sinkConnectionPin in destinationPin)
                                    {
                                        //link connection pins if an already created group (Connection Marks) is found
                                        ICFCItem5 sink = sinkConnectionPin.OwningList.Owner as ICFCItem5;

                                        // Each sink mark takes the ElementGroupId of the
                                        // destination pin's owning element, not
                                        // groupIdOfLinkedMarks. This is null when the owner is not
                                        // an ICFCItem5.
                                        CreateSinkConnectionMarkAtPin(sinkConnectionPin, action, name, sink != null ? sink.ElementGroupId : null);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void RemoveConnectionMarks(Action<IUndoableAction> action)
            {
                Common.RemoveConnectionMarks(action, this._adapter.Host, this._adapter.SelectedItems);
            }

            /// <summary>
            /// Inserts a source connection mark two grid steps right of the output pin's cell,
            /// top-aligned with it, and wires the pin to the mark's single input. A non-null name
            /// is written to the mark's text; a null name is filled from the mark's generated text.
            /// Returns null when insertion fails.
            /// </summary>
            private ICFCElement CreateSourceConnectionMarkAtPin(ICFCPin pin, Action<IUndoableAction> action, ref string name, Guid? groupId)
            {
                Debug.Assert(pin != null);
                Debug.Assert(pin.Direction == PinDirection.Output);

                GfxCell signalStartCell = _adapter.GetCellForItem(pin.Id);
                Debug.Assert(signalStartCell != null);
                Rectangle bounds = signalStartCell.AbsoluteBounds;
                // Example: cell Right of 120 with GridSize 10 puts the mark at canvas x 140. The
                // point is converted to control coordinates because InsertNewObject takes it in
                // that form.
                Point startPointCanvas = new Point(bounds.Right + 2 * _adapter.GridSize, signalStartCell.AbsoluteBounds.Top);
                Point startPointControl = _adapter.Control.PointToControl(startPointCanvas);

                ICFCText text;

                // The call returns null when nothing was inserted. text can still be set in that
                // case, and is then handled by the text steps below.
                long? conMarkId = _adapter.InsertNewObject(ItemType.CONNECTION_SOURCE_MARK, startPointControl, out text);

                ICFCElement sourceMark = null;
                if (conMarkId != null)
                {
                    sourceMark = _adapter.Host.ImplementationObject.Find(conMarkId.Value) as ICFCElement;
                    Debug.Assert(sourceMark != null);
                    Debug.Assert(sourceMark.Inputs.Count == 1);
                    ICFCPin sinkPin = sourceMark.Inputs[0] as ICFCPin;
                    Debug.Assert(sinkPin != null);

                    // The new wire runs from the given output pin into the mark's single input,
                    // which the asserts expect to be its only input.
                    ICFCConnection conn = (ICFCConnection)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCCONNECTION);
                    Debug.Assert(conn != null);
                    conn.SourcePin = pin;
                    conn.DestinationPin = sinkPin;

                    // The group id is set directly on the element before the AddAction is issued,
                    // so it is not an undoable step of its own.
                    if (sourceMark is ICFCItem5 && groupId.HasValue)
                    {
                        ((ICFCItem5)sourceMark).ElementGroupId = new Guid?(groupId.Value);
                    }

                    action.Invoke(new AddAction(this._adapter.Host, conn, -1, false, true, this._adapter.Host.RoutingImplementationObject != null ? this._adapter.Host.RoutingImplementationObject.RoutingPaths : null));
                }

                // A caller-supplied label is applied as a ChangeTextAction so that it can be
                // undone.
                if (name != null && text != null)
                {
                    action.Invoke(new ChangeTextAction(this._adapter.Host, text.Id, name, true));
                }

                // With no label given, the mark's generated text becomes the label that the caller
                // will copy to the sink marks.
                if (name == null && text != null)
                {
                    name = text.Text;
                }

                return sourceMark;
            }

            /// <summary>
            /// Mirrors the source case for the receiving end. It inserts a sink connection mark
            /// three grid steps left of the input pin's cell, wires the mark's single output into
            /// the pin, sets the label and then shifts the mark left by the label's width. Returns
            /// null when insertion fails.
            /// </summary>
            private ICFCElement CreateSinkConnectionMarkAtPin(ICFCPin pin, Action<IUndoableAction> action, string name, Guid? groupId)
            {
                Debug.Assert(pin != null);
                Debug.Assert(pin.Direction != PinDirection.Output);

                GfxCell signalStartCell = _adapter.GetCellForItem(pin.Id);
                Debug.Assert(signalStartCell != null);

                Rectangle bounds = signalStartCell.AbsoluteBounds;
                // Example: cell Left of 200 with GridSize 10 gives an initial canvas x of 170,
                // before the width-based shift below.
                Point startPointCanvas = new Point(bounds.Left - 3 * _adapter.GridSize, signalStartCell.AbsoluteBounds.Top);
                Point startPointControl = _adapter.Control.PointToControl(startPointCanvas);

                ICFCText text;

                long? conMarkId = _adapter.InsertNewObject(ItemType.CONNECTION_SINK_MARK, startPointControl, out text);

                ICFCElement sinkMark = null;
                if (conMarkId != null)
                {
                    sinkMark = _adapter.Host.ImplementationObject.Find(conMarkId.Value) as ICFCElement;
                    Debug.Assert(sinkMark != null);
                    Debug.Assert(sinkMark.Outputs.Count == 1);
                    ICFCPin sourcePin = sinkMark.Outputs[0] as ICFCPin;
                    Debug.Assert(sourcePin != null);

                    ICFCConnection conn = (ICFCConnection)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCCONNECTION);
                    Debug.Assert(conn != null);
                    conn.SourcePin = sourcePin;
                    conn.DestinationPin = pin;

                    if (sinkMark is ICFCItem5 && groupId.HasValue)
                    {
                        ((ICFCItem5)sinkMark).ElementGroupId = new Guid?(groupId.Value);
                    }

                    action.Invoke(new AddAction(this._adapter.Host, conn, -1, false, true, this._adapter.Host.RoutingImplementationObject != null ? this._adapter.Host.RoutingImplementationObject.RoutingPaths : null));

                }
                // The label is always applied when a text exists, because here the caller always
                // supplies it.
                if (text != null)
                {
                    action.Invoke(new ChangeTextAction(this._adapter.Host, text.Id, name, true));
                }

                if (sinkMark != null)
                {
                    using (Graphics g = this._adapter.Control.CreateGraphics())
                    {
                        // dX is the measured label width in whole grid steps, rounded down, plus
                        // one. Example: width 47 and GridSize 10 give (47 + 10) / 10 = 5, so the
                        // mark moves by (-5, 0). The Graphics object is disposed after measuring.
                        int dX = ((int)g.MeasureString(name, this._adapter.Control.Font).Width + this._adapter.GridSize) / this._adapter.GridSize;
                        action.Invoke(new MoveAction(this._adapter.Host, new long[] { sinkMark.Id }, new Point(-dX, 0)));
                    }
                }

                return sinkMark;
            }

            #endregion
        }

        /// <summary>
        /// Changes the selection to the entities connected to the currently selected pin or connection mark
        /// </summary>
        private class SelectConnectedPinsExecutorImpl : ICommandExecutor
        {
            #region fields

            /// <summary>
            /// The adapter whose selection is read and whose selection methods do the jump.
            /// </summary>
            private GfxEdAdapter _adapter;

            #endregion

            #region constructor

            /// <summary>
            /// A null adapter is rejected at construction, so the methods never have to check it.
            /// </summary>
            internal SelectConnectedPinsExecutorImpl(GfxEdAdapter adapter)
            {
                if (adapter == null)
                {
                    throw new ArgumentNullException("adapter");
                }

                _adapter = adapter;
            }

            #endregion

            #region methods

            /// <summary>
            /// Enabled only for exactly one selected item that is a pin, a source connection mark
            /// or a sink connection mark.
            /// </summary>
            public bool Can()
            {
                if (_adapter.SelectedItems.Length != 1)
                {
                    return false;
                }

                ICFCItem item = _adapter.Host.ImplementationObject.Find(_adapter.SelectedItems[0]);

                bool bIsPin = item is ICFCPin;
                bool bIsConnectionMark = false;

                // The type guid is looked up even for pins; for pins the result does not matter,
                // because any pin returns true below.
                Guid guid = TypeGuidAttribute.FromObject(item).Guid;
                if (guid == Common.GUID_CFCSOURCECONNECTIONMARK || guid == Common.GUID_CFCSINKCONNECTIONMARK)
                {
                    bIsConnectionMark = true;
                }

                if (!bIsPin)
                {
                    return bIsConnectionMark;
                }
                return true;
            }

            public bool Is()
            {
                return false;
            }

            public bool OfflineOnly
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// Makes no undoable change; it only calls an adapter method that changes the
            /// selection, so the action callback is not used.
            /// </summary>
            public void Do(Action<IUndoableAction> action)
            {
                if (_adapter.SelectedItems.Length != 1)
                {
                    return;
                }

                ICFCItem item = _adapter.Host.ImplementationObject.Find(_adapter.SelectedItems[0]);

                if (item is ICFCPin)
                {
                    ICFCPin pin = item as ICFCPin;
                    if (pin == null)
                    {
                        return;
                    }

                    // Output pins go to the inputs they feed, and input or in/out pins go to the
                    // outputs that feed them. Any other direction does nothing.
                    switch (pin.Direction)
                    {
                        case PinDirection.Output:
                            // hier, für den SourcePin zum zugehörigen SinkConnectionMark springen
                            _adapter.SelectConnectedInputPins();
                            break;
                        case PinDirection.Input:
                        case PinDirection.InOut:
                            // hier, für die SinkPins zum zugehörigen SourceConnectionMarks springen
                            _adapter.SelectConnectedOutputPins();
                            break;
                    }
                }
                else
                {
                    Guid guid = TypeGuidAttribute.FromObject(item).Guid;
                    if (guid == Common.GUID_CFCSOURCECONNECTIONMARK)
                    {
                        //hier, für den SourcePin zum zugehörigen SinkConnectionMark springen
                        _adapter.SelectConnectedInputPinsSourceConnectionMark();
                    }
                    else if (guid == Common.GUID_CFCSINKCONNECTIONMARK)
                    {
                        // hier, für die SinkPins zum zugehörigen SourceConnectionMarks springen
                        _adapter.SelectConnectedOutputPinSinkConnectionMark();
                    }
                }
            }


            #endregion
        }

        private class AddInputPinToComplexElementExecutorImpl : ICommandExecutor
        {
            #region fields

            /// <summary>
            /// The adapter that provides the selection, the pending element id and the text helper.
            /// </summary>
            private GfxEdAdapter _adapter;

            #endregion

            #region constructor

            /// <summary>
            /// A null adapter is rejected at construction.
            /// </summary>
            internal AddInputPinToComplexElementExecutorImpl(GfxEdAdapter adapter)
            {
                if (adapter == null)
                {
                    throw new ArgumentNullException("adapter");
                }

                _adapter = adapter;
            }

            #endregion

            #region methods

            /// <summary>
            /// Enabled only when exactly one element is selected and it can take one more input.
            /// </summary>
            public bool Can()
            {
                if (_adapter.SelectedItems == null)
                {
                    return false;
                }

                if (_adapter.SelectedItems.Length == 1)
                {
                    long itemId = _adapter.SelectedItems[0];
                    ICFCElement element = _adapter.Host.ImplementationObject.Find(itemId) as ICFCElement;

                    // Example: 3 inputs with MaxInputPinCount 4 gives 4 <= 4, which is allowed;
                    // with a maximum of 3 the command is disabled.
                    if (element != null && element.Inputs.Count + 1 <= element.MaxInputPinCount)
                    {
                        return true;
                    }

                    return false;
                }

                return false;
            }


            public bool Is()
            {
                return false;
            }

            public bool OfflineOnly
            {
                get
                {
                    return true;
                }
            }

            /// <summary>
            /// Adds one input pin at the end of the element, then gives it a label. A pending
            /// AddPinToComplexElementId is used before the selection; otherwise the first selected
            /// item is taken, which Can only allows for a single selection.
            /// </summary>
            public void Do(Action<IUndoableAction> action)
            {
                ICFCElement element = null;

                long id;
                if (_adapter.AddPinToComplexElementId.HasValue)
                {
                    id = _adapter.AddPinToComplexElementId.Value;
                }
                else
                {
                    id = _adapter.SelectedItems[0];
                }

                element = _adapter.Host.ImplementationObject.Find(id) as ICFCElement;
                // The finally block clears the pending id even when the element is missing or a
                // step throws, so a stale id never redirects a later command.
                try
                {
                    if (element != null)
                    {
                        // Passing the current input count as the index appends the pin. After the
                        // action has run, Inputs.Count - 1 addresses the new pin.
                        action.Invoke(new AddPinToComplexElementAction(_adapter.Host, element.Id, element.Inputs.Count, PinDirection.Input));

                        // Elements of kind Calculate get an empty label; all other kinds get "???"
                        // and different flags.
                        if (element.KindOfCall == KindOfCall.Calculate)
                        {
                            _adapter.ChangeInputTextOfComplexElement(element.Id, element.Inputs.Count - 1, string.Empty, false, true);
                        }
                        else
                        {
                            _adapter.ChangeInputTextOfComplexElement(element.Id, element.Inputs.Count - 1, "???", true, true);
                        }
                    }
                }
                finally
                {
                    _adapter.AddPinToComplexElementId = null;
                }
            }

            #endregion
        }

        private class AddOutputPinToComplexElementExecutorImpl : ICommandExecutor
        {
            #region fields

            private GfxEdAdapter _adapter;

            #endregion

            #region constructor

            internal AddOutputPinToComplexElementExecutorImpl(GfxEdAdapter adapter)
            {
                if (adapter == null)
                {
                    throw new ArgumentNullException("adapter");
                }

                _adapter = adapter;
            }

            #endregion

            #region methods

            /// <summary>
            /// Enabled only when exactly one element is selected and it can take one more output.
            /// </summary>
            public bool Can()
            {
                if (_adapter.SelectedItems == null)
                {
                    return false;
                }

                if (_adapter.SelectedItems.Length == 1)
                {
                    long itemId = _adapter.SelectedItems[0];
                    ICFCElement element = _adapter.Host.ImplementationObject.Find(itemId) as ICFCElement;

                    // Example: 2 outputs with MaxOutputPinCount 2 gives 3 <= 2, which is false, so
                    // the command is disabled.
                    if (element != null && element.Outputs.Count + 1 <= element.MaxOutputPinCount)
                    {
                        return true;
                    }

                    return false;
                }

                return false;
            }

            public bool Is()
            {
                return false;
            }

            public bool OfflineOnly
            {
                get
                {
                    return true;
                }
            }

            /// <summary>
            /// Mirrors the input command for outputs. AddPinToComplexElementId still takes priority
            /// over the selection here, and it is cleared once it has been read.
            /// </summary>
            public void Do(Action<IUndoableAction> action)
            {
                ICFCElement element = null;
                long id;
                if (_adapter.AddPinToComplexElementId.HasValue)
                {
                    id = _adapter.AddPinToComplexElementId.Value;
                }
                else
                {
                    id = _adapter.SelectedItems[0];
                }

                element = _adapter.Host.ImplementationObject.Find(id) as ICFCElement;
                // Unlike the input command, the id is cleared right after the lookup rather than
                // in a finally block. It is still cleared on every path, because nothing before
                // this point can skip it.
                _adapter.AddPinToComplexElementId = null;
                if (element != null)
                {
                    // The current output count is the append index, and the new pin is then
                    // addressed as Outputs.Count - 1.
                    action.Invoke(new AddPinToComplexElementAction(_adapter.Host, element.Id, element.Outputs.Count, PinDirection.Output));

                    if (element.KindOfCall == KindOfCall.Calculate)
                    {
                        _adapter.ChangeOutputTextOfComplexElement(element.Id, element.Outputs.Count - 1, string.Empty, false, true);
                    }
                    else
                    {
                        _adapter.ChangeOutputTextOfComplexElement(element.Id, element.Outputs.Count - 1, "???", true, true);
                    }
                }
            }

            #endregion
        }
    }
}
