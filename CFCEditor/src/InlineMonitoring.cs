/*
 * Keeps inline value displays (watch boxes) and connection colouring for a CFC graphical editor in
 * step with a host's online state. Refill throws away every existing watch and rebuilds them by
 * visiting the host's reduced implementation object: input elements whose text parses as a single
 * non-literal operand, output elements, and the input and output pins of box elements. Each new
 * watch starts suspended. SetMonitoringArea then resumes the watches of items inside the visible
 * rectangle and suspends those that have left it. Value changes from all references arrive at one
 * shared handler, which repaints connection pens and raises Changed unless a refill is running.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.CFCObject;
using KindOfCall = PELTELOR.ElreVia.CFCObject.KindOfCall;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
    internal class InlineMonitoring : IDisposable
    {
        #region Private Members

        /// <summary>
        /// One delegate instance is kept so that every -= removes exactly the delegate that +=
        /// added.
        /// </summary>
        private OnlineVarRefEventHandler _handler;     // the event handler for the changes
        /// <summary>
        /// Keys are either elements (input and output elements) or the pin texts of box elements.
        /// Values are released and cleared together with the reverse map below.
        /// </summary>
        private LDictionary<ICFCItem, WatchBox> _elementToWatchBox = new LDictionary<ICFCItem, WatchBox>();
        /// <summary>
        /// Reverse lookup used by the change handler to find the box whose reference fired.
        /// </summary>
        private LDictionary<IOnlineVarRef, WatchBox> _onlineVarRefToWatchBox = new LDictionary<IOnlineVarRef, WatchBox>();
        /// <summary>
        /// Compared in Refill so that a rebuild is skipped while the host's state is unchanged,
        /// unless a rebuild is forced.
        /// </summary>
        private OnlineUI.OnlineState _onlineState;     // the last refill online state
        private GfxEdAdapter _adapter;                  // the active gfxEdAdapter
        /// <summary>
        /// Result of the last SetMonitoringArea call; only boxes of these items are returned,
        /// hit-tested or resumed.
        /// </summary>
        private LHashSet<ICFCItem> _visibleElements = new LHashSet<ICFCItem>(); // the actually visible elements
        /// <summary>
        /// Scratch set refilled on each SetMonitoringArea call and diffed against the previous
        /// visible set.
        /// </summary>
        private LHashSet<ICFCItem> _newVisibleElements = new LHashSet<ICFCItem>(); // the currently visible elements
        private LList<ICFCMonitoringConnection> _monitoredConnections = new LList<ICFCMonitoringConnection>();
        /// <summary>
        /// While true, OnOnlineVarRefChanged ignores notifications, so events raised while
        /// references are released or created do not repaint or report against half-built maps.
        /// </summary>
        private bool _bDuringRefill;                    // is the refill in progress?
        private bool _bDisposed;

        /// <summary>
        /// Only stores its arguments; no watches exist until Refill is called.
        /// </summary>
        public InlineMonitoring(GfxEdAdapter adapter, IHost host)
        {
            if (adapter == null)
            {
                throw new ArgumentNullException("adapter");
            }

            if (host == null)
            {
                throw new ArgumentNullException("host");
            }

            _adapter = adapter;
            _handler = new OnlineVarRefEventHandler(OnOnlineVarRefChanged);
            _host = host;


        }

        /// <summary>
        /// The finalizer calls Dispose(false), which releases nothing; watch and connection
        /// references are released only through an explicit Dispose or a Refill.
        /// </summary>
        ~InlineMonitoring()
        {
            this.Dispose(false);
        }

        // IDisposable
        public void Dispose()
        {
            this.Dispose(true);
            // Once the references are released the finalizer has nothing to do, so it is skipped.
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Stored host used by the connection methods and RepaintPins; Refill builds watches from
        /// its own host argument.
        /// </summary>
        IHost _host;
        /// <summary>
        /// Set on each Refill. It selects the flow-control lookup in CreateWatchBox and is handed
        /// to every WatchBox.
        /// </summary>
        private bool _bFlowControlEnabled;

        /// <summary>
        /// Releases only when called with bDisposing and only the first time; a second Dispose does
        /// nothing. The maps are not cleared here.
        /// </summary>
        private void Dispose(bool bDisposing)
        {
            if (true == bDisposing && false == _bDisposed)
            {
                foreach (WatchBox watchBox in _elementToWatchBox.Values)
                {
                    ReleaseWatchBox(watchBox);
                }

                this.ReleaseMonitoringConnections();

                _bDisposed = true;
            }
        }

        /// <summary>
        /// returns - if the WatchBox overlaps another WatchBox and if yes - remove all WatchBoxes of this item
        /// </summary>
        public bool CheckWatchboxOverlap(WatchBox watchBox)
        {
            bool found = false;

            // GetWatchBoxes returns a fresh list of visible boxes, so removing from the maps
            // inside this loop is allowed. An overlap counts only when both boxes have X above 0.
            // Example: an element box at X 10 overlaps a pin-text box at X 12. The first call
            // returns false for the element, the pin box is removed, and the loop stops, returning
            // true. The result is also true when an overlap is found but neither box could be
            // removed.
            foreach (WatchBox wb in GetWatchBoxes())
            {
                if (wb != watchBox)
                {
                    if (watchBox.Bounds.IntersectsWith(wb.Bounds))
                    {
                        if (watchBox.Bounds.X > 0)
                        {
                            if(wb.Bounds.X > 0) 
                            {
                                found = true;

                                // Short-circuit: if the checked box itself is removed, the other
                                // box is left in place.
                                if (RemoveNonElementWatchBox(watchBox) || RemoveNonElementWatchBox(wb))
                                    break;
                            }

                        }

                    }
                }
            }

            return found;
        }

        /// <summary>
        /// Removes the box if its item is not an element (a pin text, for example), with its
        /// online reference. Returns whether it was removed.
        /// </summary>
        private bool RemoveNonElementWatchBox(WatchBox watchBox)
        {
            // Linear reverse search by value. When nothing matches, the default pair's key is null
            // and nothing is removed. Element boxes are kept; only pin-text boxes go.
            ICFCItem item = _elementToWatchBox.FirstOrDefault(p => p.Value == watchBox).Key;
            if (item == null || item is ICFCElement)
                return false;

            _elementToWatchBox.Remove(item);
            // Both maps are kept consistent. The item may stay in _visibleElements, but every
            // lookup through _elementToWatchBox then finds nothing for it.
            _onlineVarRefToWatchBox.Remove(watchBox.OnlineVarRef);
            ReleaseWatchBox(watchBox);
            return true;
        }

        /// <summary>Detaches the change handler and releases the box and its online reference.</summary>
        private void ReleaseWatchBox(WatchBox watchBox)
        {
            // The handler is detached before releasing, so a released reference no longer reaches
            // OnOnlineVarRefChanged.
            watchBox.OnlineVarRef.Changed -= _handler;
            watchBox.OnlineVarRef.Release();
            watchBox.Release();
        }


        #endregion

        #region Public Methods

        /// <summary>
        /// FillMonitoringConnections can replace this list, and ReleaseMonitoringConnections clears
        /// the old one. Read the property again after a Refill instead of keeping the instance.
        /// </summary>
        public LList<ICFCMonitoringConnection> MonitoredConnections
        {
            get { return _monitoredConnections; }
        }

        /// <summary>
        /// A rebuild runs when the host's online state differs from the last one, or when
        /// bRefillAlways is set.
        /// </summary>
        public void Refill(IHost host, bool bRefillAlways)
        {
            if (null == host)
            {
                throw new ArgumentNullException("host");
            }

            if (_onlineState.Equals(host.OnlineState) && !bRefillAlways)
            {
                return;
            }

            // The state is stored only after this check, so a refill skipped for a missing window
            // handle is retried by the next call even with an unchanged state.
            if (!_adapter.Control.IsHandleCreated)
            {
                return;
            }

            try
            {
                // Set before anything is released; the finally block clears it even when a step
                // throws.
                _bDuringRefill = true;

                _onlineState = host.OnlineState;
                bool bShowPreparedValue = OptionsHelper.PrepareValuesOnline;

                IOnlineApplication12 onlineApp = SystemInstances.OnlineMgr.GetApplication(_onlineState.OnlineApplication) as IOnlineApplication12;
                // Flow control needs all three: an application implementing IOnlineApplication12,
                // its FlowControlEnabled flag, and a version-12 language model manager.
                _bFlowControlEnabled = (null != onlineApp && onlineApp.FlowControlEnabled && SystemInstances.LanguageModelMgr is ILanguageModelManager12);

                foreach (WatchBox watchBox in _elementToWatchBox.Values)
                {
                    ReleaseWatchBox(watchBox);
                }
                this.ReleaseMonitoringConnections();

                _elementToWatchBox.Clear();
                _onlineVarRefToWatchBox.Clear();
                // Clearing both visible sets makes the next SetMonitoringArea treat every visible
                // item as newly visible and resume its freshly created, suspended watch.
                _visibleElements.Clear();
                _newVisibleElements.Clear();

                // Without an instance path or an implementation object, Refill ends with no
                // watches and no monitored connections.
                if (null != _onlineState.InstancePath && null != host.ImplementationObject)
                {
                    int iDisplayMode = OnlineOptionsHelper.DisplayMode;

                    DisplayMode displayMode;
                    // The stored integer option is mapped back to the enum; any value other than
                    // Binary or Hexadecimal becomes Decimal.
                    switch (iDisplayMode)
                    {
                        case (int)DisplayMode.Binary:
                            displayMode = DisplayMode.Binary;
                            break;

                        case (int)DisplayMode.Hexadecimal:
                            displayMode = DisplayMode.Hexadecimal;
                            break;

                        default:
                            displayMode = DisplayMode.Decimal;
                            break;
                    }

                    CollectMonitoringItemsVisitor visitor = new CollectMonitoringItemsVisitor();
                    host.GetReducedImplementationObject(false).Accept(visitor);

                    foreach (ICFCElement element in visitor.InputElements)
                    {
                        try
                        {
                            System.Diagnostics.Debug.Assert(element.Texts != null && element.Texts.Count > 0);
                            ICFCText cfcText = element.Texts[0] as ICFCText;
                            System.Diagnostics.Debug.Assert(cfcText != null);

                            IScanner scanner = SystemInstances.LanguageModelMgr.CreateScanner(cfcText.Text, false, false, false, false);
                            System.Diagnostics.Debug.Assert(scanner != null);

                            IParser parser = SystemInstances.LanguageModelMgr.CreateParser(scanner);
                            System.Diagnostics.Debug.Assert(parser != null);

                            // Only text that is a single operand with nothing after it is watched.
                            // If tokens remain after the operand, or the operand is a literal, no
                            // box is made. Any exception here just leaves the element without a
                            // box.
                            IExpression expr = parser.ParseOperand();
                            IToken nextToken;
                            bool isLastToken = (scanner.GetNext(out nextToken) == TokenType.EOF);


                            if (expr != null && !expr.IsLiteral)
                            {
                                if (isLastToken)
                                {
                                    CreateWatchBox(element, cfcText.Text, displayMode, false, bShowPreparedValue);
                                }
                            }
                        }
                        catch //quite bad coding, but if the variable is wrong, simply dont show it
                        {

                        }


                    }

                    foreach (ICFCElement element in visitor.OutputElements)
                    {
                        try
                        {
                            System.Diagnostics.Debug.Assert(element.Texts != null && element.Texts.Count > 0);
                            ICFCText cfcText = element.Texts[0] as ICFCText;
                            System.Diagnostics.Debug.Assert(cfcText != null);
                            // Output texts are watched without a parse check; a failing lookup or
                            // cast skips only that element.
                            CreateWatchBox(element, cfcText.Text, displayMode, false, bShowPreparedValue);
                        }
                        catch //quite bad coding, but if the variable is wrong, simply dont show it
                        {

                        }
                    }

                    foreach (ICFCElement element in visitor.BoxElements)
                    {
                        bool bConnected = false;
                        // Only function and function-block calls of the plain box element type get
                        // pin watches.
                        if (element.KindOfCall == KindOfCall.Function || element.KindOfCall == KindOfCall.FunctionBlock)
                        {
                            System.Diagnostics.Debug.Assert(element.Texts != null && element.Texts.Count > 0);
                            Guid elementGuid = TypeGuidAttribute.FromObject(element).Guid;

                            // Texts layout: input pin names first, then output pin names, then the
                            // type name, with the instance name at index inputs + outputs + 1.
                            // Example: 2 inputs and 1 output give inputs at 0 and 1, the output at
                            // 2, the type at 3 and the instance at 4.
                            if (elementGuid == Common.GUID_CFCBOXELEMENT)
                            {
                                // for box elements the last text is the instance name, the second last is the type name
                                ICFCText itemInstanceName = element.Texts[element.Inputs.Count + element.Outputs.Count + 1] as ICFCText;
                                System.Diagnostics.Debug.Assert(itemInstanceName != null);
                                for (int i = 0; i < element.Inputs.Count; ++i)
                                {
                                    ICFCText itemParameterName = element.Texts[i] as ICFCText;
                                    System.Diagnostics.Debug.Assert(itemParameterName != null);
                                    ICFCPin pin = (ICFCPin)element.Inputs[i];

                                    bConnected = Common.IsConnected(host.GetReducedImplementationObject(false), pin);

                                    // Pins are watched as instance.parameter. The box is keyed by
                                    // the pin text, not the element, so SetMonitoringArea places
                                    // it through the text branch.
                                    string stExpression = (itemInstanceName.Text + "." + itemParameterName.Text);
                                    CreateWatchBox(itemParameterName, stExpression, displayMode, bConnected, bShowPreparedValue);
                                }

                                for (int i = element.Inputs.Count; i < element.Inputs.Count + element.Outputs.Count; ++i)
                                {
                                    ICFCText itemParameterName = element.Texts[i] as ICFCText;
                                    System.Diagnostics.Debug.Assert(itemParameterName != null);
                                    // Text indexes continue after the inputs. With 2 inputs, text
                                    // 2 maps to Outputs[0].
                                    ICFCPin pin = (ICFCPin)element.Outputs[i - element.Inputs.Count];

                                    bConnected = Common.IsConnected(host.GetReducedImplementationObject(false), pin);

                                    string stExpression = (itemInstanceName.Text + "." + itemParameterName.Text);
                                    CreateWatchBox(itemParameterName, stExpression, displayMode, bConnected, bShowPreparedValue);
                                }
                            }
                        }
                    }

                    // Connections are collected after all watch boxes exist.
                    FillMonitoringConnections();
                }
            }
            finally
            {
                _bDuringRefill = false;
            }
        }

        /// <summary>
        /// Restores the default pen on each monitored connection, then detaches and releases its
        /// reference. A release that throws is ignored. The list is emptied at the end.
        /// </summary>
        private void ReleaseMonitoringConnections()
        {
            foreach (ICFCMonitoringConnection monCon in _monitoredConnections)
            {
                ICFCConnection connection = _host.GetReducedImplementationObject(false).Find(monCon.ConnectionId) as ICFCConnection;
                Common.SetPinPen(_adapter, connection, Common.PEN_DEFAULT);

                if (null != monCon.OnlineVarRef)
                {
                    try
                    {
                        monCon.OnlineVarRef.Changed -= _handler;
                        monCon.OnlineVarRef.Release();
                    }
                    catch (Exception)
                    {
                        // The ApplicationLogout leaves the onlineVarRef already released.
                    }
                }
            }

            _monitoredConnections.Clear();
        }

        /// <summary>
        /// The visitor's list replaces the current one only when it is non-empty; otherwise the
        /// already cleared list stays in place.
        /// </summary>
        private void FillMonitoringConnections()
        {
            ICFCImplementationObject reducedImpl = _host.GetReducedImplementationObject(false);
            CollectMonitoringConnectionsVisitor visitor = new CollectMonitoringConnectionsVisitor(this, reducedImpl, _host);
            reducedImpl.Accept(visitor);

            if (visitor.MonitoredConnections.Count > 0)
            {
                _monitoredConnections = visitor.MonitoredConnections;

                foreach (ICFCMonitoringConnection monCon in _monitoredConnections)
                {
                    if (null != monCon.OnlineVarRef)
                    {
                        // Removing before adding means a reference is subscribed once, even if it
                        // already carried the handler.
                        monCon.OnlineVarRef.Changed -= _handler;
                        monCon.OnlineVarRef.Changed += _handler;
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes every monitored connection's pen from its current state, falling back to
        /// black when no pen is returned. Runs on each value change outside a refill.
        /// </summary>
        internal void RepaintPins()
        {
            ICFCImplementationObject reducedImpl = _host.GetReducedImplementationObject(false);

            foreach (ICFCMonitoringConnection monCon in _monitoredConnections)
            {
                ICFCConnection connection = reducedImpl.Find(monCon.ConnectionId) as ICFCConnection;
                Pen newPen = Common.GetPenForConnection(monCon);
                if (newPen == null)
                {
                    newPen = System.Drawing.Pens.Black;
                }

                Common.SetPinPen(_adapter, connection, newPen);
            }
        }

        /// <summary>
        /// Lookup order: under flow control, first the item's own id, and for an element each of
        /// its texts' ids until one yields a reference. Otherwise the expression is qualified with
        /// the instance path. Then comes an application-level lookup. A reference flagged Error
        /// counts as not found, and exceptions are swallowed. If nothing is found, or the reference
        /// is a method, no box is created.
        /// </summary>
        private void CreateWatchBox(ICFCItem item, string stExpression, DisplayMode displayMode,
            bool bConnected, bool bShowPreparedValue)
        {
            IVarRef varRef = null;

            bool bFirstWriteExecPoint = false;

            // try first to get the flow control varRef from its own cfCitem
            try
            {
                if (_bFlowControlEnabled && SystemInstances.LanguageModelMgr is ILanguageModelManager12)
                {
                    varRef = (SystemInstances.LanguageModelMgr as ILanguageModelManager12).GetFlowVarReference(stExpression, _onlineState.InstancePath, item.Id);
                    if (varRef == null && item is ICFCElement)
                    {
                        ICFCElement cfcElement = (ICFCElement)item;

                        foreach (ICFCText text in cfcElement.Texts)
                        {
                            varRef = (SystemInstances.LanguageModelMgr as ILanguageModelManager12).GetFlowVarReference(stExpression, _onlineState.InstancePath, text.Id);

                            if (varRef != null)
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // no findLocal under flow control and IEC, because there are other local variables in the CEXs
                    varRef = SystemInstances.LanguageModelMgr.GetVarReference(string.Format("{0}.{1}", _onlineState.InstancePath, stExpression));
                }

                if (varRef != null && varRef.GetFlag(VarRefFlag.Error))
                {
                    varRef = null;
                }
            }
            catch
            {
            }

            // now try from application level
            if (null == varRef)
            {
                try
                {
                    // If this returns null, GetFlag throws and the empty catch leaves varRef null,
                    // so no box is made.
                    varRef = SystemInstances.LanguageModelMgr.GetVarReference(_onlineState.OnlineApplication, stExpression);

                    if (varRef.GetFlag(VarRefFlag.Error))
                    {
                        varRef = null;
                    }
                }
                catch
                {
                }
            }

            if (null == varRef)
            {
                return;
            }

            // Method references are not watched (the platform's types have no class of a method
            // reference).
            if (varRef.GetFlag(VarRefFlag.IsMethod))
            {
                return;
            }

            if (_bFlowControlEnabled)
            {
                // Under flow control, a BothParOut reference marks the box as ReachedOnly.
                if (varRef.GetFlag(VarRefFlag.BothParOut))
                {
                    bFirstWriteExecPoint = true;
                }
            }

            IOnlineVarRef onlineVarRef = SystemInstances.OnlineMgr.CreateWatch(varRef);
            WatchBox watchBox = new WatchBox(item, varRef, onlineVarRef, displayMode, 
                bShowPreparedValue, _bFlowControlEnabled);
            if (bFirstWriteExecPoint)
            {
                watchBox.ReachedOnly = bFirstWriteExecPoint;
            }

            // The indexer overwrites an existing box for the same item or reference without
            // releasing it.
            _elementToWatchBox[item] = watchBox;
            _onlineVarRefToWatchBox[onlineVarRef] = watchBox;
            // Every watch starts suspended; SetMonitoringArea resumes it once its item is visible.
            onlineVarRef.SuspendMonitoring();
            onlineVarRef.Changed += _handler;
        }

        /// <summary>
        /// An element counts as visible when its bounds intersect rect. A pin text's position is
        /// its owner's bounds plus its cell's location, converted with PixelToGrid so it matches
        /// the element bounds' units. Example: owner at (10,5) and cell at grid (0,2) give a text
        /// rectangle at (10,7) with the text's own size.
        /// </summary>
        public void SetMonitoringArea(Rectangle rect)
        {
            _newVisibleElements.Clear();
            foreach (ICFCItem item in _elementToWatchBox.Keys)
            {
                if (item is ICFCElement && item.Bounds.IntersectsWith(rect))
                {
                    _newVisibleElements.Add(item);
                    continue;
                }

                // if item is a ICFCText and its parent element is visible add it to the list
                if (item is ICFCText)
                {
                    if (item.OwningList.Owner != null && item.OwningList.Owner is ICFCElement)
                    {
                        GfxCell cell = _adapter.GetCellForItem(item.Id);
                        if (cell != null)
                        {
                            Rectangle intersect = new Rectangle(((ICFCItem)item.OwningList.Owner).Bounds.X + _adapter.PixelToGrid(cell.Bounds.Location).X
                                , ((ICFCItem)item.OwningList.Owner).Bounds.Y + _adapter.PixelToGrid(cell.Bounds.Location).Y
                                , item.Bounds.Width, item.Bounds.Height);

                            if (intersect.IntersectsWith(rect))
                            {
                                _newVisibleElements.Add(item);
                            }
                        }
                    }
                }
            }

            // Items only in the old set are suspended and items only in the new set are resumed.
            // Items in both are left untouched, so no reference is resumed or suspended twice.
            foreach (ICFCItem visibleElem in _visibleElements)
            {
                if (!_newVisibleElements.Contains(visibleElem))
                {
                    WatchBox watchBox;
                    _elementToWatchBox.TryGetValue(visibleElem, out watchBox);
                    if (watchBox != null)
                    {
                        watchBox.OnlineVarRef.SuspendMonitoring();
                    }
                }
            }

            foreach (ICFCItem newVisibleElem in _newVisibleElements)
            {
                if (!_visibleElements.Contains(newVisibleElem))
                {
                    WatchBox watchBox;
                    _elementToWatchBox.TryGetValue(newVisibleElem, out watchBox);
                    if (watchBox != null)
                    {
                        watchBox.OnlineVarRef.ResumeMonitoring();
                    }
                }

            }

            // refill the visible elements
            _visibleElements.Clear();
            // The new set is copied rather than swapped, so _newVisibleElements stays reusable as
            // scratch for the next call.
            foreach (ICFCItem newVisibleElem in _newVisibleElements)
            {
                _visibleElements.Add(newVisibleElem);
            }
        }

        /// <summary>
        /// A new list is built on each call, so callers may change the maps while iterating the
        /// result.
        /// </summary>
        public IEnumerable<WatchBox> GetWatchBoxes()
        {
            LList<WatchBox> boxes = new LList<WatchBox>();
            foreach (ICFCItem visibleElem in _visibleElements)
            {
                WatchBox watchBox;
                _elementToWatchBox.TryGetValue(visibleElem, out watchBox);
                if (watchBox != null)
                {
                    boxes.Add(watchBox);
                }
            }

            return boxes;
        }

        /// <summary>
        /// Works for any item with a box, visible or not; returns null otherwise.
        /// </summary>
        internal IOnlineVarRef GetOnlineVarRef(ICFCItem item)
        {
            WatchBox watchBox;
            if (_elementToWatchBox.TryGetValue(item, out watchBox))
            {
                return watchBox.OnlineVarRef;
            }

            return null;
        }

        /// <summary>
        /// Same two-step lookup as the non-flow-control path of CreateWatchBox: instance-qualified
        /// first, then application level. An Error flag or an exception at either step yields null.
        /// </summary>
        internal IVarRef GetVarRef(string stExpression)
        {
            IVarRef varRef = null;
            try
            {
                varRef = SystemInstances.LanguageModelMgr.GetVarReference(string.Format("{0}.{1}", _onlineState.InstancePath, stExpression));
                if (varRef.GetFlag(VarRefFlag.Error))
                {
                    varRef = null;
                }
            }
            catch
            {
            }

            if (varRef == null)
            {
                try
                {
                    varRef = SystemInstances.LanguageModelMgr.GetVarReference(_onlineState.OnlineApplication, stExpression);
                    if (varRef.GetFlag(VarRefFlag.Error))
                    {
                        varRef = null;
                    }
                }
                catch
                {
                }
            }

            return varRef;
        }

        /// <summary>
        /// Returns the first visible box containing the point; when boxes overlap, set iteration
        /// order decides which one wins.
        /// </summary>
        internal WatchBox GetWatchBoxAt(Point pointCanvas)
        {
            foreach (ICFCItem visibleElem in _visibleElements)
            {
                WatchBox watchBox;
                _elementToWatchBox.TryGetValue(visibleElem, out watchBox);
                if (watchBox != null)
                {
                    if (IsPointInsideWatchBox(watchBox, pointCanvas))
                    {
                        return watchBox;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Borders are excluded, and boxes at X or Y of 0 or less never match. Example: location
        /// (10,20) and size (30,12) hit X 11 to 39 and Y 21 to 31, while X 10 misses.
        /// </summary>
        private bool IsPointInsideWatchBox(WatchBox box, Point pointPosition)
        {
            if ((box.Location.X > 0) && (box.Location.Y > 0))
            {
                int iX = box.Location.X + box.Size.Width;
                int iY = box.Location.Y + box.Size.Height;

                if (pointPosition.X > box.Location.X && pointPosition.X < iX)
                {
                    if (pointPosition.Y > box.Location.Y && pointPosition.Y < iY)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion

        public event InlineMonitoringEventHandler Changed;
        protected virtual void OnChanged(InlineMonitoringEventArgs e)
        {
            if (Changed != null)
            {
                Changed(this, e);
            }
        }

        /// <summary>
        /// Watch box and connection references share this handler, so pins are repainted on every
        /// change. A reference without a box (a connection reference) is reported with a fresh
        /// WatchBox built only from the flow-control flag.
        /// </summary>
        private void OnOnlineVarRefChanged(IOnlineVarRef onlineVarRef)
        {
            if(!_bDuringRefill)
            {
                RepaintPins();
                WatchBox watchBox = null;
                _onlineVarRefToWatchBox.TryGetValue(onlineVarRef, out watchBox);
                if(watchBox != null)
                {
                    OnChanged(new InlineMonitoringEventArgs(watchBox));
                }
                else
                {
                     OnChanged(new InlineMonitoringEventArgs(new WatchBox(_bFlowControlEnabled)));
                }
                
            }
        }
    }
}
