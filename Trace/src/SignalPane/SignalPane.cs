/*
 * Shows the signals of one trace in a single-column tree table and turns the user's drag-and-drop,
 * copy and paste gestures into requests raised as events. Refill rebuilds the whole model from a
 * TraceRec. With more than one diagram it puts one group node per diagram at the root; otherwise
 * it builds a flat list. In cursor mode each signal node is followed by a value node. The drop and
 * paste handlers never edit the trace themselves: they compute source and destination indices and
 * raise the Add and Move events. m_gdTrace ties everything to one trace object: option lookups,
 * the application prefix of dragged names, and the same-trace test on drops.
 */
namespace PELTELOR.ElreVia.Trace.SignalPane
{
    using PELTELOR.ElreVia.Controls.Collections;
    using PELTELOR.ElreVia.Controls.Controls;
    using PELTELOR.ElreVia.Core.Options;
    using PELTELOR.ElreVia.PInvoke;
    using PELTELOR.ElreVia.Trace.Configuration.Common;
    using PELTELOR.ElreVia.TraceObject;
    using PELTELOR.ElreVia.Utilities;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using TD.SandBar;

    internal class SignalPane : UserControl
    {
      /// <summary>
      /// Bit of DragEventArgs.KeyState that is set while the CTRL key is held; OnDragEnterTTV uses
      /// it to turn a move into a copy.
      /// </summary>
      private const int KeyStateCtrl = 8;
        /// <summary>
        /// Data format name under which NodeDragTTV stores a DragAndDropSignalId; if it is present
        /// in drop data, the drag started in a signal pane and not in an editor or other source.
        /// </summary>
        private static readonly string DND_SIGNAL_NODE_ID_FORMAT = "AP_Trace_SignalNode_Id";
        private DefaultTreeTableModel m_model;
        /// <summary>
        /// Set by Refill; when true every signal node has a value node right after it, a pairing
        /// that RemoveSelectedSignal depends on.
        /// </summary>
        private bool m_bCursorMode;
        /// <summary>
        /// Guid.Empty until the first Refill; GetAppPrefix and IsTraceVariable look this object up,
        /// so they need a Refill first.
        /// </summary>
        private Guid m_gdTrace;
        /// <summary>
        /// Passed unchanged to ConfH.IsTraceVariable when a dropped expression is checked.
        /// </summary>
        private bool m_bTraceManagerUsed;
        /// <summary>
        /// In-memory companion to the bytes Copy puts on the clipboard; Paste compares the guid it
        /// reads back with DataGuid, so only a paste of this pane's latest copy gets the full
        /// TraceSignal back.
        /// </summary>
        private AdditionalClipboardData m_additionalClipboardData;
        private IContainer components;
        private TreeTableView m_ttv;
        private Button m_btOptions;
        private MenuBar m_menuBar;

        public SignalPane()
        {
            this.InitializeComponent();
            this.m_model = new DefaultTreeTableModel();
            // The renderer gets GetHideInstancePaths as a callback, so it reads the current option
            // each time it draws instead of once here.
            this.m_model.AddColumn("Name", HorizontalAlignment.Left, new VariableTTVRenderer(new Fun0<bool>(this.GetHideInstancePaths)), TextBoxTreeTableViewEditor.TextBox, false);
            this.m_ttv.Model = this.m_model;
            this.m_bCursorMode = false;
            this.m_gdTrace = Guid.Empty;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The subscription follows the handle's lifetime and is undone in OnHandleDestroyed,
            // so a destroyed pane is not kept alive by the option storage.
            APEnvironment.OptionStorage.OptionChanged += new Core.Options.OptionEventHandler(this.OnOptionChanged);
            this.PlaceOptionsButton();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            APEnvironment.OptionStorage.OptionChanged -= new Core.Options.OptionEventHandler(this.OnOptionChanged);
        }

        private void OnOptionChanged(object sender, OptionEventArgs e)
        {
            // Only the hide-instance-paths option matters here; values are not re-read, the view
            // is just told to repaint the value nodes.
            if (UserProjectOptions.IsHideInstancePathsKey(e.OptionKey, e.Value))
            {
                this.InvalidateValues();
            }
        }

        private bool GetHideInstancePaths()
        {
            return UserProjectOptions.GetHideInstancePaths(this.m_gdTrace); 
        }

        public Control ViewControl
        {
            get
            {
                return this.m_ttv;
            }
        }

        /// <summary>
        /// Adds one node per enabled signal of tr, in tr.Signals order, and passes the loop index i
        /// as the node's signal index. That index refers to the trace, not to the view. With a
        /// diagram parent, signals the diagram does not use are skipped, so one signal can show up
        /// under several diagrams. In cursor mode a value node is inserted right after each signal
        /// node. A signal whose guid equals gdSelected gets selected again. Afterwards the
        /// diagram's children are sorted into diagram order.
        /// </summary>
        private void AddChildNodes(TraceRec tr, GetCursorsDrawInfo getCursorsDrawInfo, ITreeTableNode rootNode, Guid gdApplication, Guid gdSelected, DiagramNode parentNode = null)
        {
            for (int i = 0; i < tr.Signals.Count; i++)
            {
                TraceSignal ts = tr.Signals[i];
                bool bIsVariableUsedInDiagram = true;
                // A diagram node without a TraceDiagram accepts every signal, the same as the flat
                // case.
                if (parentNode?.TraceDiagram != null)
                    bIsVariableUsedInDiagram = TH.UsesVariable(parentNode.TraceDiagram, ts.Variable);
                if (bIsVariableUsedInDiagram && PELTELOR.ElreVia.Trace.Configuration.Common.Utils.IsEnabled(ts.Variable)) // enabled signals only
                {
                    SignalNode snt = new SignalNode(ts, rootNode, i);
                    if (parentNode == null)
                        this.m_model.AddRootNode(snt);
                    else
                       parentNode.AddChildNode(snt);
                    if (this.m_bCursorMode)
                    {
                        // Done only in cursor mode, just before the value node for this signal is
                        // created.
                        ts.DetermineEnumSignatureIfPossible(gdApplication);
                        SignalValueNode svn = new SignalValueNode(ts, getCursorsDrawInfo, rootNode, i);
                        if (parentNode == null)
                            this.m_model.AddRootNode(svn);
                        else
                           parentNode.AddChildNode(svn);
                    }
                    // Restores the selection that Refill read before clearing; if no view node
                    // exists yet, the selection is simply left as it is.
                    if (ts.guid == gdSelected)
                    {
                        TreeTableViewNode viewNode = this.m_ttv.GetViewNode(snt);
                        if (viewNode != null)
                            viewNode.Selected = true;
                    }
                }
            }
            if (parentNode != null)
                parentNode.SortChildrenAccordingToDiagram();
        }
		
        /// <summary>
        /// Rebuilds the view from scratch on each call. Top node and selected signal are captured
        /// before the model is cleared and restored afterwards. The layout is chosen by the diagram
        /// count: for example, 3 diagrams give 3 root diagram nodes with lines, plus/minus boxes
        /// and an indent of 20. One diagram, or none, gives a flat list with an indent of 5 and no
        /// lines.
        /// </summary>
        public void Refill(Guid gdTrace, TraceRec tr, GetCursorsDrawInfo getCursorsDrawInfo, bool bCursorMode, bool bTraceManagerUsed, Guid gdApplication)
        {
			this.m_gdTrace = gdTrace;
            this.m_bCursorMode = bCursorMode;
            this.m_bTraceManagerUsed = bTraceManagerUsed;
            // Captured before ClearRootNodes and applied in finally after EndUpdate, so the scroll
            // position survives the rebuild.
            SignalNodeDescription snd = SignalNodeDescription.IdentifyTopNode(this.m_ttv);
            this.m_ttv.BeginUpdate();
            // Must be read before the model is cleared; after that no node is selected.
            TraceSignal tsSel = this.GetSelectedSignal();
            Guid gdSelected = (null != tsSel) ? tsSel.guid : Guid.Empty;
            try
            {
                this.m_model.ClearRootNodes();
                TraceDiag[] adiagram = tr.Diagrams.ToArray<TraceDiag>();
                // Tree presentation only when there are at least two diagrams.
                bool b = 1 < adiagram.Length;
                this.m_ttv.ShowPlusMinus = b;
                this.m_ttv.ShowRootLines = b;
                this.m_ttv.ShowLines = b;
                this.m_ttv.Indent = (b ? 20 : 5);
                if (b)
                {
                    foreach (TraceDiag td in adiagram)
                    {
                        // Built with the sentinel as parent and filled first, then added as a root
                        // node.
                        DiagramNode dn = new DiagramNode(td, this.m_model.Sentinel);
                        this.AddChildNodes(tr, getCursorsDrawInfo, dn, gdApplication, gdSelected, dn);
                        this.m_model.AddRootNode(dn);
                    }
                }
                else
                    this.AddChildNodes(tr, getCursorsDrawInfo, this.m_model.Sentinel, gdApplication, gdSelected);
                // Every diagram group is opened again after each refill; the collapsed state is
                // not kept.
                this.m_ttv.ExpandAll();
            }
            finally
            {
                this.m_ttv.EndUpdate();
                if (null != snd)
                    snd.SetTopNode(this.m_ttv, this.m_model);
            }
            // The rebuilt content can show or hide the vertical scroll bar, which moves the
            // options button.
            this.PlaceOptionsButton();
        }

        /// <summary>
        /// Changes no data: it raises a change event for each value node at its current position so
        /// the view redraws it. A null collection is treated as no value nodes.
        /// </summary>
        public void InvalidateValues()
        {
            this.m_ttv.BeginUpdate();
            try
            {
                IEnumerable<SignalValueNode> nodes = this.m_model.GetAllSignalValueNodes();
                if (null != nodes)
                {
                    foreach (SignalValueNode svn in nodes)
                        this.m_model.RaiseChanged(new TreeTableModelEventArgs(svn.Parent, svn.Parent.GetIndex(svn), svn));
                }
            }
            finally
            {
                this.m_ttv.EndUpdate();
            }
        }

        public TraceSignal GetSelectedSignal()
        {
            ISignalNode tsn = this.GetSelectedNode();
            return tsn?.Signal;
        }
		
        /// <summary>
        /// Takes the selected node out of the view model, not out of the trace, and returns its
        /// signal so the caller can remove it there. Returns null when nothing fitting is selected.
        /// In cursor mode the partner node goes too. If a signal node is selected, its value node
        /// is the next view node and the node after that gets the selection. If a value node is
        /// selected, its signal node is the previous view node.
        /// </summary>
        public TraceSignal RemoveSelectedSignal()
        {
            this.m_ttv.BeginUpdate();
            try
            {
                ISignalNode tsn = this.GetSelectedNode();
                if (null == tsn)
                    return null;
                TreeTableViewNode ttvn = this.m_ttv.GetViewNode(tsn);
                TreeTableViewNode ttvn_next;
                if (this.m_bCursorMode)
                {
                    TreeTableViewNode ttvn_mode;
                    if (tsn is SignalNode)
                    {
                        ttvn_mode = ttvn.NextNode;
                        ttvn_next = ttvn_mode.NextNode;
                    }
                    else
                    {
                        ttvn_mode = ttvn.PrevNode;
                        ttvn_next = ttvn.NextNode;
                    }
                    // Removes the partner (signal or value) node first, before the selected node
                    // itself.
                    this.m_model.RemoveRootNode(this.m_ttv.GetModelNode(ttvn_mode));
                }
                else
                {
                    ttvn_next = ttvn.NextNode;
                }
                this.m_model.RemoveRootNode(tsn);
                // Nothing is selected afterwards when the removed node was the last one.
                if (null != ttvn_next)
                    ttvn_next.Selected = true;
                return tsn.Signal;
            }
            finally
            {
                this.m_ttv.EndUpdate();
            }
        }

        /// <summary>
        /// Raised by the paste and drop handlers with the indices they computed; the owner of the
        /// pane carries out the change.
        /// </summary>
        public event EventHandlerAddSignalVariable AddSignalVariableRequested;
        public event EventHandlerAddSignal AddSignalRequested;
        public event EventHandlerAddSignalNode AddSignalNodeRequested;
        public event EventHandlerMoveSignal MoveSignalRequested;
        public event SelectedSignalChangedEventHandler SelectedSignalChanged;

        /// <summary>
        /// Looks only at the first selected view node (the tree is single-select); null when
        /// nothing is selected or the model node is not an ISignalNode.
        /// </summary>
        internal ISignalNode GetSelectedNode()
        {
            SelectedTreeTableViewNodeCollection selNodes = this.m_ttv.SelectedNodes;
            if (0 < selNodes.Count)
                return this.m_ttv.GetModelNode(selNodes[0]) as ISignalNode;
            return null;
        }

        internal DiagramNode GetSelectedDiagramNode()
        {
            DiagramNode dnOwning = null;
            SelectedTreeTableViewNodeCollection selNodes = this.m_ttv.SelectedNodes;
            if (0 < selNodes.Count)
                dnOwning = this.m_ttv.GetModelNode(selNodes[0]) as DiagramNode;
            return dnOwning;
        }
        
        /// <summary>
        /// Returns the root position of the selected diagram node, or -1 when the selection is not
        /// a diagram node or the model is not a DefaultTreeTableModel.
        /// </summary>
        internal int GetSelectedDiagramNodeIndex()
        {
            DiagramNode dnSelected = null;
            SelectedTreeTableViewNodeCollection selNodes = this.m_ttv.SelectedNodes;
            if (0 < selNodes.Count)
                dnSelected = this.m_ttv.GetModelNode(selNodes[0]) as DiagramNode;
            if (null == dnSelected)
                return -1;
            DefaultTreeTableModel ttm = this.m_ttv.Model as DefaultTreeTableModel;
            if (null == ttm)
                return -1;
            return ttm.Sentinel.GetIndex(dnSelected);
        }

        /// <summary>
        /// Null when nothing is selected or the selected node's parent is not a DiagramNode, which
        /// is the case in the flat presentation.
        /// </summary>
        internal DiagramNode GetParentDiagramNode()
        {
            DiagramNode dnSelectedParent = null;
            SelectedTreeTableViewNodeCollection selNodes = this.m_ttv.SelectedNodes;
            if (0 < selNodes.Count)
            {
                ITreeTableNode selectedNode = this.m_ttv.GetModelNode(selNodes[0]);
                dnSelectedParent = selectedNode?.Parent as DiagramNode;
            }
            return dnSelectedParent;
        }

        /// <summary>
        /// Unlike GetParentDiagramNode, this returns the selected node itself when it is a diagram
        /// node, and its parent otherwise.
        /// </summary>
        internal DiagramNode GetOwingDiagramNode()
        {
            DiagramNode dnOwning = null;
            SelectedTreeTableViewNodeCollection selNodes = this.m_ttv.SelectedNodes;
            if (0 < selNodes.Count)
            {
                ITreeTableNode treeNode = this.m_ttv.GetModelNode(selNodes[0]);
                dnOwning = treeNode as DiagramNode;
                if (null == dnOwning)
                    dnOwning = treeNode.Parent as DiagramNode;
            }
            return dnOwning;
        }

        /// <summary>
        /// Inserts after the selected signal: a SignalIndex of 4 gives 5. With no signal selected
        /// it returns 0, which puts the pasted signal first.
        /// </summary>
        private int GetInsertIndex()
        {
            SelectedTreeTableViewNodeCollection selectedNodes = this.m_ttv.SelectedNodes;
            if (0 <selectedNodes.Count)
            {
                ISignalNode tsn = this.m_ttv.GetModelNode(selectedNodes[0]) as ISignalNode;
                if (tsn != null)
                    return (tsn.SignalIndex + 1);
            }
            return 0;
        }

        /// <summary>
        /// Builds a temporary popup each time: the item is added to the menu bar so it has an
        /// owner, shown just below the button, and the bar is cleared afterwards so the next click
        /// starts empty. The check mark shows the current option value.
        /// </summary>
        private void m_btOptions_Click(object sender, EventArgs e)
        {
            MenuBarItem mniOptions = new MenuBarItem();
            this.m_menuBar.Items.Add(mniOptions);
            MenuButtonItem mssHideInstancePaths = new MenuButtonItem();
            mssHideInstancePaths.Text = Strings.Cmd_HideInstancePaths;
            mssHideInstancePaths.Icon = null;
            mssHideInstancePaths.BeginGroup = true;
            mssHideInstancePaths.Checked = this.GetHideInstancePaths();
            mssHideInstancePaths.Activate += new EventHandler(this.OnHideInstancePath);
            mniOptions.Items.Add(mssHideInstancePaths);
            mniOptions.Show(this, new Point(this.m_btOptions.Left, this.m_btOptions.Bottom + 1));
            this.m_menuBar.Items.Clear();
        }

        private void OnHideInstancePath(object sender, EventArgs e)
        {
            // Only the stored option changes here; the repaint comes through OnOptionChanged.
            UserProjectOptions.ToggleHideInstancePaths(this.m_gdTrace);
        }

        /// <summary>
        /// Hide "Options" button
        /// </summary>
        internal void HideInstancePathOption()
        {
            this.m_btOptions.Visible = false;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.PlaceOptionsButton();
        }

        /// <summary>
        /// Places the button, one scroll bar wide, in the top-right corner over the tree. When the
        /// vertical scroll bar is visible it moves left by a second scroll bar width so it does not
        /// cover it. For example, with Width 300 and a width of 17 it lands at x 282, or at 265
        /// when the bar shows.
        /// </summary>
        private void PlaceOptionsButton()
        {
            if (this.IsVerticalScrollBarVisible())
                this.m_btOptions.Bounds = new Rectangle(this.Width - (2 * SystemInformation.VerticalScrollBarWidth) - 1, SystemInformation.BorderSize.Height, SystemInformation.VerticalScrollBarWidth, SystemInformation.VerticalScrollBarThumbHeight);
            else
                this.m_btOptions.Bounds = new Rectangle(this.Width - SystemInformation.VerticalScrollBarWidth - 1, SystemInformation.BorderSize.Height, SystemInformation.VerticalScrollBarWidth, SystemInformation.VerticalScrollBarThumbHeight);
        }

        /// <summary>
        /// Sends WM_NCHITTEST to the tree's first child control for a point 3 pixels inside its
        /// top-right corner; an HTVSCROLL answer means the vertical scroll bar takes up that point.
        /// </summary>
        private bool IsVerticalScrollBarVisible()
        {
            // IsVerticalScrollBarVisible implementation according to http://stackoverflow.com/a/5195738
            uint WM_NCHITTEST = 0x0084;
            uint HTVSCROLL = 7;

            Point mousePositionInTreeTable = new Point(this.m_ttv.Width - 3, 3);
            Point mousePositionOnScreen = this.m_ttv.PointToScreen(mousePositionInTreeTable);
            IntPtr findHScrollBar = this.m_ttv.Controls[0].Handle;
            // Packs the screen point as the message expects: X in the low 16 bits, Y in the high
            // 16 bits, for example (500, 120) becomes 120 << 16 | 500.
            long lParam = (mousePositionOnScreen.X | mousePositionOnScreen.Y << 16);
            return User32.SendMessage(findHScrollBar, WM_NCHITTEST, (uint)0, (uint)lParam) == HTVSCROLL;
        }

        /// <summary>
        /// Root position of the node's parent; callers read a non-negative result as "the node sits
        /// under a diagram node" and -1 as the flat presentation.
        /// </summary>
        private int GetParentNodeIndex(ISignalNode tsn)
        {
            int iParentNodeIndex = -1;
            if (null != tsn.Parent)
                iParentNodeIndex = this.m_ttv.Model.Sentinel.GetIndex(tsn.Parent);
            return iParentNodeIndex;
        }

        /// <summary>
        /// e.X and e.Y are screen coordinates. Returns the diagram node under the point, either
        /// directly or as the parent of the node hit, and its root position; otherwise null and -1.
        /// </summary>
        private DiagramNode GetDiagramNode(TreeTableView ttv, DragEventArgs e, out int iParentNodeIndex)
        {
            iParentNodeIndex = -1;
            DiagramNode dnLocalPerTrace = null;
            if (null != ttv)
            {
                Point p = new Point(e.X, e.Y);
                p = ttv.PointToClient(p);
                TreeTableViewNode ttvn = ttv.GetNodeAt(p.X, p.Y);
                if (null != ttvn)
                {
                    ITreeTableNode treeNode = ttv.GetModelNode(ttvn);
                    dnLocalPerTrace = treeNode as DiagramNode;
                    if (null == dnLocalPerTrace)
                        dnLocalPerTrace = treeNode.Parent as DiagramNode;
               }
            }
            if (null != dnLocalPerTrace)
                iParentNodeIndex = m_ttv.Model.Sentinel.GetIndex(dnLocalPerTrace);
            return dnLocalPerTrace;
        }

        /// <summary>
        /// Checks only the first root node: a diagram node means tree presentation. A signal node
        /// means tree presentation only if its parent has a root position. An empty model gives
        /// false. Value nodes are looked for in that first diagram alone; cursor mode applies to
        /// the whole pane, so one diagram stands for all.
        /// </summary>
        private bool HasTreePresentation(out bool bSignalValueNodesExist)
        {
            bSignalValueNodesExist = false;
            bool bHasTreePresentation = false;
            ITreeTableNode ttn = null;
            if (this.m_ttv.Model.Sentinel.HasChildren && 0 < this.m_ttv.Model.Sentinel.ChildCount)
                ttn = this.m_ttv.Model.Sentinel.GetChild(0);
            // if the first child is a diagram node, then tree mode is switched on
            DiagramNode dnLocalPerTrace = ttn as DiagramNode;
            // otherwise there has been a DiagramNode before, leave it alone
            if (null == dnLocalPerTrace)
            {
                ISignalNode tsn = ttn as ISignalNode;
                if (null != tsn)
                {
                    bHasTreePresentation = 0 <= this.GetParentNodeIndex(tsn);
                    if (bHasTreePresentation)
                        dnLocalPerTrace = tsn.Parent as DiagramNode;
                }
            }
            else
                bHasTreePresentation = true;
            if (null != dnLocalPerTrace)
            {
                bSignalValueNodesExist = 
                    dnLocalPerTrace.Children.Any(
                        delegate(ISignalNode tsn)
                        {
                            return (tsn is SignalValueNode);
                        }
                        );
            }
            return bHasTreePresentation;
        }

        /// <summary>
        /// Also handles DragOver, so the effect is worked out again as the mouse moves or CTRL
        /// changes. In tree presentation with value nodes, nothing may be dropped. For a drag from
        /// this trace, Ctrl-copy within the same diagram gives None, and any drop into another
        /// diagram (or off all diagrams) that already uses the variable gives None. A drag from
        /// another trace in tree presentation leaves the effect unset. In flat presentation this
        /// trace moves and others copy. Foreign data is copied only if it names a trace variable.
        /// </summary>
        private void OnDragEnterTTV(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DND_SIGNAL_NODE_ID_FORMAT))
            {
                DragAndDropSignalId sid = (DragAndDropSignalId)e.Data.GetData(DND_SIGNAL_NODE_ID_FORMAT);
                bool bSignalValueNodesExist;
                if (this.HasTreePresentation(out bSignalValueNodesExist))
                {
                    int iParentNodeIndex;
                    DiagramNode dnLocalPerTrace = this.GetDiagramNode(sender as TreeTableView, e, out iParentNodeIndex);
                    bool bUsesVariable = true;
                    if (null != dnLocalPerTrace) 
                        bUsesVariable = dnLocalPerTrace.Diag.Diagram.Variables.Select(tdv => tdv.RelatedVariableIdentification).Any(guid => guid == sid.ts.guid);
                    if (bSignalValueNodesExist)
                        e.Effect = DragDropEffects.None;
                    else if (sid.gdTrace == this.m_gdTrace)
                    {
                        // For example, a signal dragged from diagram 0 onto diagram 2 gives 0 !=
                        // 2. Dropping on empty space gives -1, which also counts as a move between
                        // diagrams.
                        bool bMovedBetweenDiagrams = sid.iParentNodeIndex != iParentNodeIndex;
                        DragDropEffects effMove = (e.KeyState & KeyStateCtrl) == KeyStateCtrl ? DragDropEffects.Copy : DragDropEffects.Move;
                        if(DragDropEffects.Copy == effMove && !bMovedBetweenDiagrams)
                            effMove = DragDropEffects.None;
                        e.Effect = bMovedBetweenDiagrams && bUsesVariable ? DragDropEffects.None : effMove;
                    }
                }
                else
                    e.Effect = (sid.gdTrace == this.m_gdTrace) ? DragDropEffects.Move : DragDropEffects.Copy;
            }
            else
            {
                // Names dragged from elsewhere may carry the application prefix that NodeDragTTV
                // adds, so it is removed before the check.
                string stExp = this.DropAppPrefix(ExpressionFromDragData(e));
                if (null != stExp && this.IsTraceVariable(stExp))
                    e.Effect = DragDropEffects.Copy;
                else
                    e.Effect = DragDropEffects.None;
            }
        }
		
        // Variable within current trace dropped on another variable within current trace, when no trace grouping is used.
        // Behavior: The dragged signal takes the position of the drop target, all other signals after drop target are moved down one step.
        private void OnDragDropTTVMoveWithinTraceFlatPresentation(ITreeTableNode targetNode, DragAndDropSignalId sid)
        {
            // Both indices refer to the trace's signal list. Dropping on empty space or on a node
            // that is not a signal keeps the source index, and then no request is raised.
            int iDstNodeIndex = sid.idx;
            int idxTargetNode = (targetNode as ISignalNode)?.SignalIndex ?? iDstNodeIndex;
            if (idxTargetNode != iDstNodeIndex)
                this.OnMoveSignalRequested(iDstNodeIndex, idxTargetNode, -1, -1);
        }

        // Variable within current trace dropped on another variable within current trace, trace grouping diagram is used.
        // Behavior: The dragged signal loses its diagram assignment «assigns to» the diagram where the drop happend. 
        //           The signal inserted at the same position where it was dropped, all other signals after drop target are moved down one step within the source diagram (down with diag).
        private void OnDragDropTTVMoveWithinTraceTreePresentation(ITreeTableNode targetNode, DragAndDropSignalId sid)
        {
            int iDstNodeIndex = sid.idx;    // dragged node will be inserted at this index, might change below
            int idxTargetNode = iDstNodeIndex;
            int iParentNodeIndexSrc = sid.iParentNodeIndex;         // e.g. Diagram Cycle -> Diagram DiagnosticManager
            int iParentNodeIndexDst = iParentNodeIndexSrc;          // e.g. Diagram DiagnosticManager
            ISignalNode tsn = targetNode as ISignalNode;
            if (null == tsn)
            {
                DiagramNode dn = targetNode as DiagramNode;
                // if dropped directly on the diagram, the signal gets assigned to this diagram and is inserted at its first position
                if (null != dn)
                {
                    iParentNodeIndexDst = this.m_ttv.Model.Sentinel.GetIndex(dn);
                    idxTargetNode = 0;
                }
            }
            else
            {
                idxTargetNode = tsn.SignalIndex;
                iParentNodeIndexDst = this.GetParentNodeIndex(tsn);
            }
            // Within one diagram, positions among the diagram's children are used instead of trace
            // signal indices. For example, moving the 3rd child onto the 1st raises (2, 0). Across
            // diagrams the trace indices are kept.
            if (iParentNodeIndexDst == iParentNodeIndexSrc && -1 != iParentNodeIndexSrc && tsn != null) // drop within the same diagram
            {
                iDstNodeIndex = sid.iChildNodeIndex;
                idxTargetNode = tsn.Parent.GetIndex(tsn);
            }
            this.OnMoveSignalRequested(iDstNodeIndex, idxTargetNode, iParentNodeIndexSrc, iParentNodeIndexDst);
        }

        /// <summary>
        /// Same index logic as the tree move, but a request, flagged as a copy, is raised only when
        /// the target diagram differs. A copy within one diagram does nothing, as OnDragEnterTTV
        /// already refuses it.
        /// </summary>
        private void OnDragDropTTVCopyWithinTraceTreePresentation(ITreeTableNode targetNode, DragAndDropSignalId sid)
        {
            int iDstNodeIndex = sid.idx;    // dragged node will be inserted at this index, might change below
            int idxTargetNode = iDstNodeIndex;
            int iParentNodeIndexSrc = sid.iParentNodeIndex;         // e.g. Diagram Cycle -> Diagram DiagnosticManager
            int iParentNodeIndexDst = iParentNodeIndexSrc;          // e.g. Diagram DiagnosticManager
            ISignalNode tsn = targetNode as ISignalNode;
            if (null == tsn)
            {
                DiagramNode dn = targetNode as DiagramNode;
                // if dropped directly on the diagram, the signal gets assigned to this diagram and is inserted at its first position
                if (null != dn)
                {
                    iParentNodeIndexDst = this.m_ttv.Model.Sentinel.GetIndex(dn);
                    idxTargetNode = 0;
                }
            }
            else
            {
                idxTargetNode = tsn.SignalIndex;
                iParentNodeIndexDst = this.GetParentNodeIndex(tsn);
            }
            if (iParentNodeIndexDst != iParentNodeIndexSrc)
            {
                this.OnMoveSignalRequested(iDstNodeIndex, idxTargetNode, iParentNodeIndexSrc, iParentNodeIndexDst, true);
            }
        }

        /// <summary>
        /// Dispatches on the data's origin. From this trace: a source with a diagram parent uses
        /// the copy or move handler chosen by the effect set while dragging, and any other source
        /// uses the flat move. From another trace, only flat sources are accepted and added at the
        /// drop position. Foreign data is added as a new signal if it names a trace variable.
        /// </summary>
        private void OnDragDropTTV(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DND_SIGNAL_NODE_ID_FORMAT))
            {
                DragAndDropSignalId sid = (DragAndDropSignalId)e.Data.GetData(DND_SIGNAL_NODE_ID_FORMAT);
                if (sid.gdTrace == this.m_gdTrace)
                {
                    ITreeTableNode targetNode = this.m_ttv.GetModelNode(this.GetNodeAt(e.X, e.Y));
                    if (0 <= sid.iParentNodeIndex)
                    {
                        if (DragDropEffects.Copy == e.Effect)
                            this.OnDragDropTTVCopyWithinTraceTreePresentation(targetNode, sid);
                        else if (DragDropEffects.Move == e.Effect)
                            this.OnDragDropTTVMoveWithinTraceTreePresentation(targetNode, sid);
                    }
                    else  
                        this.OnDragDropTTVMoveWithinTraceFlatPresentation(targetNode, sid);
                }
                else if (0 > sid.iParentNodeIndex) // drag and copy signal from another trace into current one, flat
                {
                    // With bMove false, a drop on empty space gives the root child count, which
                    // appends.
                    int idxInsertIndex = this.GetNodeIndexAt(e.X, e.Y, false);
                    this.OnAddSignalNodeRequested(sid.ts, idxInsertIndex);
                }
            }
            else
            {
                // drag and create var into current trace, flat
                int idxInsertIndex = this.GetNodeIndexAt(e.X, e.Y, false);
                string stExp = this.DropAppPrefix(ExpressionFromDragData(e));
                if (null != stExp && this.IsTraceVariable(stExp))
                {
                    this.OnAddSignalRequested(stExp, idxInsertIndex);
                }
            }
        }

        /// <summary>
        /// Only signal nodes start a drag; value and diagram nodes do not. Along with the
        /// DragAndDropSignalId, the plain variable name with its application prefix is added as a
        /// string, for drop targets that only read text.
        /// </summary>
        private void NodeDragTTV(object sender, TreeTableViewDragEventArgs e)
        {
            SignalNode tsn = this.m_ttv.GetModelNode(e.Node) as SignalNode;
            if (null != tsn)
            {
                int iParentNodeIndex = this.GetParentNodeIndex(tsn);
                int iChildNodeIndex = -1;
                if (-1 != iParentNodeIndex)
                    iChildNodeIndex = tsn.Parent.GetIndex(tsn);
                DataObject dataObject = new DataObject(SignalPane.DND_SIGNAL_NODE_ID_FORMAT, new DragAndDropSignalId(this.m_gdTrace, tsn.Signal, tsn.SignalIndex, iParentNodeIndex, iChildNodeIndex));
                dataObject.SetData(this.AddAppPrefix(tsn.Signal.VariableName));
                this.m_ttv.DoDragDrop(dataObject, DragDropEffects.Copy | DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Case-insensitive, culture-invariant prefix removal: with the prefix "App.Mgr.",
        /// "app.mgr.x" becomes "x". Null input is returned as it is.
        /// </summary>
        private string DropAppPrefix(string stExp)
        {
            string stAppPrefix = this.GetAppPrefix();

            if (null != stExp && stExp.StartsWith(stAppPrefix, true, CultureInfo.InvariantCulture))
                 return stExp.Substring(stAppPrefix.Length);
            return stExp;
        }

        /// <summary>
        /// Starts at the trace object's parent and climbs parent links until one has an Empty
        /// parent guid. Returns "&lt;topmost name&gt;.&lt;trace parent name&gt;.". If the trace's
        /// parent is itself topmost, its name appears twice, as in "B.B.".
        /// </summary>
        private string GetAppPrefix()
        {
            int idProjectPrim = APEnvironment.Engine.Projects.PrimaryProject.Handle;
            Core.Objects.IMetaObjectStub object_tr = APEnvironment.ObjectMgr.GetMetaObjectStub(idProjectPrim, this.m_gdTrace);
            Core.Objects.IMetaObjectStub object_DM = APEnvironment.ObjectMgr.GetMetaObjectStub(idProjectPrim, object_tr.ParentObjectGuid);
            Core.Objects.IMetaObjectStub object_app = object_DM;
            while (Guid.Empty != object_app.ParentObjectGuid)
                object_app = APEnvironment.ObjectMgr.GetMetaObjectStub(idProjectPrim, object_app.ParentObjectGuid);
            return string.Format("{0}.{1}.", object_app.Name, object_DM.Name);
        }

        private string AddAppPrefix(string st)
        {
            return this.GetAppPrefix() + st;
        }

        /// <summary>
        /// Tries in order: an AP_EditorExpressionData string, a qualified expression from
        /// AP_EditorSelectionData, then any plain string. Returns null if none of them gives a
        /// string.
        /// </summary>
        private static string ExpressionFromDragData(DragEventArgs e)
        {
            string stExpression = null;
            if (!e.Data.GetDataPresent("AP_EditorExpressionData"))
            {
                if (!e.Data.GetDataPresent("AP_EditorSelectionData") || !ConfH.GetQualifiedExpressionFromSelectionData(e.Data, out stExpression))
                // in case there is no AP_EditorSelectionData or the text could not be retrieved from it
                // (as for variables dragged from device tree),
                // try to get some kind of string representation from the data object       
                {
                    object o = e.Data.GetData(typeof(string));
                    if (o is string)
                        stExpression = o as string;
                }
            }
            else
            {
                object o = e.Data.GetData("AP_EditorExpressionData");
                if (o is string)
                    stExpression = o as string;
            }
            return stExpression;
        }

        /// <summary>
        /// The type and normalized expression that ConfH reports are not used; only the yes/no
        /// answer is.
        /// </summary>
        private bool IsTraceVariable(string stExpression)
        {
            Core.Objects.IMetaObject moTrace = APEnvironment.ObjectMgr.GetObjectToRead(APEnvironment.Engine.Projects.PrimaryProject.Handle, this.m_gdTrace);
            Core.LanguageModel.IType type;
            string stNormalizedExpression;
            return ConfH.IsTraceVariable(moTrace, stExpression, this.m_bTraceManagerUsed, out type, out stNormalizedExpression);
        }

        /// <summary>
        /// Signal node: its trace SignalIndex. Other node: its view index. No node: the root child
        /// count, minus 1 if bMove. For example, 5 root nodes and a drop on empty space give 5.
        /// </summary>
        private int GetNodeIndexAt(int X, int Y, bool bMove)
        {
            TreeTableViewNode ttvn = GetNodeAt(X, Y);
            if (null != ttvn)
            {
                ISignalNode tsn = this.m_ttv.GetModelNode(ttvn) as ISignalNode;
                if (null != tsn)
                    return tsn.SignalIndex;
                return ttvn.Index;
            }
            return this.m_ttv.Model.Sentinel.ChildCount - (bMove ? 1 : 0);
        }

        private TreeTableViewNode GetNodeAt(int X, int Y)
        {
            Point p = new Point(X, Y);
            p = this.m_ttv.PointToClient(p);
            return this.m_ttv.GetNodeAt(p.X, p.Y);
        }

        private void OnAddSignalVariableRequested(ITraceVariable variable, int index, ITraceDiagram diagram)
        {
            this.AddSignalVariableRequested?.Invoke(this, new EventArgsAddSignalVariable(variable, index, diagram));
        }

        private void OnAddSignalRequested(string stExp, int idxDst)
        {
            if (this.AddSignalRequested != null)
                this.AddSignalRequested(this, new EventArgsAddSignal(stExp, idxDst));
        }

        private void OnAddSignalNodeRequested(TraceSignal ts, int idxDst, ITraceDiagram diagram = null)
        {
            this.AddSignalNodeRequested?.Invoke(this, new EventArgsAddSignalNode(ts, idxDst, diagram));
        }

        /// <summary>
        /// bCopy defaults to false, so only the tree-presentation copy handler asks for a copy.
        /// </summary>
        private void OnMoveSignalRequested(int idxSrc, int idxDst, int iParentNodeIndexSrc, int iParentNodeIndexDst, bool bCopy = false)
        {
            if (this.MoveSignalRequested != null)
                this.MoveSignalRequested(this, new EventArgsMoveSignal(idxSrc, idxDst, iParentNodeIndexSrc, iParentNodeIndexDst, bCopy));
        }

        protected void OnSelectedSignalChanged()
        {
            this.SelectedSignalChanged?.Invoke(this, new SelectedSignalChangedEventArgs(this.GetSelectedSignal()));
        }

        /// <summary>
        /// Copy, Cut and Delete all only need some signal or value node to be selected.
        /// </summary>
        internal bool CanCopy
        {
            get { return null != this.GetSelectedNode(); }
        }
		
        internal bool CanCut
        {
            get { return null != this.GetSelectedNode(); }
        }
		
        internal bool CanDelete
        {
            get { return null != this.GetSelectedNode(); }
        }
		
        /// <summary>
        /// Any byte array on the clipboard counts; its content is not checked until Paste. Any
        /// exception from clipboard access is reported as "cannot paste".
        /// </summary>
        internal bool CanPaste
        {
            get
            {
                try
                {
                    IDataObject iData = Clipboard.GetDataObject();
                    return null != iData && iData.GetDataPresent(typeof(byte[]));
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes a list of a fresh guid and the selected signal's variable through the binary
        /// archive writer and puts the bytes on the clipboard. The full TraceSignal is kept in
        /// memory under the same guid, so Paste can tell a copy made by this pane. Errors go to the
        /// message service.
        /// </summary>
        internal void Copy()
        {
            try
            {
                ISignalNode tsn = this.GetSelectedNode();
                MemoryStream mS = new MemoryStream();
                if (mS == null)
                    throw new ArgumentNullException("stream");
                Core.Objects.IArchiveWriter ia = APEnvironment.CreateBinaryArchiveWriter();
                Debug.Assert(null != ia);
                ia.Initialize(mS, Encoding.Unicode);
                ArchivableArrayList al = new ArchivableArrayList();
                this.m_additionalClipboardData = new AdditionalClipboardData();
                Guid newGuid = Guid.NewGuid();
                al.Add(newGuid);
                this.m_additionalClipboardData.DataGuid = newGuid;
                al.Add(tsn.Signal.Variable);
                this.m_additionalClipboardData.Data.Add(tsn.Signal);
                ia.Save(al);
                mS.Close();
                Clipboard.SetDataObject(mS.GetBuffer());
            }
            catch (Exception e)
            {
                APEnvironment.Engine.MessageService.Error(e.Message);
            }
        }

        /// <summary>
        /// Reads back the list Copy wrote: guid first, variable second. If the guid matches this
        /// pane's last copy, the stored TraceSignal is added; otherwise only the variable is added.
        /// Both are inserted after the selected signal into the given diagram. All exceptions are
        /// swallowed, so clipboard data in an unexpected form does nothing.
        /// </summary>
        internal void Paste(ITraceDiagram diagram)
        {
            try
            {
                IDataObject iData = Clipboard.GetDataObject();
                ISignalNode tsn = this.GetSelectedNode();
                int iInsertIdx = this.GetInsertIndex();
                if (null != iData && iData.GetDataPresent(typeof(byte[])))
                {
                    MemoryStream mS = new MemoryStream((Byte[])iData.GetData(typeof(byte[])));
                    if (mS == null)
                        throw new ArgumentNullException("stream");
                    Core.Objects.IArchiveReader ia = APEnvironment.CreateBinaryArchiveReader();
                    Debug.Assert(null != ia);
                    ia.Initialize(mS);
                    ArchivableArrayList al = ia.Load() as ArchivableArrayList;
                    if (null != al)
                    {
                        ArrayList alTraceData = al.TraceVariables;
                        int i = 0;
                        Guid id = (Guid)alTraceData[i++];
                        ITraceVariable3 tvar = (ITraceVariable3)alTraceData[i++];
                        if (null != m_additionalClipboardData && id == this.m_additionalClipboardData.DataGuid)
                        {
                            this.OnAddSignalNodeRequested(this.m_additionalClipboardData.Data[0], iInsertIdx, diagram);
                        }
                        else
                            this.OnAddSignalVariableRequested(tvar, iInsertIdx, diagram);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Forwards the tree's selection change as SelectedSignalChanged, carrying the newly
        /// selected signal or null.
        /// </summary>
        private void HandleTTVSelectionChanged(object sender, EventArgs e)
        {
            this.OnSelectedSignalChanged();
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tree is read-only, single-select and accepts drops; DragEnter and DragOver share one
        /// handler. The button is added before the tree, so it lies above it in z-order, which lets
        /// PlaceOptionsButton lay it over the tree's corner.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = 
                    new System.ComponentModel.ComponentResourceManager(typeof(SignalPane));
            this.m_ttv = new PELTELOR.ElreVia.Controls.Controls.TreeTableView();
            this.m_btOptions = new System.Windows.Forms.Button();
            this.m_menuBar = new TD.SandBar.MenuBar();
            this.SuspendLayout();
            // 
            // m_ttv
            // 
            this.m_ttv.AllowColumnReorder = false;
            this.m_ttv.AllowDrop = true;
            this.m_ttv.AutoRestoreSelection = false;
            this.m_ttv.BackColor = System.Drawing.SystemColors.Window;
            this.m_ttv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_ttv, "m_ttv");
            this.m_ttv.DoNotShrinkColumnsAutomatically = true;
            this.m_ttv.ForceFocusOnClick = false;
            this.m_ttv.GridLines = false;
            this.m_ttv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_ttv.HideSelection = false;
            this.m_ttv.ImmediateEdit = false;
            this.m_ttv.Indent = 5;
            this.m_ttv.KeepColumnWidthsAdjusted = true;
            this.m_ttv.Model = null;
            this.m_ttv.MultiSelect = false;
            this.m_ttv.Name = "m_ttv";
            this.m_ttv.NoSearchStrings = false;
            this.m_ttv.OnlyWhenFocused = false;
            this.m_ttv.OpenEditOnDblClk = false;
            this.m_ttv.ReadOnly = true;
            this.m_ttv.Scrollable = true;
            this.m_ttv.ShowLines = false;
            this.m_ttv.ShowPlusMinus = false;
            this.m_ttv.ShowRootLines = false;
            this.m_ttv.ToggleOnDblClk = false;
            this.m_ttv.SelectionChanged += new System.EventHandler(this.HandleTTVSelectionChanged);
            this.m_ttv.NodeDrag += new PELTELOR.ElreVia.Controls.Controls.TreeTableViewDragEventHandler(this.NodeDragTTV);
            this.m_ttv.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDropTTV);
            this.m_ttv.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnterTTV);
            this.m_ttv.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragEnterTTV);
            // 
            // m_btOptions
            // 
            resources.ApplyResources(this.m_btOptions, "m_btOptions");
            this.m_btOptions.Name = "m_btOptions";
            this.m_btOptions.UseVisualStyleBackColor = true;
            this.m_btOptions.Click += new System.EventHandler(this.m_btOptions_Click);
            // 
            // m_menuBar
            // 
            this.m_menuBar.Guid = new System.Guid("34cc6f8f-c31f-4ea1-8b56-e2d137495e87");
            resources.ApplyResources(this.m_menuBar, "m_menuBar");
            this.m_menuBar.Name = "m_menuBar";
            this.m_menuBar.OwnerForm = null;
            // 
            // SignalPane
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.m_menuBar);
            this.Controls.Add(this.m_btOptions);
            this.Controls.Add(this.m_ttv);
            resources.ApplyResources(this, "$this");
            this.Name = "SignalPane";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Holds the signals behind the last Copy together with the guid written into the clipboard
        /// bytes; Paste reads only the first entry of Data.
        /// </summary>
        private class AdditionalClipboardData
        {
            public AdditionalClipboardData()
            {
                this.Data = new List<TraceSignal>();
            }

            public Guid DataGuid { get; set; }
            public List<TraceSignal> Data { get; set; }
        }
	}
}
