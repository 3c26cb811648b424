/*
 * Shows two versions of a CFC implementation object side by side and lets the user move changes
 * from the right version into the left one. Initialize must run first: it reads both objects from
 * the object manager, clones them, and wraps each clone for one CFCViewer pane. UpdateContents
 * then builds a CFCDiff over the two clones and hands it to both panes. After that, navigation and
 * accept calls work on the diff's virtual item indices, and each accepted item is applied to the
 * left side's virtual implementation object. The _convertedIds map ties right-side ids to the ids
 * of their copies in the left object, and it is shared by the add and delete steps. Finish with
 * commit copies the left pane's items back into the stored left object, but only if at least one
 * item was accepted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>
    /// Split-pane diff control. The left pane holds the object that accepted changes are written
    /// into; the right pane holds the version the changes are taken from.
    /// </summary>
    [TypeGuid("{39F913BE-55A2-4F63-A678-37EBFE9439D7}")]
    public class CFCEmbeddedDiffViewer : UserControl, ICFCEmbeddedDiffViewer, IEmbeddedDiffViewer2, IEmbeddedDiffViewer
    {
        /// <summary>
        /// Bit mask tested against the integer value of a DiffState in SetAllAcceptStates. Only
        /// items whose state shares a bit with it get the new accept state.
        /// </summary>
        private const int DiffStateChangesMask = 60;

        /// <summary>
        /// Project handle and guid of the left object. CreateWrapper reads this object, and Finish
        /// writes back into it.
        /// </summary>
        private int _nLeftProjectHandle;
        private Guid _leftObjectGuid;
        /// <summary>
        /// Project handle and guid of the right object. CreateWrapper reads it; nothing in this
        /// class writes it back.
        /// </summary>
        private int _nRightProjectHandle;
        private Guid _rightObjectGuid;
        /// <summary>
        /// The whitespace and comment flags are passed to the CFCDiff constructor in
        /// UpdateContents.
        /// </summary>
        private bool _bIgnoreWhitespace;
        private bool _bIgnoreComments;
        private bool _bIgnoreProperties;
        /// <summary>
        /// Set by UpdateContents from its argument and passed to CFCDiff in the same call.
        /// </summary>
        private bool _bOpposeChanges;
        private string _stLeftLabel;
        private string _stRightLabel;
        /// <summary>
        /// Supplies the CFC implementation object for an IObject; Initialize rejects null.
        /// </summary>
        private ICFCImplementationObjectProvider _implObjProvider = null;

        /// <summary>
        /// Clones made by CreateWrapper. They are the inputs of the diff, so edits shown in the
        /// panes do not reach the stored objects until Finish.
        /// </summary>
        private ICFCImplementationObject _leftImplObj = null;
        private ICFCImplementationObject _rightImplObj = null;
        /// <summary>
        /// Recreated on every UpdateContents call and null before the first one, which is why the
        /// count properties check it.
        /// </summary>
        private CFCDiff _cfcDiff;

        private IContainer components = null;
        private SplitContainer splitContainer1;
        private CFCViewer _leftCFCViewer;
        private CFCViewer _rightCFCViewer;

        /// <summary>
        /// Maps the id of a source item (a right-side item, connection or page element) to the id
        /// of the clone PerformAdd inserted into the left object. PerformDelete and the connection
        /// rebuilding use it to find clones whose ids differ from the diff's items.
        /// </summary>
        private LDictionary<long, long> _convertedIds = new LDictionary<long, long>();

        /// <summary>
        /// The panes are created before InitializeComponent because the designer code adds them to
        /// the split panels. The left pane gets true and the right pane false.
        /// </summary>
        public CFCEmbeddedDiffViewer()
        {
            if (_leftCFCViewer == null) {
                _leftCFCViewer = new CFCViewer(true);
            }
            if (_rightCFCViewer == null) {
                _rightCFCViewer = new CFCViewer(false);
            }
            InitializeComponent();

            // Each pane is given the other as its buddy in both directions.
            _leftCFCViewer.SetBuddyViewer(_rightCFCViewer);
            _rightCFCViewer.SetBuddyViewer(_leftCFCViewer);
        }

        /// <summary>
        /// Raises this control's Enter event whenever either pane is entered.
        /// </summary>
        private void OnCFCViewerEnter(object sender, EventArgs e)
        {
            this.OnEnter(e);
        }

        #region ICFCEmbeddedDiffViewer implementation
        /// <summary>
        /// Stores all settings, points both panes at their objects, and fills each pane with a
        /// wrapper around a fresh clone. The null check on the provider comes before any field is
        /// assigned, so a failing call leaves the previous state untouched.
        /// </summary>
        public void Initialize(int nLeftProjectHandle, Guid leftObjectGuid,
            int nRightProjectHandle, Guid rightObjectGuid,
            bool bIgnoreWhitespace, bool bIgnoreComments, bool bIgnoreProperties,
            string stLeftLabel, string stRightLabel, ICFCImplementationObjectProvider implObjProvider)
        {
            if (implObjProvider == null)
                throw new ArgumentNullException("CFCImplementationObjectProvider");

            _nLeftProjectHandle = nLeftProjectHandle;
            _leftObjectGuid = leftObjectGuid;
            _nRightProjectHandle = nRightProjectHandle;
            _rightObjectGuid = rightObjectGuid;
            _bIgnoreWhitespace = bIgnoreWhitespace;
            _bIgnoreComments = bIgnoreComments;
            _bIgnoreProperties = bIgnoreProperties;
            _stLeftLabel = stLeftLabel;
            _stRightLabel = stRightLabel;
            _implObjProvider = implObjProvider;

            // Handle and guid are set on the panes before Initialize, which receives the wrappers.
            _leftCFCViewer.ProjectHandle = _nLeftProjectHandle;
            _leftCFCViewer.ObjectGuid = _leftObjectGuid;
            _rightCFCViewer.ProjectHandle = _nRightProjectHandle;
            _rightCFCViewer.ObjectGuid = _rightObjectGuid;

            // Populate the initial content 
            _leftCFCViewer.Initialize(CreateWrapper(true, null));
            _rightCFCViewer.Initialize(CreateWrapper(false, null));

            _rightCFCViewer.Enter += new EventHandler(OnCFCViewerEnter);
            _leftCFCViewer.Enter += new EventHandler(OnCFCViewerEnter);
        }

        /// <summary>
        /// Builds the wrapper for one pane. When impl is null, it reads the object for that side,
        /// gets its implementation object through the provider, clones it through ICloneable,
        /// stores the clone in the side's field and wraps it. When impl is non-null, the wrapper
        /// uses it as is and the fields are left alone.
        /// </summary>
        private CFCCompareWrapper CreateWrapper(bool bLeft, ICFCImplementationObject impl)
        {
            CFCCompareWrapper wrapper = new CFCCompareWrapper();
            wrapper.OriginalImplementationObjectProvider = _implObjProvider;

            if (bLeft)
            {
                ICFCImplementationObject clone = null;
                if (impl == null)
                {
                    IObject iObj = SystemInstances.ObjectMgr.GetObjectToRead(_nLeftProjectHandle, _leftObjectGuid).Object;
                    ICFCImplementationObject originalImpl = _implObjProvider.GetCFCImplementationObject(iObj);
                    clone = (originalImpl as ICloneable).Clone() as ICFCImplementationObject;
                    (clone as IEmbeddedObject).OwnerObject = (originalImpl as IEmbeddedObject).OwnerObject;
                    _leftImplObj = clone;
                }
                
                wrapper.ImplementationObject = impl == null ? clone: impl;
            }
            else
            {
                ICFCImplementationObject clone = null;
                if (impl == null)
                {
                    IObject iObj = SystemInstances.ObjectMgr.GetObjectToRead(_nRightProjectHandle, _rightObjectGuid).Object;
                    ICFCImplementationObject originalImpl = _implObjProvider.GetCFCImplementationObject(iObj);
                    clone = (originalImpl as ICloneable).Clone() as ICFCImplementationObject;
                    (clone as IEmbeddedObject).OwnerObject = (originalImpl as IEmbeddedObject).OwnerObject;
                    _rightImplObj = clone;
                }

                wrapper.ImplementationObject = impl == null ? clone : impl;
            }

            return wrapper;
        }

        /// <summary>
        /// Rebuilds the diff from the two clones. The panes receive the new CFCDiff before
        /// Calculate runs, then the virtual left and right implementation objects are requested and
        /// both panes are redrawn.
        /// </summary>
        public void UpdateContents(bool bOpposeChanges)
        {
            _leftCFCViewer.ProjectHandle = _nLeftProjectHandle;
            _leftCFCViewer.ObjectGuid = _leftObjectGuid;
            _rightCFCViewer.ProjectHandle = _nRightProjectHandle;
            _rightCFCViewer.ObjectGuid = _rightObjectGuid;

            // Kept here as well as passed to the CFCDiff created below.
            this._bOpposeChanges = bOpposeChanges;

            // Calculate the diff
            _cfcDiff = new CFCDiff(_leftImplObj, _rightImplObj, _bIgnoreWhitespace, _bIgnoreComments, bOpposeChanges);

            // Fill the CFCViewers and inform them of being a diff-viewer, so all information 
            // about the added, deleted and changed items is available!
            _leftCFCViewer.SetDiff(_cfcDiff);
            _rightCFCViewer.SetDiff(_cfcDiff);

            _cfcDiff.Calculate();

            // The returned objects are not kept here; SetAcceptState requests the left one again
            // when it applies a change.
            _cfcDiff.GetVirtualLeftCFCImplementationObject();
            _cfcDiff.GetVirtualRightCFCImplementationObject();

            Redraw();
        }

        /// <summary>
        /// Writes the result back only when committing and IsDirty finds an accepted item. The
        /// stored left object's items and any routing paths are cleared, then every item of the
        /// left pane's implementation object is moved over.
        /// </summary>
        public void Finish(bool bCommit)
        {
            if (!bCommit)
                return; // user discarded the diff information
            if (!IsDirty())
                return; // the diff hasn't changed, hence, no update is necessary

            IMetaObject metaObj = null;
            try
            {
                // If GetObjectToModify throws, metaObj stays null and the finally block does not
                // call SetObject.
                metaObj = SystemInstances.ObjectMgr.GetObjectToModify(_nLeftProjectHandle, _leftObjectGuid);
                System.Diagnostics.Debug.Assert(metaObj != null);
                
                ICFCImplementationObject implObj = _implObjProvider.GetCFCImplementationObject(metaObj.Object);
                System.Diagnostics.Debug.Assert(implObj != null);

                // Routing control points and paths are cleared only for routing implementation
                // objects; other kinds just lose their items.
                implObj.Items.Clear();
                if (implObj is ICFCRoutingImplementationObject)
                {
                    (implObj as ICFCRoutingImplementationObject).RoutingPaths.ClearControlpoints();
                    (implObj as ICFCRoutingImplementationObject).RoutingPaths.Clear();
                }
                foreach (ICFCItem item in _leftCFCViewer.Adapter.Host.ImplementationObject.Items)
                {
                    // Modification markers are cleared on each item before it moves. For pages,
                    // the name and description objects are cleared too, since they carry their own
                    // markers.
                    ModificationsClearerVisitor.ClearModification(item as ICFCModification);

                    if (item is ICFCPage)
                    {
                        ModificationsClearerVisitor.ClearModification((item as ICFCPage).Name as ICFCModification);
                        ModificationsClearerVisitor.ClearModification((item as ICFCPage).Description as ICFCModification);
                    }

                    // Detaches the item from the pane's list before it is added to the stored
                    // object's list.
                    item.OwningList = null;
                    implObj.Items.Add(item);
                }
            }
            finally
            {
                // SetObject runs whenever the object was opened for modification, even if copying
                // the items threw midway.
                if (metaObj != null)
                    SystemInstances.ObjectMgr.SetObject(metaObj, true, this);
            }
        }

        public Control EmbeddedControl
        {
            get
            {
                return this;
            }
        }

        public Control[] Panes
        {
            get
            {
                // A new array each call, always left pane first.
                return new Control[] { _leftCFCViewer, _rightCFCViewer };
            }
        }

        /// <summary>
        /// Reports whether a non-Same item exists after the selection. With bBlock false the range
        /// is the selected element alone, so both branches start at the selection plus one. For
        /// example, with states [Same, Added, Added, Same, Changed] and selection 1, index 2 is
        /// Added and the result is true. With no pane focused the selection is -1 and the scan
        /// starts at 0.
        /// </summary>
        public bool CanNextDiff
        {
            get
            {
                int startVirtualElement;
                int anchorVirtualElement;
                int endVirtualElement;
                if (GetSelectedDiffRange(false, out startVirtualElement, out anchorVirtualElement, out endVirtualElement))
                {
                    for (int i = endVirtualElement + 1; i < _cfcDiff.GetVirtualItemCount(); i++)
                    {
                        if (_cfcDiff.GetDiffState(i) != DiffState.Same)
                            return true;
                    }
                }
                else
                {
                    for (int i = SelectedVirtualElement + 1; i < _cfcDiff.GetVirtualItemCount(); i++)
                    {
                        if (_cfcDiff.GetDiffState(i) != DiffState.Same)
                            return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Gets both ends of a selected diff block, expanded to the whole block when bBlock is true
        /// </summary>
        /// <returns>Returns false if nothing was found.</returns>
        bool GetSelectedDiffRange(bool bBlock, out int nStartVirtualElement, out int nAnchorVirtualElement, out int nEndVirtualElement)
        {
            // All three outputs start at the selected index, so a negative selection (no focused
            // pane) returns false at once.
            nStartVirtualElement = nAnchorVirtualElement = nEndVirtualElement = SelectedVirtualElement;
            if (nAnchorVirtualElement < 0)
                return false;

            // A missing diff or an index outside the virtual item count is treated as Same, which
            // makes the method return false.
            DiffState stateAnchor = _cfcDiff != null && nAnchorVirtualElement >= 0 && nAnchorVirtualElement < _cfcDiff.GetVirtualItemCount() ?
             _cfcDiff.GetDiffState(nAnchorVirtualElement) : DiffState.Same;

            // With bBlock, start walks back and end walks forward while the states are not Same.
            // For example, with states [Same, Deleted, Added, Changed, Same] and selection 2, the
            // range becomes 1 to 3 and the result is true.
            if (bBlock && stateAnchor != DiffState.Same)
            {
                for (int i = nStartVirtualElement; i >= 0; i--)
                {
                    if (_cfcDiff.GetDiffState(i) == DiffState.Same)
                        break;
                    nStartVirtualElement = i;
                }

                for (int i = nEndVirtualElement; i < _cfcDiff.GetVirtualItemCount(); i++)
                {
                    if (_cfcDiff.GetDiffState(i) == DiffState.Same)
                        break;

                    nEndVirtualElement = i;
                }
            }

            return stateAnchor != DiffState.Same;
        }

        /// <summary>
        /// Reads the selection from whichever pane holds focus, checking the left pane first, and
        /// gives -1 when neither does. The setter writes the same virtual index to both panes, so
        /// they stay aligned on the same diff item.
        /// </summary>
        int SelectedVirtualElement
        {
            get
            {
                if (_leftCFCViewer.ContainsFocus)
                    return _leftCFCViewer.SelectedElement;

                if (_rightCFCViewer.ContainsFocus)
                    return _rightCFCViewer.SelectedElement;

                return -1;
            }
            set
            {
                _leftCFCViewer.SelectedElement = value;
                _rightCFCViewer.SelectedElement = value;
            }
        }


        /// <summary>
        /// Moves the selection to the first non-Same item after the selection and leaves it
        /// unchanged when none exists. The step can land inside the same block: with states [Same,
        /// Added, Added] and selection 1, the selection becomes 2.
        /// </summary>
        public void NextDiff()
        {
            int startVirtualElement;
            int anchorVirtualElement;
            int endVirtualElement;
            if (GetSelectedDiffRange(false, out startVirtualElement, out anchorVirtualElement, out endVirtualElement))
            {
                for (int i = endVirtualElement + 1; i < _cfcDiff.GetVirtualItemCount(); i++)
                {
                    if (_cfcDiff.GetDiffState(i) != DiffState.Same)
                    {
                        SelectedVirtualElement = i;
                        break;
                    }
                }
            }
            else
            {
                for (int i = SelectedVirtualElement + 1; i < _cfcDiff.GetVirtualItemCount(); i++)
                {
                    if (_cfcDiff.GetDiffState(i) != DiffState.Same)
                    {
                        SelectedVirtualElement = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of CanNextDiff: looks for any non-Same item before the selection, scanning from
        /// the selection minus one down to 0.
        /// </summary>
        public bool CanPreviousDiff
        {
            get
            {
                int startVirtualElement;
                int anchorVirtualElement;
                int endVirtualElement;
                if (GetSelectedDiffRange(false, out startVirtualElement, out anchorVirtualElement, out endVirtualElement))
                {
                    for (int i = startVirtualElement - 1; i >= 0; i--)
                    {
                        if (_cfcDiff.GetDiffState(i) != DiffState.Same)
                            return true;
                    }
                }
                else
                {
                    for (int i = SelectedVirtualElement - 1; i >= 0; i--)
                    {
                        if (_cfcDiff.GetDiffState(i) != DiffState.Same)
                            return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Finds the nearest non-Same item before the selection, then walks back to the first item
        /// of that block. For example, with states [Same, Changed, Changed, Same, Added] and
        /// selection 4, index 2 is found, the inner walk stops at Same index 0, and the selection
        /// becomes 1.
        /// </summary>
        public void PreviousDiff()
        {
            int startVirtualElement;
            int anchorVirtualElement;
            int endVirtualElement;
            if (GetSelectedDiffRange(false, out startVirtualElement, out anchorVirtualElement, out endVirtualElement))
            {
                for (int i = startVirtualElement - 1; i >= 0; i--)
                {
                    if (_cfcDiff.GetDiffState(i) != DiffState.Same)
                    {
                        // Reuses i to keep walking back. If the block reaches index 0, the loop
                        // ends at -1 and i + 1 selects index 0.
                        for (; i >= 0; i--)
                        {
                            if (_cfcDiff.GetDiffState(i) == DiffState.Same)
                                break;
                        }

                        SelectedVirtualElement = i + 1;
                        break;
                    }
                }
            }
            else
            {
                for (int i = SelectedVirtualElement - 1; i >= 0; i--)
                {
                    if (_cfcDiff.GetDiffState(i) != DiffState.Same)
                    {
                        for (; i >= 0; i--)
                        {
                            if (_cfcDiff.GetDiffState(i) == DiffState.Same)
                                break;
                        }

                        SelectedVirtualElement = i + 1;
                        break;
                    }
                }
            }
        }

        public bool CanAcceptBlock
        {
            get
            {
                return false;
            }
        }

        public void AcceptBlock()
        {
        }

        /// <summary>
        /// True only when a pane is focused on an item whose diff state is not Same.
        /// </summary>
        public bool CanAcceptSingle
        {
            get
            {
                return SelectedDiffState != DiffState.Same;
            }
        }

        /// <summary>
        /// Toggles the accept state of the selected item. Since bBlock is false, the range is just
        /// the anchor.
        /// </summary>
        public void AcceptSingle()
        {
            int startVirtualElement;
            int anchorVirtualElement;
            int endVirtualElement;
            if (!GetSelectedDiffRange(false, out startVirtualElement, out anchorVirtualElement, out endVirtualElement))
                return;

            // If the anchor's state is None, the value 1 is applied as the AcceptState; otherwise
            // the value 0 is applied.
            int val = _cfcDiff.GetAcceptState(anchorVirtualElement) == AcceptState.None ? 1 : 0;
            AcceptState state = (AcceptState)(byte)val;

            for (int i = startVirtualElement; i <= endVirtualElement; i++)
                SetAcceptState(i, state);
        }

        /// <summary>
        /// Applies one item's change to the diff's virtual left implementation object through the
        /// item-level overload, then records the accept state. It then gives the changed object to
        /// the left pane, removes the pane's shadow copy of the item, and registers the object with
        /// the diff again. Finally it reloads the list view, redraws both panes and clears both
        /// selections.
        /// </summary>
        private void SetAcceptState(int nVirtualElement, AcceptState acceptState)
        {
            ICFCImplementationObject impl = _cfcDiff.GetVirtualLeftCFCImplementationObject();
            SetAcceptState(impl, nVirtualElement);
            if (impl != null)
            {
                _cfcDiff.SetAcceptState(nVirtualElement, acceptState, impl);
                ICFCItem lvItem = _cfcDiff.GetVirtualLeftItem(nVirtualElement);
              
                _leftCFCViewer.SetImplementationObject(impl);
                _leftCFCViewer.RemoveShadowItem(lvItem);

                _cfcDiff.ReplaceImplementationObject(impl, true);
                (_leftCFCViewer.Editor as CFCEditor).ReloadListView();

                Redraw();
                _leftCFCViewer.SelectedElement = -1;
                _rightCFCViewer.SelectedElement = -1;
            }
        }

        /// <summary>
        /// Applies the right side's version of one diff item to impl. Added clones the right item
        /// in and registers its id with the diff. Deleted removes the left item and its id. Changed
        /// replaces the left item with a clone of the right one. Any other state changes nothing
        /// and returns null.
        /// </summary>
        private ICFCItem SetAcceptState(ICFCImplementationObject impl, int nVirtualElement)
        {
            IDiffItem diff = _cfcDiff.GetDiffItem(nVirtualElement);
            ICFCItem item = null;
            switch (diff.DiffState) {
                case DiffState.Added:
                    {
                        item = PerformAdd(diff, impl, Rectangle.Empty, -1);
                        _cfcDiff.AddLeftDiffId(item.Id);
                        break;
                    }
                case DiffState.Deleted:
                    {
                        Rectangle rectangle;
                        int indexImplementationObject;
                        int indexDiff;
                        PerformDelete(diff.LeftItem as ICFCItem, impl, out rectangle, out indexImplementationObject, out indexDiff);
                        _cfcDiff.RemoveLeftDiffId((diff.LeftItem as ICFCItem).Id);

                        break;
                    }
                case DiffState.Changed:
                    {
                        /* the bounds and the index in the definition table of an old 
                        element or connection need to be remembered to insert the 
                        new element/connection at this location */
                        Rectangle rcOldItem = Rectangle.Empty;
                        // nOldItem receives the position in impl.Items and oldIndex the left diff
                        // index, matching the out order of PerformDelete.
                        int nOldItem = -1;
                        int oldIndex = -1;

                        if (diff.LeftItem is ICFCElement)
                            PerformDelete(diff.LeftItem as ICFCItem, impl, out rcOldItem, out nOldItem, out oldIndex);
                        else if (diff.LeftItem is ICFCText) // a textual element has been changed, so the text is updated
                            PerformTextUpdate(diff.LeftItem as ICFCText, diff.RightItem as ICFCText, impl);

                        // Runs for every Changed item. When the left item is not an element,
                        // rcOldItem stays empty and nOldItem stays -1, so the clone is appended
                        // rather than inserted.
                        item = PerformAdd(diff, impl, rcOldItem, nOldItem);
                        _cfcDiff.ReplaceLeftDiffId((diff.LeftItem as ICFCItem).Id, item.Id, oldIndex);
                        break;
                    }
                default:
                    break;
            }
            return item;
        }

        /// <summary>
        /// Removes leftItem from impl along with the connections that would be left dangling. For
        /// an element, each connection found for it in _leftImplObj is looked up in impl by its own
        /// id or its converted id, then removed from the routing table and the item list. For a
        /// page, every connection touching an element owned by the page is removed once. Bounds are
        /// reported only for elements; pages give Rectangle.Empty.
        /// </summary>
        private void PerformDelete(ICFCItem leftItem, ICFCImplementationObject impl, out Rectangle bounds, out int indexImplementationObject, out int indexDiff)
        {
            bounds = Rectangle.Empty;
            indexDiff = -1;
            indexImplementationObject = -1;
            Rectangle rectElement = Rectangle.Empty;
            if (leftItem is ICFCElement)
            {
                IList<ICFCConnection> arrConnections = Common.GetAssociatedConnections(_leftImplObj, leftItem as ICFCElement);
                foreach (ICFCConnection con in arrConnections)
                {
                    long convertedConnectionId;
                    ICFCItem item = impl.Items.Cast<ICFCItem>().FirstOrDefault(p => p.Id == con.Id);
                    if (item == null && _convertedIds.TryGetValue(con.Id, out convertedConnectionId)) 
                        item = impl.Items.Cast<ICFCItem>().FirstOrDefault(p => p.Id == convertedConnectionId);

                    Debug.Assert(item != null);
                    if (item != null)
                    {
                        // The cast assumes impl is a routing implementation object whenever an
                        // element with connections is deleted.
                        Common.RemoveConnectionOutOfRoutingTable((impl as ICFCRoutingImplementationObject).RoutingPaths, item as ICFCConnection, true);
                        impl.Items.Remove(item);
                    }
                }
                rectElement = leftItem.Bounds;
            }
            if (leftItem is ICFCPage)
            {
                var connectionsInExternPages = new LList<ICFCConnection>();
                // Elements are matched to the page by OwningPageId, and connections are gathered
                // from impl itself. The Contains check keeps a connection between two elements of
                // the page from being collected twice.
                foreach (ICFCElement pageElem in impl.Items.Cast<ICFCItem>().Where(p => p is ICFCElement2 && (p as ICFCElement2).OwningPageId == (leftItem as ICFCPage).Id).Select(p => p as ICFCElement))
                {
                    var connections = Common.GetAssociatedConnections(impl, pageElem);
                    foreach (var foundCon in connections)
                    {
                        if (!connectionsInExternPages.Contains(foundCon))
                            connectionsInExternPages.Add(foundCon);
                    }
                }
                connectionsInExternPages.ForEach(p => impl.Items.Remove(p));

                (_leftCFCViewer.Editor as CFCEditor).SelectedPageIds = new long[0];
            }

            // The reported index is the item's position before removal; PerformAdd later inserts
            // the replacement at that position.
            indexImplementationObject = impl.Items.IndexOf(leftItem);
            long convertedId;
            // If leftItem is not in impl by reference, a clone made by an earlier PerformAdd may
            // stand for it. For example, if leftItem.Id is 42 and _convertedIds maps 42 to 97,
            // item 97 is removed and its position and left diff index are reported.
            if (indexImplementationObject == -1 && _convertedIds.TryGetValue(leftItem.Id, out convertedId))
            {
                indexImplementationObject = impl.Items.IndexOf(convertedId);
                impl.Items.Remove(convertedId);
                indexDiff = _cfcDiff.GetLeftDiffIndex(convertedId);
            }
            else
            {
                impl.Items.Remove(leftItem);
                indexDiff = _cfcDiff.GetLeftDiffIndex(leftItem.Id);
            }
            bounds = rectElement;
        }

        /// <summary>
        /// Copies a changed page name or description from the right text into the matching page of
        /// impl. The walk up OwningList.Owner finds the topmost item that owns the text. The text
        /// is matched to the page's Name or Description by reference, then its modification markers
        /// are cleared and it is marked accepted. The list view is refreshed only for a name
        /// change.
        /// </summary>
        private void PerformTextUpdate(ICFCText leftText, ICFCText rightText, ICFCImplementationObject impl)
        {
            ICFCItem item = leftText;
            while (item != null  && item.OwningList != null && item.OwningList.Owner is ICFCItem)
                item = item.OwningList.Owner as ICFCItem;

            if (item != null && item is ICFCPage)
            {
                // The page is looked up by id in impl, because the owner found by the walk belongs
                // to the diff's left item tree, not necessarily to impl.
                ICFCPage page = impl.Find(item.Id) as ICFCPage;
                if (impl != null && (item as ICFCPage).Name == leftText)
                {
                    page.Name.Text = rightText.Text;
                    ModificationsClearerVisitor.ClearModification(page.Name as ICFCModification);
                    (page.Name as ICFCModification).Accepted = true;
                    (_leftCFCViewer.Editor as CFCEditor).RefreshListView();
                }
                else if (impl != null && (item as ICFCPage).Description == leftText)
                {
                    page.Description.Text = rightText.Text;
                    ModificationsClearerVisitor.ClearModification(page.Description as ICFCModification);
                    (page.Description as ICFCModification).Accepted = true;
                }
            }
        }

        /// <summary>
        /// Clones the right side's virtual item for this diff and gives the clone new ids inside
        /// impl. The clone takes oldBounds when one is given, is marked accepted, and is inserted
        /// at oldIndex or appended. For an element, connections on the right side are rebuilt only
        /// where the partner element already has a counterpart in impl. For a page, the page's
        /// elements and the connections between them are cloned as well.
        /// </summary>
        private ICFCItem PerformAdd(IDiffItem diff, ICFCImplementationObject impl, Rectangle oldBounds, int oldIndex)
        {
            ICFCItem item = _cfcDiff.GetVirtualRightItem(_cfcDiff.GetRightDiffIndex((diff.RightItem as ICFCItem).Id));
            ICFCItem clone = (item as ICloneable).Clone() as ICFCItem;
            AssignIdsVisitor idsVisitor = new AssignIdsVisitor(impl, true);
            clone.Accept(idsVisitor);

            // When replacing a changed element, the clone keeps the old element's position and
            // size instead of the right side's.
            if (oldBounds != Rectangle.Empty && clone.Bounds != oldBounds)
                clone.Bounds = oldBounds;

            (clone as ICFCModification).Accepted = true;

            if (oldIndex >= 0)
                impl.Items.Insert(oldIndex, clone);
            else
                impl.Items.Add(clone);

            // Records right id to clone id, so later deletes and later connection rebuilding can
            // find this clone.
            _convertedIds[item.Id] = clone.Id;

            // A clone that replaces a left element stays on the left element's page.
            if (clone is ICFCElement && diff.LeftItem != null && diff.LeftItem is ICFCElement2)
                (clone as ICFCElement2).OwningPage = (diff.LeftItem as ICFCElement2).OwningPage;

            if (diff.RightItem is ICFCElement)
            {
                // For each output pin, every right-side connection to it is followed to the
                // destination pin's topmost owning element, and the input index of that pin is
                // kept.
                for (int i = 0; i < (item as ICFCElement).Outputs.Count; i++)
                {
                    ICFCPin pin = (clone as ICFCElement).Outputs[i] as ICFCPin;
                    IList<ICFCConnection> arrConnections = Common.GetAssociatedConnections(_rightCFCViewer.Adapter.Host.ImplementationObject, (item as ICFCElement).Outputs[i] as ICFCPin);
                    foreach (ICFCConnection con in arrConnections)
                    {
                        ICFCItem ele = _rightCFCViewer.Adapter.Host.ImplementationObject.Find(con.DestinationPinId);
                        for (; ele != null && ele.OwningList != null && ele.OwningList.Owner is ICFCItem; ele = ele.OwningList.Owner as ICFCItem)
                            ;
                        int index = (ele as ICFCElement).Inputs.IndexOf(con.DestinationPin);
                        if (ele != null && _cfcDiff.GetDiffItem(ele) != null)
                        {
                            // The partner's counterpart in impl is its diff left item, redirected
                            // through _convertedIds if that item was itself replaced. For an Added
                            // partner with no left item, it is the clone made from the partner's
                            // right id. If neither exists, no connection is created; when that
                            // partner is accepted later, its own input loop finds this clone
                            // through _convertedIds and connects it.
                            ICFCItem virtualLeftItem = _cfcDiff.GetDiffItem(ele).LeftItem as ICFCItem;
                            long itemId;
                            if (virtualLeftItem != null && _convertedIds.TryGetValue(virtualLeftItem.Id, out itemId))
                                virtualLeftItem = impl.Find(itemId);
                            if (_cfcDiff.GetDiffItem(ele).DiffState == DiffState.Added && virtualLeftItem == null && _convertedIds.TryGetValue(ele.Id, out itemId))
                                virtualLeftItem = impl.Find(itemId);

                            if (virtualLeftItem != null)
                            {
                                ICFCConnection conClone = ComponentManager.Singleton.CreateInstance(Common.GUID_CFCCONNECTION) as ICFCConnection;
                                conClone.SourcePin = pin;
                                // The new connection links the clone's output pin to the
                                // counterpart's input at the same index as on the right side.
                                conClone.DestinationPin = (virtualLeftItem as ICFCElement).Inputs[index] as ICFCPin;
                                conClone.Accept(idsVisitor);
                                impl.Items.Add(conClone);
                                _convertedIds[con.Id] = conClone.Id;
                            }
                        }
                    }
                }
                // Mirror of the output loop: each input's incoming connections are traced to their
                // source element, and the counterpart's output at the same index becomes the
                // source.
                for (int i = 0; i < (item as ICFCElement).Inputs.Count; i++)
                {
                    ICFCPin pin = (clone as ICFCElement).Inputs[i] as ICFCPin;
                    IList<ICFCConnection> arrConnections = Common.GetAssociatedConnections(_rightCFCViewer.Adapter.Host.ImplementationObject, (item as ICFCElement).Inputs[i] as ICFCPin);
                    foreach (ICFCConnection con in arrConnections)
                    {
                        ICFCItem ele = _rightCFCViewer.Adapter.Host.ImplementationObject.Find(con.SourcePinId);
                        for (; ele != null && ele.OwningList != null && ele.OwningList.Owner is ICFCItem; ele = ele.OwningList.Owner as ICFCItem)
                            ;
                        int index = (ele as ICFCElement).Outputs.IndexOf(con.SourcePin);
                        if (ele != null && _cfcDiff.GetDiffItem(ele) != null)
                        {
                            ICFCItem virtualLeftItem = _cfcDiff.GetDiffItem(ele).LeftItem as ICFCItem;
                            long itemId;
                            if (virtualLeftItem != null && _convertedIds.TryGetValue(virtualLeftItem.Id, out itemId))
                                virtualLeftItem = impl.Find(itemId);
                            if (_cfcDiff.GetDiffItem(ele).DiffState == DiffState.Added && virtualLeftItem == null && _convertedIds.TryGetValue(ele.Id, out itemId))
                                virtualLeftItem = impl.Find(itemId);

                            if (virtualLeftItem != null)
                            {
                                ICFCConnection conClone = ComponentManager.Singleton.CreateInstance(Common.GUID_CFCCONNECTION) as ICFCConnection;
                                conClone.Accept(idsVisitor);
                                conClone.DestinationPin = pin;
                                conClone.SourcePin = (virtualLeftItem as ICFCElement).Outputs[index] as ICFCPin;
                                impl.Items.Add(conClone);
                                _convertedIds[con.Id] = conClone.Id;
                            }
                        }
                    }
                }
            }
            else if (clone is ICFCPage)
            {
                // Every element on the right page is cloned with new ids in impl, attached to the
                // new page clone, and recorded in _convertedIds. pageElementClones keeps the same
                // order as pageElements, so index i pairs an original with its clone.
                var pageElements = Common.GetPageElements(_rightCFCViewer.Adapter.Host.ImplementationObject, item as ICFCPage);
                var pageElementClones = new LList<ICFCElement>();
                foreach (ICFCElement pageElem in pageElements)
                {
                    ICFCItem pageElemClone = (pageElem as ICloneable).Clone() as ICFCItem;
                    AssignIdsVisitor idsVisitorPage = new AssignIdsVisitor(impl, true);
                    pageElemClone.Accept(idsVisitorPage);

                    (pageElemClone as ICFCModification).Accepted = true;

                    if (pageElemClone is ICFCElement2)
                        (pageElemClone as ICFCElement2).OwningPage = (clone as ICFCPage);

                    impl.Items.Add(pageElemClone);
                    pageElementClones.Add(pageElemClone as ICFCElement);
                    _convertedIds[pageElem.Id] = pageElemClone.Id;
                }

                for (int i = 0; i < pageElementClones.Count; i++)
                {
                    var pageElem = pageElements.ToArray()[i];
                    var pageElemClone = pageElementClones[i];

                   
                    // Only connections whose source is another element of the same page are
                    // recreated. For example, with pageElements [A, B], a connection from A output
                    // 0 to B input 1 becomes one from A' output 0 to B' input 1. A source outside
                    // the page gives an index of -1 and is skipped.
                    for (int j = 0; j < pageElem.Inputs.Count; j++)
                    {
                        ICFCPin pin = pageElemClone.Inputs[j] as ICFCPin;
                        IList<ICFCConnection> arrConnections = Common.GetAssociatedConnections(_rightCFCViewer.Adapter.Host.ImplementationObject, pageElem.Inputs[j] as ICFCPin);
                        foreach (ICFCConnection con in arrConnections)
                        {
                            ICFCItem ele = _rightCFCViewer.Adapter.Host.ImplementationObject.Find(con.SourcePinId);
                            for (; ele != null && ele.OwningList != null && ele.OwningList.Owner is ICFCItem; ele = ele.OwningList.Owner as ICFCItem)
                                ;
                            int index = (ele as ICFCElement).Outputs.IndexOf(con.SourcePin);
                            int pageElemIndex = pageElements.ToList().IndexOf(ele as ICFCElement);
                            if (ele != null && pageElemIndex >= 0)
                            {
                                ICFCConnection conClone = ComponentManager.Singleton.CreateInstance(Common.GUID_CFCCONNECTION) as ICFCConnection;
                                conClone.Accept(idsVisitor);
                                conClone.DestinationPin = pin;
                                conClone.SourcePin = pageElementClones[pageElemIndex].Outputs[index] as ICFCPin;
                                impl.Items.Add(conClone);
                                _convertedIds[con.Id] = conClone.Id;
                            }
                        }
                    }
                }
            }
            return clone;
        }

        public bool CanAcceptProperties
        {
            get
            {
                return false;
            }
        }

        public void AcceptProperties()
        {
        }

        /// <summary>
        /// Opposing changes is always reported as supported; the flag reaches CFCDiff through
        /// UpdateContents.
        /// </summary>
        public bool CanOpposeChanges
        {
            get
            {
                return true;
            }
        }

        public string LeftLabel
        {
            get
            {
                return _stLeftLabel;
            }
        }

        public string RightLabel
        {
            get
            {
                return _stRightLabel;
            }
        }

        /// <summary>
        /// Whitespace and comment filtering are reported as handled because both flags are passed
        /// to CFCDiff; property filtering is reported as not handled.
        /// </summary>
        public bool CanHandleIgnoreWhitespace
        {
            get
            {
                return true;
            }
        }

        public bool CanHandleIgnoreComments
        {
            get
            {
                return true;
            }
        }

        public bool CanHandleIgnoreProperties
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The three counts are 0 until UpdateContents has created a diff, then come straight from
        /// it.
        /// </summary>
        public int AdditionsCount
        {
            get
            {
                if (_cfcDiff == null)
                    return 0;

                return _cfcDiff.AdditionsCount;
            }
        }

        public int DeletionsCount
        {
            get
            {
                if (_cfcDiff == null)
                    return 0;

                return _cfcDiff.DeletionsCount;
            }
        }

        public int ChangesCount
        {
            get
            {
                if (_cfcDiff == null)
                    return 0;

                return _cfcDiff.ChangesCount;
            }
        }

        /// <summary>
        /// True when any virtual item has AcceptState.Accepted. Finish uses it to skip writing
        /// back, and Redraw passes it to both panes.
        /// </summary>
        public bool IsDirty()
        {
            if (_cfcDiff != null)
            {
                for (int i = 0; i < _cfcDiff.GetVirtualItemCount(); i++)
                {
                    if (_cfcDiff.GetAcceptState(i) == AcceptState.Accepted)
                        return true;
                }
            }

            return false;
        }
        #endregion

        private void OnLoad(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Scroll and page-selection sync are attached when the window handle is created and
        /// detached when it is destroyed, so a recreated handle does not leave duplicate handlers.
        /// Detaching with new delegate instances works because delegates compare equal by target
        /// and method.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            _leftCFCViewer.VertScroll += new ScrollEventHandler(OnScroll);
            _rightCFCViewer.VertScroll += new ScrollEventHandler(OnScroll);
            _leftCFCViewer.SelectedPageIdChanged += new SelectedPageIdChangedEventHandler(OnSelectedPageIdChanged);
            _rightCFCViewer.SelectedPageIdChanged += new SelectedPageIdChangedEventHandler(OnSelectedPageIdChanged);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            _leftCFCViewer.VertScroll -= new ScrollEventHandler(OnScroll);
            _rightCFCViewer.VertScroll -= new ScrollEventHandler(OnScroll);
            _leftCFCViewer.SelectedPageIdChanged -= new SelectedPageIdChangedEventHandler(OnSelectedPageIdChanged);
            _rightCFCViewer.SelectedPageIdChanged -= new SelectedPageIdChangedEventHandler(OnSelectedPageIdChanged);
        }

        /// <summary>
        /// Copies the page selection of the sender to the other pane. The SequenceEqual check ends
        /// the echo: setting the right pane's indices raises its own event, which then finds the
        /// left pane already equal and does nothing.
        /// </summary>
        private void OnSelectedPageIdChanged(object sender, SelectedPageChangedEventArgs e)
        {
            if (sender == _leftCFCViewer && _rightCFCViewer.Editor is CFCEditor && !((_rightCFCViewer.Editor as CFCEditor).SelectedPageIndices).SequenceEqual(e.SelectedPageIndices))
            {
                (_rightCFCViewer.Editor as CFCEditor).SelectedPageIndices = e.SelectedPageIndices;
            }
            else if (sender == _rightCFCViewer && _leftCFCViewer.Editor is CFCEditor && !((_leftCFCViewer.Editor as CFCEditor).SelectedPageIndices).SequenceEqual(e.SelectedPageIndices))
            {
                (_leftCFCViewer.Editor as CFCEditor).SelectedPageIndices = e.SelectedPageIndices;
            }
        }

        /// <summary>
        /// Copies the changed coordinate from the scrolled pane to the other and keeps the other
        /// pane's coordinate on the remaining axis. For example, a vertical scroll of the left pane
        /// to 120 moves the right pane to (its X, 120).
        /// </summary>
        private void OnScroll(object sender, ScrollEventArgs e)
        {
            Point pLeft = _leftCFCViewer.ScrollPosition;
            Point pRight = _rightCFCViewer.ScrollPosition;
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                if (sender == _leftCFCViewer)
                {
                    _rightCFCViewer.ScrollPosition = new Point(pRight.X, e.NewValue);
                }
                else if (sender == _rightCFCViewer)
                {
                    _leftCFCViewer.ScrollPosition = new Point(pLeft.X, e.NewValue);
                }
            }
            else if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                if (sender == _leftCFCViewer)
                {
                    _rightCFCViewer.ScrollPosition = new Point(e.NewValue, pRight.Y);
                }
                else if (sender == _rightCFCViewer)
                {
                    _leftCFCViewer.ScrollPosition = new Point(e.NewValue, pLeft.Y);
                }
            }
        }

        /// <summary>
        /// Returns the diff state of the current DiffItem
        /// </summary>
        DiffState SelectedDiffState
        {
            get
            {
                // With no diff, no focused pane, or an index outside the virtual item count, the
                // result is Same.
                int nVirtualElementIndex = SelectedVirtualElement;
                if (_cfcDiff != null && nVirtualElementIndex >= 0 && nVirtualElementIndex < _cfcDiff.GetVirtualItemCount())
                    return _cfcDiff.GetDiffState(nVirtualElementIndex);

                return DiffState.Same;
            }
        }

        void Redraw()
        {
            // Each pane is refreshed with the current dirty flag before the shadow elements are
            // drawn over it.
            _leftCFCViewer.UpdateContent(IsDirty());
            _rightCFCViewer.UpdateContent(IsDirty());
            _leftCFCViewer.DrawShadowElements();
            _rightCFCViewer.DrawShadowElements();
        }

        /// <summary>
		/// Sets the accept state of all diff items to the given accept state
		/// </summary>
		/// <param name="acceptState"></param>
		public void SetAllAcceptStates(AcceptState acceptState)
        {
            // The item count is read once, before any item's accept state is changed.
            int nSize = _cfcDiff.GetVirtualItemCount();
            for (int i = 0; i < nSize; ++i)
            {
                // consider only items with changes!
                if (((int)_cfcDiff.GetDiffState(i) & DiffStateChangesMask) != 0)
                    SetAcceptState(i, acceptState);
            }
        }

        #region IEmbeddedDiffViewer2 implementation
        /// <summary>
        /// Returns the currently active display mode
        /// </summary>
        public DiffDisplayMode CurrentDisplayMode
        {
            get {
                // Collapsed second panel means OnlySource, otherwise OnlyWorkingCopy; this getter
                // never returns Both.
                return splitContainer1.Panel2Collapsed ? DiffDisplayMode.OnlySource : DiffDisplayMode.OnlyWorkingCopy;
            }
        }

        /// <summary>
        /// Sets the accept state of all selected diff items to the given accept state
        /// </summary>
        public void SetSingleAcceptState(AcceptState state)
        {
            // Only None and Accepted are allowed. With bBlock false the range is the single
            // selected element.
            if (state !=AcceptState.None && state != AcceptState.Accepted)
                throw new ArgumentException("value");

            int startVirtualElement;
            int anchorVirtualElement;
            int endVirtualElement;
            if (!GetSelectedDiffRange(false, out startVirtualElement, out anchorVirtualElement, out endVirtualElement))
                return;

            for (int i = startVirtualElement; i <= endVirtualElement; i++)
                SetAcceptState(i, state);
        }

        public void SetBlockAcceptState(AcceptState state)
        {
        }

        /// <summary>
        /// Returns the display modes which are currently supported by the diff viewer
        /// </summary>
        public DiffDisplayMode SupportedDisplayModes
        {
            // Both is always reported as supported.
            get { return DiffDisplayMode.Both; }
        }

        /// <summary>
        /// Sets the display mode to display both project versions, the source project, or the working copy of the project
        /// </summary>
        public void SetDisplayMode(DiffDisplayMode mode)
        {
            // The right panel is collapsed when the mode has the OnlySource flag and shown
            // otherwise.
            splitContainer1.Panel2Collapsed = mode.HasFlag(DiffDisplayMode.OnlySource);
        }

        /// <summary>
        /// Gets the current selected diff item's accept state or null
        /// </summary>
        public AcceptState? CurrentAcceptState
        {
            get
            {
                int startVirtualElement;
                int anchorVirtualElement;
                int endVirtualElement;
                // Uses the block range, but reads the accept state of the anchor only. Returns
                // null when the selection is not on a diff item.
                return GetSelectedDiffRange(true, out startVirtualElement, out anchorVirtualElement, out endVirtualElement) ? _cfcDiff.GetAcceptState(anchorVirtualElement) : (AcceptState?)null;
            }
            set
            {
                // Null and any state other than None or Accepted throw. The given state is then
                // applied to every item of the selected block; with states [Same, Added, Changed,
                // Same] and selection 2, items 1 and 2 are set.
                if (value == null || (value != AcceptState.None && value != AcceptState.Accepted))
                    throw new ArgumentException("value");

                int startVirtualElement;
                int anchorVirtualElement;
                int endVirtualElement;
                if (!GetSelectedDiffRange(true, out startVirtualElement, out anchorVirtualElement, out endVirtualElement))
                    return;

                for (int i = startVirtualElement; i <= endVirtualElement; i++)
                    SetAcceptState(i, value.Value);
            }
        }

        /// <summary>
        /// Gets the current selected diff item's diff state
        /// </summary>
        public DiffState? CurrentDiffState
        {
            get
            {
                return SelectedDiffState;
            }
        }

        /// <summary>
        /// Checks if everything is accepted in the diff viewer
        /// </summary>
        public bool IsEverythingAccepted()
        {
            // True when there is no diff. Otherwise it is false as soon as any non-Same item still
            // has AcceptState.None.
            if (_cfcDiff != null)
            {
                for (int i = 0; i < _cfcDiff.GetVirtualItemCount(); i++)
                {
                    if (_cfcDiff.GetDiffState(i) != DiffState.Same && _cfcDiff.GetAcceptState(i) == AcceptState.None)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the number of accepted diff items with the given <paramref name="state"/>
        /// </summary>
        public int? GetAcceptionCount(DiffState state)
        {
            // The diff state is tested bitwise, so the argument may combine several states. An
            // item counts when its accept state is anything but None; the result is never null.
            int result = 0;

            if (_cfcDiff != null)
            {
                for (int i = 0; i < _cfcDiff.GetVirtualItemCount(); i++)
                {
                    if ((_cfcDiff.GetDiffState(i) & state) != 0 && _cfcDiff.GetAcceptState(i) != AcceptState.None)
                        result++;
                }
            }
            return result;
        }
   
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, and only if one was
            // created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the left pane goes into the first split panel and the right pane into
        /// the second, with sizes and positions taken from resources. Both panes must already
        /// exist, which the constructor ensures.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CFCEmbeddedDiffViewer));
            this.splitContainer1 = new SplitContainer();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this._leftCFCViewer);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this._rightCFCViewer);
            // 
            // _leftCFCViewer
            // 
            resources.ApplyResources(this._leftCFCViewer, "_leftCFCViewer");
            this._leftCFCViewer.Name = "_leftCFCViewer";
            this._leftCFCViewer.ObjectGuid = new Guid("00000000-0000-0000-0000-000000000000");
            this._leftCFCViewer.ProjectHandle = 0;
            this._leftCFCViewer.ScrollPosition = new Point(0, 0);
            // 
            // _rightCFCViewer
            // 
            resources.ApplyResources(this._rightCFCViewer, "_rightCFCViewer");
            this._rightCFCViewer.Name = "_rightCFCViewer";
            this._rightCFCViewer.ObjectGuid = new Guid("00000000-0000-0000-0000-000000000000");
            this._rightCFCViewer.ProjectHandle = 0;
            this._rightCFCViewer.ScrollPosition = new Point(0, 0);
            // 
            // CFCEmbeddedDiffViewer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "CFCEmbeddedDiffViewer";
            this.Load += new EventHandler(this.OnLoad);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
