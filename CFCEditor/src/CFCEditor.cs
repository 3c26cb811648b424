/*
 * Hosts a graphical function chart editor beside an optional page list, and routes most work
 * through a UIAdaptionLayer (_uial) that owns the GfxEdAdapter and the command executors.
 * Initialize must run before anything else, because the parent editor, the implementation object
 * provider and the adapter all come from it. GetImplementationObject fetches the chart object from
 * the parent editor, keeps it cached with its item events subscribed, and clears the shared undo
 * history whenever the cached object has to be replaced. Edit commands check Can and then run
 * through PerformActions, which wraps the executor's actions in one compound undo step and then
 * reselects and repaints the affected items. Creating the window handle subscribes to global
 * option, bookmark, breakpoint, frame and zoom events, and destroying the handle undoes each of
 * those subscriptions. The online state decides whether the editor may modify the object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Printing;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.OnlineUI;
using PELTELOR.ElreVia.Bookmarks;
using PELTELOR.ElreVia.Breakpoints;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.ToolBox;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.InputAssistant;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>
    /// Editor view for one chart object; equality and hashing are based on the parent editor's
    /// project handle and object GUID plus the online state, so one object can have separate
    /// offline and online views.
    /// </summary>
    [TypeGuid("{44136842-C994-41fb-84C3-9324748D94B3}")]
    public class CFCEditor : UserControl, ICFCEditor, IHasToolBoxItems, IHasOnlineMode3, IHasBookmarks, IInputAssistantTarget, IPrintableEx, INotifyOnVisibilityChanged, IHost, ISupportsMultiSelection, IHasAssociatedOnlineHelpTopic, IEditorBasedFindReplace
    {
        #region events
        /// <summary>
        /// Raised only by the SelectedPageIds setter, and only when the new id array differs in
        /// content from the last one seen; the arguments carry the page indices, not the ids.
        /// </summary>
        public event SelectedPageIdChangedEventHandler SelectedPageIdChanged;
        /// <summary>
        /// Raised through OnSelectionChanged or RaiseSelectionChanged; this class never raises it
        /// by itself.
        /// </summary>
        public event EventHandler<CFCSelectionChangedEventArgs> SelectionChanged;
        /// <summary>
        /// Forwarded from the implementation object's ItemAdded, after _uial has already updated
        /// the view, so listeners see the new item on screen.
        /// </summary>
        public event EventHandler<CFCItemEventArgs> ItemAdded;
        /// <summary>
        /// Forwarded from the implementation object's ItemRemoved, after _uial has already removed
        /// the item from the view.
        /// </summary>
        public event EventHandler<CFCItemEventArgs> ItemRemoved;
        #endregion

        #region fields
        /// <summary>
        /// Central adaptation layer that almost every command delegates to; it is initialised with
        /// the adapter in Initialize and disposed in OnHandleDestroyed, after which the editor
        /// cannot be used.
        /// </summary>
        UIAdaptionLayer _uial = new UIAdaptionLayer();
        /// <summary>
        /// One undo stack per editor, created through the component manager;
        /// GetImplementationObject clears it whenever a reload is needed, so undo never crosses a
        /// change of implementation object.
        /// </summary>
        IUndoManager _undoMgr = (IUndoManager)ComponentManager.Singleton.CreateInstance(new Guid("{80B00ACE-B8B1-454a-83F8-F96F29308EC6}"));
        /// <summary>
        /// Source of every meta object; it stays null until Initialize, and Equals, GetHashCode,
        /// ObjectGuid and ProjectHandle all dereference it.
        /// </summary>
        IEditor _parentEditor;
        ICFCImplementationObjectProvider _implementationObjectProvider;
        /// <summary>
        /// Cached chart object whose ItemAdded/ItemChanged/ItemRemoved events this editor is
        /// subscribed to; it must only be replaced through SetImplementationObject or cleared
        /// through DropImplementationObject, so the subscriptions stay balanced.
        /// </summary>
        ICFCImplementationObject _currentImplementationObject;
        string _stLastAutoName = string.Empty;
        IToolBoxView _toolBoxView;
        /// <summary>
        /// An empty OnlineApplication GUID means offline; the Offline property and the
        /// current-statement highlighting both read this value.
        /// </summary>
        OnlineState _onlineState;
        /// <summary>
        /// Set once in OnHandleDestroyed and never reset; from then on Reload returns without doing
        /// anything.
        /// </summary>
        bool _handleDestroyed;

        /// <summary>
        /// Built in Initialize from the static built-in items plus every plug-in custom item;
        /// ToolBoxItems returns a copy of it.
        /// </summary>
        LList<IToolBoxItem> _toolBoxItems;

        /// <summary>
        /// The toolbox item instances are static and shared by every editor instance;
        /// SelectPointerTool selects this instance by reference, so it must stay the same object
        /// that is placed in _toolBoxItems.
        /// </summary>
        static IToolBoxItem s_pointerToolBoxItem = new CFCPointerToolBoxItem();
        static IToolBoxItem s_controlpointPointerToolBoxItem = new CFCControlpointPointerToolBoxItem();
        static IToolBoxItem s_pageToolBoxItem = new CFCPageToolBoxItem();
        static IToolBoxItem s_inputToolBoxItem = new CFCInputToolBoxItem();
        static IToolBoxItem s_outputToolBoxItem = new CFCOutputToolBoxItem();
        static IToolBoxItem s_boxToolBoxItem = new CFCBoxToolBoxItem();
        static IToolBoxItem s_jumpToolBoxItem = new CFCJumpToolBoxItem();
        static IToolBoxItem s_labelToolBoxItem = new CFCLabelToolBoxItem();
        static IToolBoxItem s_returnToolBoxItem = new CFCReturnToolBoxItem();
        static IToolBoxItem s_composerToolBoxItem = new CFCComposerToolBoxItem();
        static IToolBoxItem s_selectorToolBoxItem = new CFCSelectorToolBoxItem();
        static IToolBoxItem s_commentToolBoxItem = new CFCCommentToolBoxItem();
        static IToolBoxItem s_sourceConnectionMarkToolBoxItem = new CFCSourceConnectionMarkToolBoxItem();
        static IToolBoxItem s_sinkConnectionMarkToolBoxItem = new CFCSinkConnectionMarkToolBoxItem();
        static IToolBoxItem s_inputPinToolBoxItem = new CFCInputPinToolBoxItem();
        static IToolBoxItem s_outputPinToolBoxItem = new CFCOutputPinToolBoxItem();

        private static readonly Guid GUID_FORMATTER_STPROGRAM = new Guid("{4FA824C2-D566-44d1-B911-3AC22AC17A97}");
        private static readonly Guid GUID_FORMATTER_STFUNCTIONBLOCK = new Guid("{026107CA-1E83-452b-988A-A66F14620C84}");
        private static readonly Guid GUID_FORMATTER_STFUNCTION = new Guid("{B0025267-9BFB-4f4c-AD4B-2098381983EE}");
        private static readonly Guid GUID_FORMATTER_STMETHOD = new Guid("{EBB83E2A-74FB-4a62-96C3-977304005A34}");
        private static readonly Guid GUID_FORMATTER_STACTION = new Guid("{CFB34DE8-96C7-4a5d-85F2-2118AA160971}");

        /// <summary>
        /// Starts as a one-element array holding 0, so a first assignment of { 0 } to
        /// SelectedPageIds compares equal and does not raise SelectedPageIdChanged.
        /// </summary>
        private long[] _lastSelectedPagesIds = new long[1] { new long() };

        #endregion

        Splitter _pageSelectionSplitter;
        Panel _pageSelectionPanel;
        ListView _pageSelectionListView;
        ImageList _pageSelectionImageList;
        System.ComponentModel.IContainer components;
        /// <summary>
        /// Ticks every 200 ms from construction onward, and each tick calls _uial.HandleTimer.
        /// </summary>
        Timer _timer;

        /// <summary>
        /// The designer creates an instance, but Initialize replaces this reference with
        /// adapter.Control, so after Initialize it always points at the control the adapter draws
        /// on.
        /// </summary>
        CFCGfxEdControl _gfxEdControl;

        /// <summary>
        /// Recomputed on every AttemptToModify call and exposed read-only through
        /// AdviseRoutingMode.
        /// </summary>
        AdviseToRoutingMode _bAdviseToRoutingMode;
        /// <summary>
        /// Plain flag that nothing in this class reads; it defaults to true and is exposed through
        /// RoutingWithTimeout.
        /// </summary>
        bool _bRoutingWithTimeout = true;

        #region Properties
        /// <summary>
        /// Created in the constructor, but it only becomes active in OnHandleCreated and is
        /// uninitialised again in OnHandleDestroyed.
        /// </summary>
        public MessageIndicationController MessageIndicationController { get; private set; }
        #endregion

        #region construction
        public CFCEditor()
        {
            // The designer controls must exist before the controller is created, because it is
            // given this control.
            InitializeComponent();
            MessageIndicationController = new MessageIndicationController(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Restores the zoom stored for this object; ObjectGuid reads the parent editor, so
            // Initialize must have run before the control loads.
            _gfxEdControl.ZoomFactor = OptionsEditorView.GetZoomFactor(ObjectGuid);
        }

        #endregion

        #region triggering events
        protected virtual void OnSelectedPageIdChanged()
        {
            // Uses the index form of the page selection, which _uial derives from the current page
            // ids.
            if (SelectedPageIdChanged != null)
                SelectedPageIdChanged(this, new SelectedPageChangedEventArgs(this.SelectedPageIndices));
        }

        protected virtual void OnSelectionChanged(CFCSelectionChangedEventArgs e)
        {
            if (SelectionChanged != null)
                SelectionChanged(this, e);
        }

        protected virtual void OnItemAdded(CFCItemEventArgs e)
        {
            if (ItemAdded != null)
                ItemAdded(this, e);
        }

        protected virtual void OnItemRemoved(CFCItemEventArgs e)
        {
            if (ItemRemoved != null)
                ItemRemoved(this, e);
        }
        #endregion

        #region common auxiliary functions
        private void InvalidateItems(long[] ids)
        {
            // A null or empty id list does nothing; otherwise each id is invalidated on its own,
            // passing false as the second argument.
            if (ids != null && ids.Count() > 0)
            {
                foreach (long nId in ids)
                {
                    _uial.GfxEdAdapter.Invalidate(nId, false);
                }
            }
        }


        private void InvalidateAllItems()
        {
            // Fallback used when an operation reports no affected ids, so the whole drawing is
            // refreshed.
            _uial.GfxEdAdapter.InvalidateAll();
        }
        #endregion

        #region IEditView implementation (except IFindReplace)

        #region consistency

        public override bool Equals(object obj)
        {
            CFCEditor e = obj as CFCEditor;
            // Both editors must already be initialised, because the parent editors of both sides
            // are dereferenced; the online state is compared with its own Equals.
            return e != null &&
                (_parentEditor.ProjectHandle == e._parentEditor.ProjectHandle &&
                _parentEditor.ObjectGuid == e._parentEditor.ObjectGuid &&
                _onlineState.Equals(e._onlineState));
        }


        public override int GetHashCode()
        {
            // XOR of the same three values used by Equals, so editors that are equal also produce
            // equal hash codes.
            return _parentEditor.ProjectHandle.GetHashCode() ^ _parentEditor.ObjectGuid.GetHashCode() ^ _onlineState.GetHashCode();
        }
        #endregion

        #region initialization
        /// <summary>
        /// Initializes the <b>CFCEditor</b> object.
        /// </summary>
        /// <param name="parentEditor">The parent <see cref="IEditor"/>.</param>
        /// <param name="implementationObjectProvider">The <see cref="ICFCImplementationObjectProvider"/>.</param>
        /// <param name="adapter">The <see cref="GfxEdAdapter"/> used in this <b>CFCEditor</b>.</param>
        /// <exception cref="System.ArgumentNullException">if <i>parentEditor</i> or <i>implementationObjectProvider</i> is null.</exception>
        internal void Initialize(IEditor parentEditor, ICFCImplementationObjectProvider implementationObjectProvider, bool pageOriented, GfxEdAdapter adapter)
        {
            if (parentEditor == null)
                throw new ArgumentNullException("parentEditor");
            if (implementationObjectProvider == null)
                throw new ArgumentNullException("implementationObjectProvider");

            _parentEditor = parentEditor;
            _implementationObjectProvider = implementationObjectProvider;
            // The page-switching hook is only available on IUndoManager5; with an older undo
            // manager, undo and redo leave the page selection as it is.
            if (_undoMgr is IUndoManager5)
            {
                ((IUndoManager5)_undoMgr).BeforeActionRedo += new UndoEventHandler(OnUndoMgrBeforeAction);
                ((IUndoManager5)_undoMgr).BeforeActionUndo += new UndoEventHandler(OnUndoMgrBeforeAction);
            }

            // The adapter must be initialised in _uial before its Control is read on the next
            // line.
            _uial.Initalize(adapter);
            this._gfxEdControl = adapter.Control;

            // The controls are re-added in the same order as in InitializeComponent, so the
            // docking layout stays the same while the designer's graphics control is swapped for
            // the adapter's control.
            this.Controls.Clear();
            this.Controls.Add(_pageSelectionSplitter);
            this.Controls.Add(_gfxEdControl);
            this.Controls.Add(_pageSelectionPanel);
            // Keeps the explicit-routing button area of the canvas apart from normal canvas hits,
            // using the bounds the adapter reports.
            _gfxEdControl.FilterRect = _uial.GfxEdAdapter.ExplicitRoutingButtonBounds;

            // Only page-oriented charts show the page list and its splitter; otherwise the canvas
            // takes up the whole editor.
            _pageSelectionPanel.Visible = pageOriented;
            _pageSelectionSplitter.Visible = pageOriented;

            LList<ICFCCustomToolBoxItem> customItems = new LList<ICFCCustomToolBoxItem>();

            // Each plug-in that registers an ICFCCustomToolBoxItemProvider is created, and its
            // custom items are collected to be appended after the built-in ones.
            foreach (Guid guid in ComponentManager.Singleton.PlugInCache.GetTypes(typeof(ICFCCustomToolBoxItemProvider).FullName))
            {
                ICFCCustomToolBoxItemProvider provider;

                provider = ComponentManager.Singleton.CreateInstance(guid) as ICFCCustomToolBoxItemProvider;
                customItems.AddRange(provider.CustomToolBoxItems);
            }

            if (pageOriented)
            {
                // The page-oriented set is the only one that includes the page tool, and it gets a
                // PageSelectionAdapter bound to the list view.
                _toolBoxItems = new LList<IToolBoxItem>{ 
                    s_pointerToolBoxItem,
                    s_controlpointPointerToolBoxItem,
                    s_pageToolBoxItem,
                    s_inputToolBoxItem, s_outputToolBoxItem, s_boxToolBoxItem,
                    s_jumpToolBoxItem, s_labelToolBoxItem, s_returnToolBoxItem,
                    s_composerToolBoxItem, s_selectorToolBoxItem, s_commentToolBoxItem,
                    s_sourceConnectionMarkToolBoxItem,s_sinkConnectionMarkToolBoxItem,
                    s_inputPinToolBoxItem, s_outputPinToolBoxItem
                };
                _uial.PageSelectionAdapter = new PageSelectionAdapter(this, _pageSelectionListView);
            }
            else
            {
                _toolBoxItems = new LList<IToolBoxItem>{ 
                    s_pointerToolBoxItem,
                    s_controlpointPointerToolBoxItem,
                    s_inputToolBoxItem, s_outputToolBoxItem, s_boxToolBoxItem,
                    s_jumpToolBoxItem, s_labelToolBoxItem, s_returnToolBoxItem,
                    s_composerToolBoxItem, s_selectorToolBoxItem, s_commentToolBoxItem,
                    s_sourceConnectionMarkToolBoxItem,s_sinkConnectionMarkToolBoxItem,
                    s_inputPinToolBoxItem, s_outputPinToolBoxItem  
                };
                // Without pages there is no page adapter, so SelectedPageIds can come back null
                // and the reduced-object and printing paths take their whole-object branches.
                _uial.PageSelectionAdapter = null;
            }

            // Custom items always come after the built-in tools, in the order the plug-in cache
            // returned their providers.
            _toolBoxItems.AddRange(customItems);

        }

        void OnUndoMgrBeforeAction(object sender, UndoEventArgs e)
        {
            // Runs before each undo or redo; when the action records which pages it affects and
            // that array is a different reference from the current selection, the editor switches
            // to those pages so the change happens where the user can see it.
            if (this.SelectedPageIds != null && e.Action is IPageAffectedAction && ((IPageAffectedAction)e.Action).AffectedPageIds != null && this.SelectedPageIds != ((IPageAffectedAction)e.Action).AffectedPageIds)
            {
                this.SelectedPageIds = ((IPageAffectedAction)e.Action).AffectedPageIds;
                // Repaints right away so the switched page is drawn before the undo or redo
                // changes it.
                this.Control.Refresh();
            }
        }

        /// <summary>
        /// Initializes the <b>CFCEditor</b> object.
        /// </summary>
        /// <param name="parentEditor">The parent <see cref="IEditor"/>.</param>
        /// <param name="implementationObjectProvider">The <see cref="ICFCImplementationObjectProvider"/>.</param>
        /// <exception cref="System.ArgumentNullException">if <i>parentEditor</i> or <i>implementationObjectProvider</i> is null.</exception>
        internal void Initialize(IEditor parentEditor, ICFCImplementationObjectProvider implementationObjectProvider, bool pageOriented, bool readOnly)
        {
            // Convenience overload that builds an adapter over the designer-created control;
            // readOnly is passed through and later surfaces as the ReadOnly property.
            GfxEdAdapter adapter = new GfxEdAdapter(this, _gfxEdControl, false, true, readOnly);
            Initialize(parentEditor, implementationObjectProvider, pageOriented, adapter);
        }

        #endregion

        #region IEditorBasedFindReplace implementation completion
        /// <summary>
        /// Lazily loads the read-only object on first access; the assert only fires in debug
        /// builds, so callers may still get null when the parent editor has nothing to read.
        /// </summary>
        public ICFCImplementationObject ImplementationObject
        {
            get
            {
                if (_currentImplementationObject == null)
                    GetImplementationObject(false);
                Debug.Assert(_currentImplementationObject != null);
                return _currentImplementationObject;
            }
        }

        internal GfxEdControl GfxEdControl
        {
            get
            {
                return _gfxEdControl;
            }
        }

        /// <summary>
        /// Swaps the cached object and moves the three item-event subscriptions from the old object
        /// to the new one; removing handlers with freshly created delegates works because delegates
        /// compare by target and method.
        /// </summary>
        internal bool SetImplementationObject(ICFCImplementationObject impl)
        {
            Debug.Assert(impl != null);

            if (_currentImplementationObject != null)
            {
                // clean up
                _currentImplementationObject.ItemAdded -= new CFCItemEventHandler(this.OnImplementationObjectItemAdded);
                _currentImplementationObject.ItemChanged -= new CFCItemChangedEventHandler(this.OnImplementationObjectItemChanged);
                _currentImplementationObject.ItemRemoved -= new CFCItemEventHandler(this.OnImplementationObjectItemRemoved);
            }

            // A reload is reported only when there was a previous object and it is not Equals to
            // the new one; the very first assignment returns false.
            bool bReloadNecessary = (_currentImplementationObject != null && !_currentImplementationObject.Equals(impl));

            _currentImplementationObject = impl;

            // register
            _currentImplementationObject.ItemAdded += new CFCItemEventHandler(this.OnImplementationObjectItemAdded);
            _currentImplementationObject.ItemChanged += new CFCItemChangedEventHandler(this.OnImplementationObjectItemChanged);
            _currentImplementationObject.ItemRemoved += new CFCItemEventHandler(this.OnImplementationObjectItemRemoved);

            // The caller passes this flag to _uial and, when it is true, clears the undo history.
            return bReloadNecessary;
        }

        /// <summary>
        /// Returns the object restricted to what the user is currently looking at. With no page
        /// adapter (null ids) this is the whole object. With exactly one page, for example { 7 }, a
        /// builder visits the object and collects the items of page 7, including the page itself
        /// when includePage is set. With no page or several pages it returns an empty item list
        /// under page id -1.
        /// </summary>
        public ICFCImplementationObject GetReducedImplementationObject(bool includePage)
        {
            if (SelectedPageIds == null)
                return this.ImplementationObject;

            if (SelectedPageIds.Length == 1)
            {
                ReducedCFCImplementationObjectBuilder builder = new ReducedCFCImplementationObjectBuilder(SelectedPageIds[0], includePage);
                this.ImplementationObject.Accept(builder);

                return (new ReducedCFCImplementationObject(this.ImplementationObject, builder.Items, SelectedPageIds[0], includePage));
            }
            else
            {
                return new ReducedCFCImplementationObject(this.ImplementationObject, new LList<ICFCItem>(), -1, includePage);//return an implementation object which contains an empty clipboard list
            }
        }

        /// <summary>
        /// Provides to get the (current) user action ability.
        /// Gets the ability to modify the <see cref="ImplementationObject"/> and decides, depending on the option AdviseAdvancedRouting
        /// and the number of items, whether the user is to be advised to use the advanced routing mode.
        /// </summary>
        /// <returns>True, if the <see cref="ImplementationObject"/> is accessible, otherwise false.</returns>
        public bool AttemptToModify()
        {
            // Besides reporting whether the object can be modified, this sets
            // _bAdviseToRoutingMode, and in some cases it switches the AdviseAdvancedRouting
            // option off.
            ICFCImplementationObject io;

            try
            {

                io = GetImplementationObject(true);

                // decide whether to advise the user to use advanced routing mode
                if (this.SelectedPageIds != null && SelectedPageIds.Count() == 1 && OptionsHelper.AdviseAdvancedRouting)
                {
                    if (io != null && io.Items.Count > 1)
                    {
                        _bAdviseToRoutingMode = AdviseToRoutingMode.AdviseUser;
                    }
                    else if (io != null && io.Items.Count > 1 && OptionsHelper.AdviseAdvancedRouting)
                    {
                        _bAdviseToRoutingMode = AdviseToRoutingMode.AdviseUser;
                    }
                    else if (io != null && io.Items.Count == 1 && OptionsHelper.AdviseAdvancedRouting)
                    {
                        _bAdviseToRoutingMode = AdviseToRoutingMode.None;
                        OptionsHelper.AdviseAdvancedRouting = false;
                    }
                    else
                    {
                        _bAdviseToRoutingMode = AdviseToRoutingMode.None;
                    }
                }
                else
                {
                    // Otherwise, with the option on: any items lead to AdviseUser, zero items lead
                    // to None and switch the option off, and a null object leads to None; with the
                    // option off the mode is always None.
                    if (OptionsHelper.AdviseAdvancedRouting)
                    {
                        if (io != null && io.Items.Count > 0)
                        {
                            _bAdviseToRoutingMode = AdviseToRoutingMode.AdviseUser;
                        }
                        else if (io != null && io.Items.Count > 0 && OptionsHelper.AdviseAdvancedRouting)
                        {
                            _bAdviseToRoutingMode = AdviseToRoutingMode.AdviseUser;
                        }
                        else if (io != null && io.Items.Count == 0 && OptionsHelper.AdviseAdvancedRouting)
                        {
                            _bAdviseToRoutingMode = AdviseToRoutingMode.None;
                            OptionsHelper.AdviseAdvancedRouting = false;
                        }
                        else
                        {
                            _bAdviseToRoutingMode = AdviseToRoutingMode.None;
                        }
                    }
                    else
                    {
                        _bAdviseToRoutingMode = AdviseToRoutingMode.None;
                    }
                }

                // True only when a modifiable object was obtained, which requires the editor to be
                // offline and not read-only.
                return (io != null);
            }
            catch
            {
                // Any exception from fetching the object counts as not modifiable; in that case
                // the advise mode keeps its previous value.
                return false;
            }
        }

        /// <summary>
        /// Central fetch of the chart object. Modify access asks the parent for a writable object,
        /// but only when offline and not read-only; read access asks for the read object. The
        /// provider maps the meta object's content to an implementation object, and the cache is
        /// only replaced when that object is a different reference.
        /// </summary>
        internal ICFCImplementationObject GetImplementationObject(bool toModify)
        {
            // Calling this before either Initialize overload has run throws an exception.
            if (_implementationObjectProvider == null)
                throw new InvalidOperationException("This editor has not been initialized yet.");

            IMetaObject metaObject;
            bool bReloadNecessary = false;

            if (toModify)
            {
                if (Offline && !ReadOnly)
                {
                    metaObject = _parentEditor.GetObjectToModify();
                }
                else
                {
                    metaObject = null;
                }
            }
            else
            {
                metaObject = _parentEditor.GetObjectToRead();
            }

            try
            {
                if (metaObject != null)
                {
                    ICFCImplementationObject impl = _implementationObjectProvider.GetCFCImplementationObject(metaObject.Object);

                    if (!object.ReferenceEquals(impl, _currentImplementationObject))
                    {
                        bReloadNecessary = SetImplementationObject(impl);

                    }

                    return impl;

                }
                else
                {
                    // No meta object (online, read-only, or nothing to read) counts as a reload,
                    // so the finally block tells _uial and also clears the undo history.
                    bReloadNecessary = true;
                    return null;
                }
            }
            finally
            {
                // Runs on every call, so _uial always learns about the current cache state, even
                // when nothing changed (reload flag false) or when the provider throws.
                _uial.HandleCurrentImplementationObjectReplaced(_currentImplementationObject, bReloadNecessary);

                if (bReloadNecessary)
                {
                    _undoMgr.Clear();
                }

            }
        }

        public ICFCImplementationObject GetImplementationObjectFromEditor(IEditor editor)
        {
            // Uses this editor's provider to map another editor's read object; the result is
            // neither cached nor subscribed to.
            IMetaObject metaObject = editor.GetObjectToRead();
            return _implementationObjectProvider.GetCFCImplementationObject(metaObject.Object);
        }

        private void OnImplementationObjectItemAdded(object sender, CFCItemEventArgs e)
        {
            // The view is updated before the public event is raised, so handlers of ItemAdded see
            // the item on the canvas.
            _uial.HandleItemAdded(e);
            OnItemAdded(e);
        }

        private void OnImplementationObjectItemChanged(object sender, CFCItemChangedEventArgs e)
        {
            // Changes only update the view; there is no public event for them.
            _uial.HandleItemChanged(e);
        }

        private void OnImplementationObjectItemRemoved(object sender, CFCItemEventArgs e)
        {
            _uial.HandleItemRemoved(e);
            OnItemRemoved(e);
        }

        #endregion

        #region Disposing
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // Runs the same unsubscription and cleanup path as handle destruction when the
                // control is disposed.
                OnHandleDestroyed(EventArgs.Empty);
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Action emulations

        public ItemType ToolBoxItemFromDataObject(IDataObject dataObject)
        {
            try
            {
                // Looks only at the first format on offer; any failure here, including a null data
                // object or no formats, is swallowed and the built-in type checks below run
                // instead.
                string stFormat = dataObject.GetFormats().GetValue(0).ToString();
                Object theObj = dataObject.GetData(stFormat);

                if (theObj is ICFCCustomToolBoxItem)
                    return ItemType.ctiCustomObject;
            }
            catch
            {
             
            }
            
            if (dataObject != null)
            {
                // The first built-in toolbox item whose runtime type is present in the data object
                // decides the result; items that are not AbstractCFCToolBoxItem are skipped.
                foreach (IToolBoxItem item in _toolBoxItems)
                {
                    if (dataObject.GetDataPresent(item.GetType()))
                    {
                        if (item is AbstractCFCToolBoxItem)
                        {
                            return ((AbstractCFCToolBoxItem)item).ItemType;
                        }
                        
                    }
                }
                return ItemType.ctiNull;
            }
            else
            {
                return ItemType.ctiNull;
            }
        }

        public ItemType SelectedToolBoxItem
        {
            get
            {
                // With no toolbox view (read-only editor, or the toolbox closed) there is no
                // selected tool, so the result is ctiNull.
                if (_toolBoxView != null)
                {
                    AbstractCFCToolBoxItem item = _toolBoxView.SelectedItem as AbstractCFCToolBoxItem;
                    if (item != null)
                        return item.ItemType;
                    // A selected item that is not a built-in CFC item is only recognised if it
                    // implements ICFCCustomToolBoxItem; anything else gives ctiNull.
                    if (_toolBoxView.SelectedItem != null)
                        if (_toolBoxView.SelectedItem is ICFCCustomToolBoxItem)
                            return ItemType.ctiCustomObject;
                }
                return ItemType.ctiNull;
            }
        }

        public ICFCCustomToolBoxItem SelectedCustomToolBoxItem
        {
            get
            {
                if (_toolBoxView != null)
                {
                    return _toolBoxView.SelectedItem as ICFCCustomToolBoxItem;
                }
                return null;
            }
        }

        public void SelectPointerTool()
        {
            if (_toolBoxView != null)
            {
                // Selects the shared static pointer instance, which is the same object placed in
                // _toolBoxItems.
                _toolBoxView.SelectedItem = s_pointerToolBoxItem;
            }
        }

        #endregion

        #region Undo redo

        bool CanUndo
        {
            get
            {
                // Undo is only offered offline; online, the modify path could not supply a
                // writable object anyway.
                return Offline && _undoMgr.CanUndo;
            }
        }

        void Undo()
        {
            long[] ids = null;

            try
            {
                // Brackets the undo in BeginUpdate/EndUpdate so that the item events raised while
                // undoing do not redraw one item at a time.
                _uial.BeginUpdate(true);

                // Fetches the writable object first, so the undo works on the object the parent
                // editor hands out for modification; if that fails, nothing is undone.
                ICFCImplementationObject io = GetImplementationObject(true);
                if (io != null)
                {
                    Debug.Assert(_undoMgr.CanUndo);
                    // The undo manager returns the ids the undone action touched, as a long array.
                    ids = (long[])_undoMgr.Undo();
                }
            }
            catch { }
            finally
            {
                _uial.EndUpdate(true);
            }

            // The touched items become the new selection and are repainted; when no ids came back,
            // for example after an exception, which the empty catch swallows, everything is
            // repainted.
            if (ids != null)
            {
                _uial.DeselectAll();
                _uial.Select(ids, true);

                InvalidateItems(ids);

                return;
            }
            else
            {
                InvalidateAllItems();
            }

        }

        bool CanRedo
        {
            get
            {
                return Offline && _undoMgr.CanRedo;
            }
        }

        /// <summary>
        /// Mirrors Undo: same update bracket, same writable fetch, same reselection of the returned
        /// ids or a full repaint.
        /// </summary>
        void Redo()
        {
            long[] ids = null;

            try
            {
                _uial.BeginUpdate(true);

                ICFCImplementationObject io = GetImplementationObject(true);
                if (io != null)
                {
                    Debug.Assert(_undoMgr.CanRedo);
                    ids = (long[])_undoMgr.Redo();
                }
            }
            catch { }
            finally
            {
                _uial.EndUpdate(true);
            }

            if (ids != null)
            {
                _uial.DeselectAll();
                _uial.Select(ids, true);

                InvalidateItems(ids);

                return;
            }
            else
            {
                InvalidateAllItems();
            }
        }

        #endregion

        #region Menu commands

        private bool Can(ICommandExecutor executor)
        {
            // Executors flagged OfflineOnly are disabled while online, before the executor itself
            // is asked.
            if (!Offline && executor.OfflineOnly)
                return false;

            return executor.Can();
        }

        private bool Can<T>(ICommandExecutor<T> executor, T data)
        {
            if (!Offline && executor.OfflineOnly)
                return false;

            return executor.Can(data);
        }

        /// <summary>
        /// The checked-state query has no online check, so menu check marks still show current
        /// state while online.
        /// </summary>
        private bool Is(ICommandExecutor executor)
        {
            return executor.Is();
        }

        private bool Is<T>(ICommandExecutor<T> executor, T data)
        {
            return executor.Is(data);
        }

        /// <summary>
        /// Executes a desired command by calling the corresponding method's action for each selected <b>ICFCItem</b>.
        /// </summary>
        /// <param name="executor">The method to call.</param>
        /// <param name="bRecordForUndo">A value to use an <b>UndoableAction</b> to record the action in the action stack to provide the undo/redo functionality or to consider the action as a virtual.</param>
        /// <param name="restoreOldSelection">If false, the <b>ICFCItem</b>s affected by the actions are selected afterwards. If true, the selection is not changed.</param>
        public void PerformActions(ICommandExecutor executor, bool bRecordForUndo, bool restoreOldSelection)
        {

            // Collects the ids that all actions of this command report, so they can be reselected
            // and repainted together.
            LList<long> ids = new LList<long>();

            try
            {
                Cursor = Cursors.WaitCursor;
                _uial.BeginUpdate(true);

                // Recording opens one compound undo step, so a single Undo reverses every action
                // this command produced.
                if (bRecordForUndo)
                    BeginCompoundAction();

                // The executor calls back once per action. Each callback re-checks that the object
                // is writable and skips the action if it is not; then it performs the action
                // through Redo, keeps the ids it returns and records it for undo.
                executor.Do(delegate(IUndoableAction action)
                {
                    if (!AttemptToModify())
                        return;

                    Object oTemp = action.Redo();

                    if (oTemp is long[])
                        ids.AddRange((long[])oTemp);

                    if (bRecordForUndo)
                        _undoMgr.AddAction(action);
                }
                );
            }
            finally
            {
                // Runs even if the executor throws, so the compound step is always closed, the
                // update bracket ended and the wait cursor restored.
                if (bRecordForUndo)
                    EndCompoundAction();

                _uial.EndUpdate(true);
                Cursor = Cursors.Default;
                if (ids.Count > 0)
                {

                    // With restoreOldSelection false, the affected items replace the selection;
                    // with true, the selection is left as it is, but the items are still
                    // repainted.
                    if (!restoreOldSelection)
                    {
                        _uial.DeselectAll();
                        _uial.Select(ids.ToArray(), true);
                    }
                    InvalidateItems(ids.ToArray());
                }
                else
                {
                    InvalidateAllItems();
                }
            }
        }


        /// <summary>
        /// Same flow as the non-generic PerformActions, with a command argument passed through to
        /// the executor.
        /// </summary>
        private void PerformActions<T>(ICommandExecutor<T> executor, T data, bool bRecordForUndo, bool restoreOldSelection)
        {
            LList<long> ids = new LList<long>();

            try
            {
                Cursor = Cursors.WaitCursor;
                _uial.BeginUpdate(true);

                if (bRecordForUndo)
                    BeginCompoundAction();

                executor.Do(data, delegate(IUndoableAction action)
                {
                    if (!AttemptToModify())
                        return;

                    Object oTemp = action.Redo();

                    if (oTemp is long[])
                        ids.AddRange((long[])oTemp);

                    if (bRecordForUndo)
                        _undoMgr.AddAction(action);
                }
                );
            }
            finally
            {
                if (bRecordForUndo)
                    EndCompoundAction();

                _uial.EndUpdate(true);
                Cursor = Cursors.Default;
                if (ids.Count > 0)
                {

                    if (!restoreOldSelection)
                    {
                        _uial.DeselectAll();
                        _uial.Select(ids.ToArray(), true);
                    }
                    InvalidateItems(ids.ToArray());
                }
                else
                {
                    InvalidateAllItems();
                }
            }
        }

        #region Edit operations

        #region Cut
        private bool CanCut
        {
            get
            {
                return Can(_uial.CutExecutor);
            }
        }

        private void Cut()
        {
            // Recorded for undo because cutting removes the items from the chart.
            PerformActions(_uial.CutExecutor, true, false);
        }

        #endregion

        #region Copy

        bool CanCopy
        {
            get
            {
                return Can(_uial.CopyExecutor);
            }
        }

        void Copy()
        {
            // Not recorded for undo, since copying leaves the chart unchanged.
            PerformActions(_uial.CopyExecutor, false, false);
        }

        #endregion

        #region Paste

        bool CanPaste
        {
            get
            {
                return Can(_uial.PasteExecutor);
            }
        }

        void Paste()
        {
            PerformActions(_uial.PasteExecutor, true, false);
        }

        #endregion

        #region Delete

        bool CanDelete
        {
            get
            {
                return Can(_uial.DeleteExecutor);
            }
        }

        void Delete()
        {
            PerformActions(_uial.DeleteExecutor, true, false);
        }

        #endregion

        #region Negate Blocks

        internal bool CanNegate
        {
            get
            {
                return Can(_uial.NegateExeutor);
            }
        }

        internal bool IsNegated
        {
            get
            {
                return Is(_uial.NegateExeutor);
            }
        }

        internal void Negate()
        {
            // Negation runs on the current selection, and the executor decides which selected
            // items it applies to.
            PerformActions(_uial.NegateExeutor, true, false);
        }

        #endregion

        #region Connect Selected Pins

        internal bool CanConnectSelectedPins
        {
            get
            {
                return Can(_uial.ConnectSelectedPinsExecutor);
            }
        }

        internal void ConnectSelectedPins()
        {
            PerformActions(_uial.ConnectSelectedPinsExecutor, true, false);
        }

        #endregion

        #region Select Connected Pins

        internal bool CanSelectConnectedPins
        {
            get
            {
                return Can(_uial.SelectConnectedPinsExecutor);
            }
        }

        internal void SelectConnectedPins()
        {
            PerformActions(_uial.SelectConnectedPinsExecutor, true, false);
        }

        #endregion

        #region Enable Eno

        internal bool CanEnEno
        {
            get
            {
                return Can(_uial.EnEnoExecutor);
            }
        }

        internal bool IsEnEno
        {
            get
            {
                return Is(_uial.EnEnoExecutor);
            }
        }

        internal void EnEno()
        {
            PerformActions(_uial.EnEnoExecutor, true, false);
        }

        #endregion

        #region Set Reset Ref

        internal bool CanSetResetRef(SetResetRef srr)
        {
            // The SetResetRef value both takes part in the enable check and is passed to the
            // action.
            return Can(_uial.SetResetRefExecutor, srr);
        }

        internal bool IsSetResetRef(SetResetRef srr)
        {
            return Is(_uial.SetResetRefExecutor, srr);
        }

        internal void SetResetRef(SetResetRef srr)
        {
            PerformActions(_uial.SetResetRefExecutor, srr, true, false);
        }

        #endregion

        #region Move Up / Down

        internal bool CanMoveUp
        {
            get
            {
                return Can(_uial.MoveUpExecutor);
            }
        }

        internal void MoveUp()
        {
            PerformActions(_uial.MoveUpExecutor, true, false);
        }

        internal bool CanMoveDown
        {
            get
            {
                return Can(_uial.MoveDownExecutor);
            }
        }

        internal void MoveDown()
        {
            PerformActions(_uial.MoveDownExecutor, true, false);
        }

        #endregion

        #region send to front/back

        internal bool CanSendToFront
        {
            get
            {
                return Can(_uial.SendToFrontExecutor);
            }
        }

        internal void SendToFront()
        {
            PerformActions(_uial.SendToFrontExecutor, true, false);
        }

        internal bool CanSendToBack
        {
            get
            {
                return Can(_uial.SendToBackExecutor);
            }
        }

        internal void SendToBack()
        {
            PerformActions(_uial.SendToBackExecutor, true, false);
        }

        #endregion

        #region Order by Dataflow/Topology

        internal bool CanOrderByDataFlow
        {
            get
            {
                return Can(_uial.OrderByDataFlowExecutor);
            }
        }

        internal void OrderByDataFlow()
        {
            // The page selection is captured first and written back afterwards, so reordering
            // leaves the user on the pages they had selected.
            long[] sel = _uial.SelectedPageIds;

            PerformActions(_uial.OrderByDataFlowExecutor, true, true);

            if (sel != null)
                _uial.SelectedPageIds = sel;
        }

        internal bool CanOrderByTopology
        {
            get
            {
                return Can(_uial.OrderByTopologyExecutor);
            }
        }

        internal void OrderByTopology()
        {
            PerformActions(_uial.OrderByTopologyExecutor, true, true);
        }

        #endregion

        #region EditWorkingSheet

        internal bool CanEditWorkingSheet
        {
            get
            {
                // Asked with null data, so the enable check only depends on the current editor
                // state.
                return Can(_uial.EditWorkingSheetExecutor, null);
            }
        }

        internal void GetCurrentWorkingSheetSettings(out bool bAutoUpdate, out Size size, out Rectangle boundingRectangle)
        {
            _uial.GetCurrentWorkingSheetSettings(out bAutoUpdate, out size, out boundingRectangle);
        }

        internal void SetCurrentWorkingSheetSettings(bool bAutoUpdate, Size size, Point movement)
        {
            // The executor receives the settings as an object array in this fixed order:
            // auto-update flag, size, movement.
            PerformActions(_uial.EditWorkingSheetExecutor, new object[] { bAutoUpdate, size, movement }, true, true);
        }

        #endregion EditWorkingSheet

        #region EditPageSize

        internal bool CanEditPageSize
        {
            get
            {
                return Can(_uial.EditPageSizeExecutor, null);
            }
        }

        internal void GetCurrentPageSize(out Size pageSize, out int marginWidth)
        {
            _uial.GetCurrentPageSize(out pageSize, out marginWidth);
        }
        internal void SetCurrentPageSize(Size pageSize, int marginWidth)
        {
            // Packed as width, height, margin width, in this order, for the executor.
            PerformActions(_uial.EditPageSizeExecutor, new int[] { pageSize.Width, pageSize.Height, marginWidth }, true, true);
        }

        #endregion EditPageSize

        #region SetExecutionOrder

        internal bool CanSetExecutionOrder
        {
            get
            {
                // -1 is passed only as the data for the enable check; SetExecutionOrder passes the
                // real order.
                return Can(_uial.SetExecutionOrderExecutor, -1);
            }
        }

        internal int SelectExecutionOrder()
        {
            // Delegated to _uial, which returns the order number chosen there.
            return _uial.SelectExecutionOrder();
        }

        internal void SetExecutionOrder(int nNewOrder)
        {
            PerformActions(_uial.SetExecutionOrderExecutor, nNewOrder, true, false);
        }

        #endregion SetExecutionOrder

        #region EditParameters

        internal bool CanEditParameters
        {
            get
            {
                return Can(_uial.EditParametersExecutor);
            }
        }

        internal void EditParameters()
        {
            // Not recorded for undo, and the selection is replaced by the ids the executor
            // reports.
            PerformActions(_uial.EditParametersExecutor, false, false);
        }

        #endregion EditParameters

        #region ResetPins

        internal bool CanResetPins
        {
            get
            {
                return Can(_uial.ResetPinsExecutor);
            }
        }

        internal void ResetPins()
        {
            // Keeps the selection as it is while the affected items are repainted.
            PerformActions(_uial.ResetPinsExecutor, true, true);
        }
        #endregion

        #region RemoveUnusedPins
        internal bool CanRemoveUnusedPins
        {
            get
            {
                return Can(_uial.RemoveUnusedPinsExecutor);
            }
        }

        internal void RemoveUnusedPins()
        {
            PerformActions(_uial.RemoveUnusedPinsExecutor, true, true);
        }
        #endregion

        #region ConnectionMark

        internal bool IsConnectionMark
        {
            get
            {
                return Is(_uial.ConnectionMarkExecutor);
            }
        }

        internal bool CanConnectionMark
        {
            get
            {
                return Can(_uial.ConnectionMarkExecutor);
            }
        }

        internal void ConnectionMark()
        {
            PerformActions(_uial.ConnectionMarkExecutor, true, true);
        }

        #endregion ConnectionMark

        #endregion Edit operations

        #endregion Menu commands

        #region Authorisation checks

        internal bool Offline
        {
            get
            {
                // Offline means no online application is attached to the current online state.
                return _onlineState.OnlineApplication == Guid.Empty;
            }
        }

        private bool ReadOnly
        {
            get
            {
                // Comes from the adapter, so it reflects the readOnly flag given to Initialize.
                return _uial.GfxEdAdapter.ReadOnly;
            }
        }

        #endregion

        #region IEditorView implementation: single parts

        #region Component behaviour

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // Each subscription made here has a matching removal in OnHandleDestroyed; a new
            // subscription must be paired the same way there.
            SystemInstances.OptionStorage.OptionChanged += new OptionEventHandler(OnOptionChanged);

            this.MessageIndicationController.Initialize();

            // Bookmark and breakpoint managers are optional system instances; the editor only
            // repaints for them when they exist.
            if (ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IBookmarkManager).FullName))
            {
                IBookmarkManager bookmarkMgr = (IBookmarkManager)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IBookmarkManager).FullName);

                Debug.Assert(bookmarkMgr != null);

                bookmarkMgr.BookmarkSet += new BookmarkEventHandler(this.OnBookmarkSet);
                bookmarkMgr.BookmarkCleared += new BookmarkEventHandler(this.OnBookmarkCleared);
            }

            if (ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IBPManager).FullName))
            {
                IBPManager breakpointMgr = (IBPManager)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IBPManager).FullName);

                Debug.Assert(breakpointMgr != null);

                breakpointMgr.BreakpointSet += new BPEventHandler(this.OnBreakpointSet);
                breakpointMgr.BreakpointCleared += new BPEventHandler(this.OnBreakpointCleared);
                breakpointMgr.BreakpointChanged += new BPEventHandler(this.OnBreakpointChanged);
                breakpointMgr.CurrentStatementChanged += new EventHandler(this.OnCurrentStatementChanged);
            }

            // A read-only editor never opens or tracks the toolbox on its own, so
            // SelectedToolBoxItem stays ctiNull unless a toolbox view opens later.
            if (!ReadOnly)
                _toolBoxView = SystemInstances.Engine.Frame.OpenView(Common.GUID_TOOLBOXVIEWFACTORY)
                    as IToolBoxView;

            // These frame events keep _toolBoxView in step when the user opens or closes the
            // toolbox later.
            SystemInstances.Engine.Frame.ViewOpened += new ViewEventHandler(OnFrameViewOpened);
            SystemInstances.Engine.Frame.ViewClosed += new ViewEventHandler(OnFrameViewClosed);

            this._gfxEdControl.ZoomFactorChanged += new EventHandler(OnZoomFactorChanged);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Set before anything else, so a Reload started during teardown returns at once.
            _handleDestroyed = true;

            base.OnHandleDestroyed(e);

            SystemInstances.OptionStorage.OptionChanged -= new OptionEventHandler(OnOptionChanged);

            if (MessageIndicationController != null)
            {
                MessageIndicationController.Uninitialize();
            }

            if (ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IBookmarkManager).FullName))
            {
                IBookmarkManager bookmarkMgr = (IBookmarkManager)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IBookmarkManager).FullName);

                Debug.Assert(bookmarkMgr != null);

                bookmarkMgr.BookmarkSet -= new BookmarkEventHandler(this.OnBookmarkSet);
                bookmarkMgr.BookmarkCleared -= new BookmarkEventHandler(this.OnBookmarkCleared);
            }

            if (ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IBPManager).FullName))
            {
                IBPManager breakpointMgr = (IBPManager)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IBPManager).FullName);

                Debug.Assert(breakpointMgr != null);

                breakpointMgr.BreakpointSet -= new BPEventHandler(this.OnBreakpointSet);
                breakpointMgr.BreakpointCleared -= new BPEventHandler(this.OnBreakpointCleared);
                breakpointMgr.BreakpointChanged -= new BPEventHandler(this.OnBreakpointChanged);
                breakpointMgr.CurrentStatementChanged -= new EventHandler(this.OnCurrentStatementChanged);
            }

            SystemInstances.Engine.Frame.ViewOpened -= new ViewEventHandler(OnFrameViewOpened);
            SystemInstances.Engine.Frame.ViewClosed -= new ViewEventHandler(OnFrameViewClosed);

            // Releases the item-event subscriptions on the cached object before the adapter layer
            // is disposed.
            DropImplementationObject();

            if (_undoMgr != null && _undoMgr is IUndoManager5)
            {
                ((IUndoManager5)_undoMgr).BeforeActionRedo -= new UndoEventHandler(OnUndoMgrBeforeAction);
                ((IUndoManager5)_undoMgr).BeforeActionUndo -= new UndoEventHandler(OnUndoMgrBeforeAction);
            }

            _gfxEdControl.ZoomFactorChanged -= new EventHandler(OnZoomFactorChanged);

            // Disposing _uial is the last step; after this no command or property that goes
            // through _uial can be used.
            _uial.Dispose();
        }

        private void OnOptionChanged(object sender, OptionEventArgs e)
        {
            // Only changes under the online options subkey matter; they make _uial re-apply the
            // global display mode.
            if (e.OptionKey != null && e.OptionKey.Name == OnlineOptionsHelper.SUB_KEY)
            {
                _uial.AdaptGlobalDisplayMode();
            }
        }

        #endregion Component Behavior

        #region Form Designer generated code
        /// <summary>
        /// Required method for Designer support -- do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ColumnHeader columnHeader1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFCEditor));
            this._timer = new System.Windows.Forms.Timer(this.components);
            this._gfxEdControl = new PELTELOR.ElreVia.CFCEditor.CFCGfxEdControl();
            this._pageSelectionPanel = new System.Windows.Forms.Panel();
            this._pageSelectionListView = new System.Windows.Forms.ListView();
            this._pageSelectionImageList = new System.Windows.Forms.ImageList(this.components);
            this._pageSelectionSplitter = new System.Windows.Forms.Splitter();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this._pageSelectionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // columnHeader1
            // 
            resources.ApplyResources(columnHeader1, "columnHeader1");
            // 
            // _timer
            // 
            this._timer.Enabled = true;
            this._timer.Interval = 200;
            this._timer.Tick += new System.EventHandler(this.OnTimerTick);
            // 
            // _gfxEdControl
            // 
            this._gfxEdControl.AllowDrop = true;
            resources.ApplyResources(this._gfxEdControl, "_gfxEdControl");
            this._gfxEdControl.AutoUpdateCanvasSize = true;
            this._gfxEdControl.BackColor = System.Drawing.SystemColors.Window;
            this._gfxEdControl.CanvasSize = new System.Drawing.Size(32, 32);
            this._gfxEdControl.CellSelectionHandler = null;
            this._gfxEdControl.CenterPoint = new System.Drawing.Point(161, 165);
            this._gfxEdControl.DanglingCellsArea = null;
            this._gfxEdControl.FilterRect = null;
            this._gfxEdControl.FocusedCell = null;
            this._gfxEdControl.MinimumCanvasSize = new System.Drawing.Size(0, 0);
            this._gfxEdControl.MouseTool = PELTELOR.ElreVia.Controls.Controls.MouseTool.Normal;
            this._gfxEdControl.Name = "_gfxEdControl";
            this._gfxEdControl.NeighborCellHandler = null;
            this._gfxEdControl.OppressRubberline = false;
            this._gfxEdControl.ZoomButtonVisible = true;
            this._gfxEdControl.ZoomFactor = 1F;
            // 
            // _pageSelectionPanel
            // 
            this._pageSelectionPanel.Controls.Add(this._pageSelectionListView);
            resources.ApplyResources(this._pageSelectionPanel, "_pageSelectionPanel");
            this._pageSelectionPanel.Name = "_pageSelectionPanel";
            // 
            // _pageSelectionListView
            // 
            this._pageSelectionListView.AllowDrop = true;
            this._pageSelectionListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeader1});
            resources.ApplyResources(this._pageSelectionListView, "_pageSelectionListView");
            this._pageSelectionListView.FullRowSelect = true;
            this._pageSelectionListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this._pageSelectionListView.HideSelection = false;
            this._pageSelectionListView.LargeImageList = this._pageSelectionImageList;
            this._pageSelectionListView.MultiSelect = false;
            this._pageSelectionListView.Name = "_pageSelectionListView";
            this._pageSelectionListView.OwnerDraw = true;
            this._pageSelectionListView.ShowItemToolTips = true;
            this._pageSelectionListView.SmallImageList = this._pageSelectionImageList;
            this._pageSelectionListView.UseCompatibleStateImageBehavior = false;
            this._pageSelectionListView.View = System.Windows.Forms.View.Details;
            // 
            // _pageSelectionImageList
            // 
            this._pageSelectionImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_pageSelectionImageList.ImageStream")));
            this._pageSelectionImageList.TransparentColor = System.Drawing.Color.Transparent;
            this._pageSelectionImageList.Images.SetKeyName(0, "Empty.bmp");
            // 
            // _pageSelectionSplitter
            // 
            resources.ApplyResources(this._pageSelectionSplitter, "_pageSelectionSplitter");
            this._pageSelectionSplitter.Name = "_pageSelectionSplitter";
            this._pageSelectionSplitter.TabStop = false;
            // 
            // CFCEditor
            // 
            this.Controls.Add(this._pageSelectionSplitter);
            this.Controls.Add(this._gfxEdControl);
            this.Controls.Add(this._pageSelectionPanel);
            resources.ApplyResources(this, "$this");
            this.Name = "CFCEditor";
            this._pageSelectionPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        #region IFindReplace
        /// <summary>
        /// Compares two CFC item
        /// 
        /// </summary>
        /// <param name="nPosition1">Position of the first CFC item</param>
        /// <param name="nPosition2">Position of the second CFC item</param>
        /// <returns>a negative value if nPosition1 comes before nPosition2, 0 if the positions are identical, a positive value if nPosition1 comes after nPosition2</returns>
        public int ComparePositions(long nPosition1, long nPosition2)
        {
            // Each position packs an item id and a text offset, which PositionHelper.SplitPosition
            // separates.
            long itemId1, itemId2;
            short texId1, texId2;

            // Split positions
            PositionHelper.SplitPosition(nPosition1, out itemId1, out texId1);
            PositionHelper.SplitPosition(nPosition2, out itemId2, out texId2);

            ICFCImplementationObject io = GetImplementationObject(false);
            Debug.Assert(io != null);

            // Find the items
            ICFCItem item1 = io.Find(itemId1);
            ICFCItem item2 = io.Find(itemId2);

            // If items exist
            if ((item1 != null) && (item2 != null))
            {
                // If items are not identical
                if (item1 != item2)
                {
                    // Different items are ordered in reading order by the top-left corner of their
                    // bounds: for (40,20) against (10,20) the Y values match, so the result is
                    // 40-10=30 and the first item comes later; with different Y values the Y
                    // difference decides.
                    Point pt1 = item1.Bounds.Location;
                    Point pt2 = item2.Bounds.Location;

                    // If items are positioned in the same line
                    if (pt1.Y == pt2.Y)
                    {
                        // Compare x position
                        return pt1.X - pt2.X;
                    }
                    // If items are not positioned in the same line
                    else
                    {
                        // Compare y position
                        return pt1.Y - pt2.Y;
                    }
                }
                else // If items are identical
                {
                    // Compare own positions
                    return (texId1 - texId2);
                }
            }
            // At least one of the items is missing
            else
            {
                // Handle like standard case and simply compare the text IDs  
                // (Changes in this handling have to be reflected in the 'CFCInliaMonitoring' as well!)
                return (int)(itemId1 - itemId2) & 0x7FFFFFFF;
            }
        }

        public void GetSelection(out long nPosition, out int nLength)
        {
            // Position and length come from _uial in the same packed item-and-offset form that
            // ComparePositions splits.
            _uial.GetSelection(out nPosition, out nLength);
        }

        public void Select(long nPosition, int nLength)
        {
            _uial.Select(nPosition, nLength);
        }

        public IEnumerable<SourceRange> GetSelection()
        {
            return _uial.GetSelection();
        }

        public void Select(IEnumerable<SourceRange> selection)
        {
            _uial.Select(selection);
        }

        public void UnmarkAll(object tag)
        {

        }

        public IEditor Editor
        {
            get
            {
                // The editor acts as its own IEditor, forwarding to the parent editor.
                return this;
            }
        }

        public void Mark(long nPosition, int nLength, object tag)
        {

        }

        #endregion IFindReplace

        #region IStandardCommands implementation

        public bool CanExecuteStandardCommand(Guid commandGuid)
        {
            // Each standard command GUID maps to the matching Can property; Select All is always
            // allowed, and unknown commands are refused.
            if (commandGuid == Common.GUID_EDITUNDO)
            {
                return CanUndo;
            }

            if (commandGuid == Common.GUID_EDITREDO)
            {
                return CanRedo;
            }

            if (commandGuid == Common.GUID_EDITCUT)
            {
                return CanCut;
            }

            if (commandGuid == Common.GUID_EDITCOPY)
            {
                return CanCopy;
            }

            if (commandGuid == Common.GUID_EDITPASTE)
            {
                return CanPaste;
            }

            if (commandGuid == Common.GUID_EDITDELETE)
            {
                return CanDelete;
            }

            if (commandGuid == Common.GUID_EDITSELECTALL)
            {
                return true;
            }

            return false;
        }

        public void ExecuteStandardCommand(Guid commandGuid)
        {
            // Uses the same GUID mapping but does not re-check availability; Undo and Redo only
            // assert it in debug builds, so callers should query CanExecuteStandardCommand first.
            if (commandGuid == Common.GUID_EDITUNDO)
            {
                Undo();
                return;
            }

            if (commandGuid == Common.GUID_EDITREDO)
            {
                Redo();
                return;
            }

            if (commandGuid == Common.GUID_EDITCUT)
            {
                Cut();
                return;
            }

            if (commandGuid == Common.GUID_EDITCOPY)
            {
                Copy();
                return;
            }

            if (commandGuid == Common.GUID_EDITPASTE)
            {
                Paste();
                return;
            }

            if (commandGuid == Common.GUID_EDITDELETE)
            {
                Delete();
                return;
            }

            if (commandGuid == Common.GUID_EDITSELECTALL)
            {
                _uial.SelectAll();
            }
        }
        #endregion IStandardCommands

        #region IView implementation

        public Control[] Panes
        {
            get
            {
                // The page list counts as a pane only while it is visible, which Initialize ties
                // to page orientation.
                if (_pageSelectionListView.Visible)
                    return new Control[] { _pageSelectionListView, _gfxEdControl };
                else
                    return new Control[] { _gfxEdControl };
            }
        }

        public Control Control
        {
            get
            {
                return this;
            }
        }

        public Icon LargeIcon
        {
            get
            {
                return SmallIcon;
            }
        }

        public string Description
        { 
            get
            {
                // Caption is always empty, so the text starts with a line break followed by the
                // online state text.
                return string.Format("{0}\r\n{1}", this.Caption, StringHelper.GetOnlineStateString(_onlineState.OnlineApplication, _onlineState.InstancePath));
            }
        }

        public string Caption
        {
            get
            {
                return string.Empty;
            }
            
        }

        public DockingPosition DefaultDockingPosition
        {
            get
            {
                return DockingPosition.Document;
            }
        }

        public Icon SmallIcon
        {
            get
            {
                // Loaded from the embedded resource on every call; LargeIcon returns this same
                // icon.
                return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.CFCSmall.ico");
            }
        }

        public DockingPosition PossibleDockingPositions
        {
            get
            {
                return DockingPosition.All;
            }
        }

        #endregion

        #endregion

        #endregion

        #region IEditor implementation

        public IMetaObject GetObjectToRead()
        {
            return _parentEditor.GetObjectToRead();
        }

        public Guid ObjectGuid
        {
            get
            {
                return _parentEditor.ObjectGuid;
            }
        }

        public void Reload()
        {
            // Does nothing after the handle has been destroyed, because _uial is disposed by then.
            if (_handleDestroyed)
                return;

            // Dropping the cache and then reading again forces a fresh object with fresh event
            // subscriptions before _uial rebuilds its view.
            DropImplementationObject();
            GetImplementationObject(false); // ensures that the event handling mechanism is initialized

            _uial.Reload();

            _uial.AdaptOnlineMode();

            // Re-applies the current-statement highlight, which the reload would otherwise leave
            // unset.
            InvokeHandleCurrentStatementChanged();
        }

        /// <summary>Unsubscribes from the cached implementation object and drops it.</summary>
        private void DropImplementationObject()
        {
            if (_currentImplementationObject != null)
            {
                _currentImplementationObject.ItemAdded -= new CFCItemEventHandler(this.OnImplementationObjectItemAdded);
                _currentImplementationObject.ItemChanged -= new CFCItemChangedEventHandler(this.OnImplementationObjectItemChanged);
                _currentImplementationObject.ItemRemoved -= new CFCItemEventHandler(this.OnImplementationObjectItemRemoved);
                _currentImplementationObject = null;
            }
        }

        public void SetObject(int nProjectHandle, Guid objectGuid)
        {
            // nothing to do yet
        }

        public int ProjectHandle
        {
            get
            {
                return _parentEditor.ProjectHandle;
            }
        }

        public void Save(bool bCommit)
        {
            // Saves only when the parent's object is a modifiable copy; afterwards the cache is
            // dropped, so the next access fetches the object again.
            if (_parentEditor.GetObjectToRead().IsToModify)
            {
                _uial.Save(bCommit);
                DropImplementationObject();
            }
        }

        public IMetaObject GetObjectToModify()
        {
            return _parentEditor.GetObjectToModify();
        }

        #endregion

        #region IHasToolBoxItems implementation
        public IToolBoxItem[] ToolBoxItems
        {
            get
            {
                // Returns a new array each time, so callers cannot change the editor's list.
                return _toolBoxItems.ToArray();
            }
        }
        #endregion

        #region IHasBookmarks implementation

        public long ModifyPositionForBookmark(long nPosition)
        {
            // Bookmark positions are used unchanged.
            return nPosition;
        }

        #endregion

        #region IInputAssistantTarget implementation
        public IInputAssistantCategory[] GetInputAssistantCategories()
        {
            // The categories come from _uial, and every argument formatter below is the shared
            // empty formatter, so inserted names get no argument text.
            return _uial.GetInputAssistantCategories();
        }

        public IInputAssistantArgumentsFormatter ActionArgumentsFormatter
        {
            get
            {
                return EmptyInputAssistantArgumentsFormatter.SINGLETON;
            }
        }

        public IInputAssistantArgumentsFormatter FunctionArgumentsFormatter
        {
            get
            {
                return EmptyInputAssistantArgumentsFormatter.SINGLETON;
            }
        }

        public IInputAssistantArgumentsFormatter FunctionBlockArgumentsFormatter
        {
            get
            {
                return EmptyInputAssistantArgumentsFormatter.SINGLETON;
            }
        }

        public IInputAssistantArgumentsFormatter MethodArgumentsFormatter
        {
            get
            {
                return EmptyInputAssistantArgumentsFormatter.SINGLETON;
            }
        }

        public IInputAssistantArgumentsFormatter ProgramArgumentsFormatter
        {
            get
            {
                return EmptyInputAssistantArgumentsFormatter.SINGLETON;
            }
        }

        public void InputAssistantCompleted(string stText)
        {
            // The chosen text is handed to _uial, which inserts it into the current element.
            _uial.InputAssistantCompleted(stText);
        }

        public bool IsEnabled
        {
            get
            {
                return _uial.IsInputAssistantEnabled;
            }
        }
        #endregion

        #region Toolbox related
        private void OnFrameViewOpened(object sender, ViewEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            if (e.View == null)
            {
                throw new ArgumentException("e.View is null.");
            }

            // Only the first toolbox view is adopted; later ones are ignored while one is already
            // tracked.
            if (e.View is IToolBoxView && _toolBoxView == null)
            {
                _toolBoxView = (IToolBoxView)e.View;
            }
        }

        private void OnFrameViewClosed(object sender, ViewEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            if (e.View == null)
            {
                throw new ArgumentException("e.View is null.");
            }

            // Forgets the toolbox view when it closes, so the selected-tool properties fall back
            // to ctiNull and null.
            if (e.View == _toolBoxView)
            {
                _toolBoxView = null;
            }
        }
        #endregion

        #region false editing
        void OnEditing(object sender, CancelEventArgsEx e)
        {
            if (!AttemptToModify())
                e.Cancel(new ApplicationException("not modifiable"));
        }
        #endregion

        #region Online mode related
        /// <summary>
        /// Lets the user select the device or emulator whose values
        /// are to be displayed.
        /// </summary>
        /// <param name="uiServices"></param>
        /// <param name="onlineState"></param>
        /// <returns></returns>
        public bool SelectOnlineState(IOnlineUIServices uiServices, out OnlineState onlineState)
        {
            if (uiServices == null)
            {
                throw new ArgumentNullException("uiServices");
            }

            // The choice of device or emulator is left to the online UI services, for this
            // editor's project and object.
            return uiServices.SelectOnlineState(this.Editor.ProjectHandle, this.Editor.ObjectGuid, out onlineState);
        }

        public OnlineState OnlineState
        {
            get
            {
                return _onlineState;
            }

            set
            {
                // The state is stored first, because AdaptOnlineMode and the statement refresh
                // both read it through Offline and _onlineState.
                _onlineState = value;
                _uial.AdaptOnlineMode();
                InvokeHandleCurrentStatementChanged();
            }
        }
        #endregion

        #region Bookmarks/Breakpoints handling
        private void OnBookmarkSet(object sender, BookmarkEventArgs e)
        {
            // Every bookmark and breakpoint event repaints the canvas, whichever object it belongs
            // to.
            _gfxEdControl.Repaint();
        }

        private void OnBookmarkCleared(object sender, BookmarkEventArgs e)
        {
            _gfxEdControl.Repaint();
        }

        private void OnBreakpointSet(object sender, BPEventArgs e)
        {
            _gfxEdControl.Repaint();
        }

        private void OnBreakpointCleared(object sender, BPEventArgs e)
        {
            _gfxEdControl.Repaint();
        }

        private void OnBreakpointChanged(object sender, BPEventArgs e)
        {
            _gfxEdControl.Repaint();
        }

        private void OnCurrentStatementChanged(object sender, EventArgs e)
        {
            // Also called directly from InvokeHandleCurrentStatementChanged, so it assumes the
            // breakpoint manager exists even when no breakpoint event arrived.
            IBPManager breakpointMgr = (IBPManager)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IBPManager).FullName);
            Debug.Assert(breakpointMgr != null);

            int nCurrentProjectHandle;
            Guid currentApplication;
            long nCurrentLocation;
            int nCurrentLength;
            string stCurrentPath;
            string stPrgAssemblyKey;
            int nCallStackLevel;

            bool bCurrentStatement = breakpointMgr.GetCurrentStatement(_onlineState.OnlineApplication, out nCurrentProjectHandle,
                out currentApplication, out nCurrentLocation, out nCurrentLength, out stCurrentPath, out stPrgAssemblyKey,
                out nCallStackLevel);

            // Highlights only when the current statement belongs to this project, its application
            // GUID equals this editor's ObjectGuid, and its instance path equals this view's
            // instance path; the item id from the packed location is passed on, and -1 clears the
            // highlight.
            if (bCurrentStatement && nCurrentProjectHandle == this.Editor.ProjectHandle && currentApplication == this.Editor.ObjectGuid &&
                stCurrentPath == _onlineState.InstancePath)
            {
                long xTopChar;
                short rgTextIndex;
                PositionHelper.SplitPosition(nCurrentLocation, out xTopChar, out rgTextIndex);

                _uial.HandleCurrentStatementChanged(xTopChar);
            }
            else
            {
                _uial.HandleCurrentStatementChanged(-1);
            }
        }
        #endregion

        #region IPrintable implementation

        public Core.Printing.IPrintPainterEx CreatePrintPainter(long nPosition, int nLength)
        {
            // Without page selection the whole chart is printed from a cloned object on a separate
            // control and adapter, so printing does not disturb the on-screen view.
            if (this.SelectedPageIds == null)
            {
                CFCGfxEdControl gfxedc = new CFCGfxEdControl();
                this.GetObjectToRead();

                // The clone is given the same owner as the live object, as the original is still
                // needed in the print adapter.
                ICFCImplementationObject io = (ICFCImplementationObject)((ICloneable)this.GetImplementationObject(false)).Clone();
                ((Core.Objects.IEmbeddedObject)io).OwnerObject = ((Core.Objects.IEmbeddedObject)this.GetImplementationObject(false)).OwnerObject;

                GfxEdAdapter adapter = new GfxEdAdapter(this, gfxedc, true, false, false);

                // Hands the cloned object to the print adapter with the reload flag set, as a new
                // object would be passed.
                adapter.HandleCurrentImplementationObjectReplaced(io, true);

                float fZoom = OptionsHelper.PrintScale;
                // PrintFitMethod 1 gives a CFCPrintPainter; 0 and any other value give a
                // CFCPosterPrintPainter; both use PrintScale as their zoom.
                switch (OptionsHelper.PrintFitMethod)
                {
                    case 0:
                        return new CFCPosterPrintPainter(adapter, fZoom);
                    case 1:
                        return new CFCPrintPainter(adapter, fZoom);
                    default:
                        return new CFCPosterPrintPainter(adapter, fZoom);
                }
            }
            else
            {
                // Page-oriented charts are printed page by page from this editor itself.
                return new PageOrientedCFCPrintPainter(this);
            }

        }
        #endregion

        #region connection monitoring

        private void OnTimerTick(object sender, EventArgs e)
        {
            // Runs every 200 ms as long as the timer is enabled.
            _uial.HandleTimer();
        }

        #endregion connection monitoring

        private bool _bFlowControlEnabled;

        public bool FlowControlEnabled
        {
            get
            {
                return _bFlowControlEnabled;
            }
            set
            {
                // _uial is reloaded only when the value really changes; assigning the same value
                // does not trigger a reload.
                if (_bFlowControlEnabled != value)
                {
                    _uial.Reload();
                }
                _bFlowControlEnabled = value;
            }
        }

        /// <summary>
        /// called by the editor framework on change of visible state
        /// </summary>
        /// <param name="bVisible"></param>
        public void OnVisibilityChanged(bool bVisible)
        {
            // Visibility is passed on first, then online display and the statement highlight are
            // brought up to date for the newly shown or hidden view.
            _uial.SetVisible(bVisible);

            _uial.AdaptOnlineMode();
            InvokeHandleCurrentStatementChanged();
        }

        public void EnableVisibilityChangeNotification()
        {
            // Delegates to _uial, which then starts receiving visibility change notifications.
            _uial.EnableVisibilityChangedNotification();
        }

        #region groups
        internal bool CanCreateElementGroup
        {
            get
            {
                bool ret = true;
                
                // Grouping needs more than one selected item and none of them may already belong
                // to a group: three selected items with one grouped give false, and a single
                // selection gives false.
                if (_uial.GfxEdAdapter.SelectedItems != null && _uial.GfxEdAdapter.SelectedItems.Count() > 1)
                {
                    foreach (long selectedId in _uial.GfxEdAdapter.SelectedItems)
                    {
                        ICFCItem5 selectedItem = ImplementationObject.Find(selectedId) as ICFCItem5;
                        if (selectedItem != null && selectedItem.IsPartOfAGroup)
                        {
                            if (ret)
                                ret = false;
                        }
                    }
                    return ret;
                }

                return false;
            }
        }

        internal bool CanUngroupElements
        {
            get
            {
                // Ungrouping is possible exactly when the adapter reports a selected group.
                return SelectedGroup.HasValue;
            }
        }
        #endregion

        #region ExplicitRouting

        internal bool CanExplicitRouting
        {
            get
            {
                // Explicit routing needs at least one connection and no inline monitoring, that
                // is, an offline display.
                if (this.ImplementationObject.Items != null && this.ImplementationObject.Items.OfType<ICFCConnection>() != null &&
                    this.ImplementationObject.Items.OfType<ICFCConnection>().Count() > 0 && _uial.GfxEdAdapter.InlineMonitoring == null)
                    return true;
                else
                    return false;
            }
        }

        #endregion ExplicitRouting

        #region Add/Remove control point

        internal bool CanCreateControlpoint
        {
            get
            {
                // A control point can only be added on a routing-capable object that has paths, at
                // the last mouse-up point, where at least one connection passes and that is not a
                // joint.
                ICFCRoutingImplementationObject io = GetReducedImplementationObject(false) as ICFCRoutingImplementationObject;
                if (io != null && io.RoutingPaths.Count > 0)
                {
                    Point p = _uial.GfxEdAdapter.MousePositionOnUp;
                    IEnumerable<long> connectionIds = _uial.GfxEdAdapter.RoutingTable.GetConnectionIds(p.X, p.Y);

                    if (connectionIds.Count() > 0 && !_uial.GfxEdAdapter.RoutingTable.IsJoint(p.X, p.Y))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
        }

        internal bool CanRemoveControlpoint
        {
            get
            {
                ICFCRoutingImplementationObject io = GetReducedImplementationObject(false) as ICFCRoutingImplementationObject;
                if (io != null && io.RoutingPaths.Count > 0)
                {
                    Point pointGrid = _uial.GfxEdAdapter.MousePositionOnUp;

                    // Removing requires the mouse-up point to equal an existing control point
                    // exactly, in both X and Y.
                    return (from Point p in _uial.GfxEdAdapter.RoutingTable.GetCeckpoints() where p.X==pointGrid.X && p.Y==pointGrid.Y select p).Any<Point>();
                }
                return false;
            }
        }

        internal bool CanClearControlpoints
        {
            get
            {
                ICFCRoutingImplementationObject io = GetReducedImplementationObject(false) as ICFCRoutingImplementationObject;
                // Clearing only needs a routing-capable object, even if it has no paths yet.
                if (io != null)
                {
                    return true;
                }
                return false;
            }
        }

        internal void CreateControlpoint()
        {
            // Works at the last mouse-up point; the change goes straight to the adapter rather
            // than through PerformActions.
            Point point = _uial.GfxEdAdapter.MousePositionOnUp;
            _uial.GfxEdAdapter.CreateControlPoint(point);
        }

        internal void RemoveControlpoint()
        {
            Point point = _uial.GfxEdAdapter.MousePositionOnUp;
            _uial.GfxEdAdapter.RemoveControlPoint(point);
        }
        #endregion

        internal void CreateElementGroup()
        {
            if (AttemptToModify())
            {
                // Recorded for undo; SelectedGroup is read after the action, so the group
                // reselected afterwards is whatever the adapter reports at that point.
                PerformAction(new CreateElementGroupAction(this, _uial.GfxEdAdapter.SelectedItems), true, false);

                Guid? group = SelectedGroup;
                _uial.GfxEdAdapter.DeselectAll();
                _uial.GfxEdAdapter.SelectGroup(group);
            }
        }

        internal void UngroupElements()
        {
            if (AttemptToModify() && CanUngroupElements)
            {
                // Recorded for undo; afterwards both the group selection and the item selection
                // are cleared.
                PerformAction(new UngroupElementsAction(this), true, false);

                _uial.GfxEdAdapter.SelectedGroup = null;
                _uial.GfxEdAdapter.DeselectAll();
            }
        }

        #region InputPin Commands
        internal bool CanAddInputPin
        {
            get
            {
                return Can(_uial.AddInputPinToComplexElementExecutor);
            }
        }

        internal void AddInputPinToComplexElement()
        {
            // Adds an input pin through the executor and selects the affected items afterwards.
            PerformActions(_uial.AddInputPinToComplexElementExecutor, true, false);
        }
        #endregion

        #region OutputPin Commands
        internal bool CanAddOutputPin
        {
            get
            {
                return Can(_uial.AddOutputPinToComplexElementExecutor);
            }
        }

        internal void AddOutputPinToComplexElement()
        {
            // Adds an output pin through the executor and selects the affected items afterwards.
            PerformActions(_uial.AddOutputPinToComplexElementExecutor, true, false);
        }
        #endregion

        #region LockConnection commands
        internal bool CanUnlockConnections
        {
            get
            {
                long[] selectedIds = _uial.GfxEdAdapter.SelectedItems;
                ICFCConnectionPathTable paths = RoutingImplementationObject.RoutingPaths;
                ICFCRoutingConnection[] pathsOnPage;
                long? pageID;

                // The connections are looked up for a single page when exactly one page is
                // selected, otherwise with a null page id.
                if (SelectedPageIds == null || SelectedPageIds.Length != 1)
                {
                    pageID = null;
                }
                else
                {
                    pageID = SelectedPageIds[0];
                }

                pathsOnPage = paths.GetConnections(pageID);

                if (selectedIds == null || !selectedIds.Any<long>())
                {
                    return false;
                }
                if (pathsOnPage == null || !pathsOnPage.Any<ICFCRoutingConnection>())
                {
                    return false;
                }

                // True as soon as one selected connection has a routing path on that page that is
                // an ICFCRoutingConnection2 and is locked; paths of other types count as unlocked.
                foreach (ICFCConnection selectedConnection in _uial.GfxEdAdapter.GetSelectedConnections())
                {
                    ICFCRoutingConnection2 routingPath = pathsOnPage.FirstOrDefault<ICFCRoutingConnection>((ICFCRoutingConnection p) => { return p.ConnectionId == selectedConnection.Id; }) as ICFCRoutingConnection2;

                    if(routingPath!=null && routingPath.IsLocked)
                    {
                        return true;
                    }

                }

                return false;
            }
        }

        internal void UnlockConnections()
        {
            // Unlocks all selected connections through the adapter, without going through
            // PerformActions.
            _uial.GfxEdAdapter.UnlockConnections(_uial.GfxEdAdapter.GetSelectedConnections());
        }

        internal bool RoutingWithTimeout
        {
            get
            {
                return _bRoutingWithTimeout;
            }
            set
            {
                _bRoutingWithTimeout = value;
            }
        }
        #endregion

        #region IsExcludedFromBuild
        private static bool _IsExcludedFromBuild(IMetaObject metaObject)
        {
            // Newer language model managers answer directly; otherwise any build property with
            // ExcludeFromBuild set on the object marks it as excluded.
            if (SystemInstances.LanguageModelMgr is ILanguageModelManager17)
            {
                return ((ILanguageModelManager17)SystemInstances.LanguageModelMgr).IsExcludedFromBuild(metaObject.ProjectHandle, metaObject.ObjectGuid);
            }
            else
            {
                foreach (IObjectProperty property in metaObject.Properties)
                {
                    if (property is IBuildProperty && ((IBuildProperty)property).ExcludeFromBuild)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        internal bool IsExcludedFromBuild
        {
            get
            {
                IMetaObject metaObject = GetObjectToRead();
                // When there is no object to read, it counts as not excluded.
                if (metaObject != null)
                {
                    return _IsExcludedFromBuild(metaObject);
                }
                return false;
            }
        }
        #endregion

        #region UndoMangerActionBased

        public void BeginCompoundAction()
        {
            // The compound step has an empty description; every action added until
            // EndCompoundAction becomes one undo entry.
            _undoMgr.BeginCompoundAction(string.Empty);
        }

        public void EndCompoundAction()
        {
            _undoMgr.EndCompoundAction();
        }

        /// <summary>
        /// Performs a single action without its own AttemptToModify check, so callers check first.
        /// Unlike PerformActions, the reported ids are reselected only when restoreOldSelection is
        /// true.
        /// </summary>
        public void PerformAction(IUndoableAction action, bool recordForUndo, bool restoreOldSelection)
        {
            long[] ids = null;

            try
            {
                Cursor = Cursors.WaitCursor;
                _uial.BeginUpdate(true);

                object oTemp = action.Redo();

                if (oTemp is long[])
                    ids = (long[])oTemp;

                if (recordForUndo)
                    _undoMgr.AddAction(action);
            }
            finally
            {
                _uial.EndUpdate(true);
                Cursor = Cursors.Default;
                if (ids != null && ids.Length > 0)
                {

                    if (restoreOldSelection)
                    {
                        _uial.DeselectAll();
                        _uial.Select(ids, true);
                    }
                    InvalidateItems(ids);
                }
                else
                {
                    InvalidateAllItems();
                }
            }
        }
        #endregion


        public void PrepareValue(ICFCElement element)
        {
            if (element != null && this._uial.GfxEdAdapter.InlineMonitoring != null)
            {

                IChangeForceValueService ifservice = null;
                IOnlineVarRef onlvr = this._uial.GfxEdAdapter.InlineMonitoring.GetOnlineVarRef(element);
                string stWrongValueFormat;

                // Values can only be prepared for elements that are shown through inline
                // monitoring and whose expression has a type; other elements are ignored silently.
                if (onlvr == null || onlvr.Expression == null || onlvr.Expression.Type == null)
                    return;

                if (onlvr is IOnlineVarRef6 && (onlvr as IOnlineVarRef6).FlowControl)
                {
                    SystemInstances.Engine.MessageService.Error(Strings.FlowValuesCannotBeForcedOrWritten);
                    return;
                }

                // The variable is resolved from the element's first text, so the element must have
                // at least one text.
                ICFCText firstText = element.Texts[0] as ICFCText;
                Debug.Assert(firstText != null);

                IVarRef varRef = this._uial.GfxEdAdapter.InlineMonitoring.GetVarRef(firstText.Text);
                if (varRef == null)
                    return;

                // Complex addresses are ignored without a message, while constants produce an
                // error.
                if (varRef.AddressInfo is IComplexAddressInfo)
                    return;

                if (varRef.GetFlag(VarRefFlag.Constant))
                {
                    SystemInstances.Engine.MessageService.Error(SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), "CouldNotPrepareOrForceConstants"));
                    return;
                }

                object preparedValueTemp = null;

                // An enum expression that resolves to a constant value cannot be forced, so the
                // user gets an information message and no value is prepared.
                if (((IType)onlvr.Expression.Type).Class == TypeClass.ENUM && (onlvr as IOnlineVarRef6)!=null) // handling of enumeration: if string is complete expressen, then it cannt be forced -> no error message
                {
                    IOnlineVarRef6 onlvr6 = (onlvr as IOnlineVarRef6);
                    IMonitoringExpression monex = onlvr6.GetMonitoringExpression();
                    if (monex != null && monex.VarRef != null && monex.VarRef.ConstantValue!=null)
                    {
                        SystemInstances.Engine.MessageService.Information(SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), "CouldNotForceEnum"));
                        return;
                    }
                }

                if (onlvr.State != VarRefState.OK)
                {
                    SystemInstances.Engine.MessageService.Information(SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), "CouldNotForceInvalid"));
                    return;
                }

                // Booleans that are not forced do without a dialog: each call moves the prepared
                // value one step. With current value TRUE it goes none, FALSE, TRUE, none again;
                // with current value FALSE it goes none, TRUE, FALSE, none. The first call
                // therefore always prepares the opposite of the current value, and the unforce
                // markers count as none.
                if (((IType)onlvr.Expression.Type).Class == TypeClass.BOOL)
                {
                    if (onlvr.Forced)
                    {
                        // A forced boolean opens the force-value dialog instead, and its result is
                        // stored only if the dialog returns true.
                        ifservice = (IChangeForceValueService)ComponentManager.Singleton.CreateInstance(Common.GUID_FORCEVARIABLESERVICE);
                        Debug.Assert(ifservice != null);

                        preparedValueTemp = onlvr.PreparedValue;
                        if (ifservice.Invoke(((IExprement)onlvr.Expression).ToString(), onlvr.Expression.Type.ToString(), onlvr.Value.ToString(), ref preparedValueTemp, onlvr.Forced))
                            onlvr.PreparedValue = preparedValueTemp;
                    }
                    else
                    {
                        bool bValue = (bool)onlvr.Value;

                        bool? boolValue = null;
                        if (onlvr.PreparedValue != null)
                        {
                            if (onlvr.PreparedValue == PreparedValues.Unforce || onlvr.PreparedValue == PreparedValues.UnforceAndRestore)
                                boolValue = null;
                            else if (onlvr.PreparedValue is Boolean)
                                boolValue = (bool)onlvr.PreparedValue;
                        }

                        if (bValue)
                        {
                            if (boolValue == null) boolValue = false;
                            else if (boolValue == true) boolValue = null;
                            else /*boolValue==false*/ boolValue = true;
                        }
                        else
                        {
                            if (boolValue == null) boolValue = true;
                            else if (boolValue == true) boolValue = false;
                            else /*boolValue==false*/ boolValue = null;
                        }
                        onlvr.PreparedValue = boolValue;
                    }
                }
                else
                {
                    ifservice = (IChangeForceValueService)ComponentManager.Singleton.CreateInstance(Common.GUID_FORCEVARIABLESERVICE);
                    Debug.Assert(ifservice != null);

                    preparedValueTemp = onlvr.PreparedValue;

                    // For other types the dialog repeats: a value that cannot be assigned shows a
                    // type error and the dialog opens again with the rejected input; the loop ends
                    // after a successful assignment or when Invoke returns false.
                    while (ifservice.Invoke(((IExprement)onlvr.Expression).ToString(), onlvr.Expression.Type.ToString(), onlvr.Value.ToString(), ref preparedValueTemp, onlvr.Forced))
                    {
                        try
                        {
                            onlvr.PreparedValue = preparedValueTemp;
                        }
                        catch
                        {
                            stWrongValueFormat = string.Format(SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), "WrongValueType"), onlvr.Expression.Type);

                            SystemInstances.Engine.MessageService.Error(stWrongValueFormat);

                            
                            continue;
                        }

                        break;
                    }
                }
            }
        }
        #region Makro commands

        /// <summary>
        /// Serialises the items into a binary archive with Unicode encoding and places the bytes
        /// under the given clipboard format; ExtractFromDataObject reads them back.
        /// </summary>
        public IDataObject CreateDataObject(ICFCItem[] items, string format)
        {
            CFCClipboardItemList lst = new CFCClipboardItemList(items);

            IArchiveWriter writer = (IArchiveWriter)ComponentManager.Singleton.CreateInstance(Common.GUID_BINARYARCHIVEWRITER);
            Debug.Assert(writer != null);

            ChunkedMemoryStream ms = new ChunkedMemoryStream();
            writer.Initialize(ms, Encoding.Unicode);
            writer.Save(lst);

            ms.Close();

            byte[] buffer = ms.ToArray();

            DataObject dtaObj = new DataObject(format, buffer);

            return dtaObj;

        }

        public ICFCItem[] ExtractFromDataObject(IDataObject dataObject, string format)
        {
            // A null data object, or a missing or non-byte payload in this format, gives null.
            byte[] buffer = dataObject != null ? dataObject.GetData(format) as byte[] : null;

            if (buffer == null)
                return null;

            ChunkedMemoryStream ms = new ChunkedMemoryStream(buffer);

            IArchiveReader reader = (IArchiveReader)ComponentManager.Singleton.CreateInstance(Common.GUID_BINARYARCHIVEREADER);
            Debug.Assert(reader != null);

            reader.Initialize(ms);

            // Anything other than a clipboard item list in the archive also gives null.
            CFCClipboardItemList lst = reader.Load() as CFCClipboardItemList;

            if (lst == null)
            {
                return null;
            }

            return lst.Items;
        }

        #endregion

        #region MultiSelection

        public long[] SelectedPageIds
        {
            get
            {
                return _uial.SelectedPageIds;
            }
            set
            {
                _uial.SelectedPageIds = value;

                // The event fires only on a real change: null to non-null, non-null to null, or
                // different contents. For example, last { 0 } and new { 3 } raise it and store { 3
                // }; null tests come before SequenceEqual, which must not receive null.
                if ((_lastSelectedPagesIds == null && value != null) || (_lastSelectedPagesIds != null && value == null) || (_lastSelectedPagesIds != null && !_lastSelectedPagesIds.SequenceEqual(value)))
                {

                    OnSelectedPageIdChanged();
                    _lastSelectedPagesIds = value;
                }
            }
        }

        public int[] SelectedPageIndices
        {
            get
            {
                return _uial.SelectedPageIndices;
            }
            set
            {
                // Selecting by index does not raise SelectedPageIdChanged.
                _uial.SelectedPageIndices = value;

            }
        }
        #endregion

        #region IAutoRenameContext implementation
        public string LastAutoName
        {
            get
            {
                return _stLastAutoName;
            }
            set
            {
                // Plain storage for the last automatically generated name; nothing in this class
                // reads or sets it.
                _stLastAutoName = value;
            }
        }
        #endregion

        #region IHasAssociatedOnlineHelpTopic implementation

        /// <summary>
        /// Get the keyword for the online help
        /// </summary>
        /// <returns>the keyword for the online help</returns>
        public string GetOnlineHelpKeyword()
        {

            // get current selecion
            long nSelectionPos;
            int nSelectionLength;
            this.GetSelection(out nSelectionPos, out nSelectionLength);

            // Asks the object's content for the text at the current selection, treating it as
            // IFindReplace2; any failure, including a wrong type, gives null.
            try
            {
                // get current Textposition
                IMetaObject metaObject = GetObjectToRead();
                if (metaObject != null)
                {
                    return ((IFindReplace2)metaObject.Object).GetContentString(ref nSelectionPos, ref nSelectionLength, true);
                }
            }
            catch { }

            // not possible
            return null;

        }

        public string GetOnlineHelpUrl()
        {
            return null;
        }
        #endregion IHasAssociatedOnlineHelpTopic implementation

        public ICFCRoutingImplementationObject RoutingImplementationObject
        {
            get
            {
                // Null when the implementation object does not support routing.
                return this.ImplementationObject as ICFCRoutingImplementationObject;
            }
        }

        public AdviseToRoutingMode AdviseRoutingMode
        {
            get
            {
                // Reflects the decision made during the most recent AttemptToModify call.
                return _bAdviseToRoutingMode;
            }
        }

        public Guid? SelectedGroup
        {
            get
            {
                return this._uial.GfxEdAdapter.SelectedGroup;
            }
            set
            {
                this._uial.GfxEdAdapter.SelectedGroup = value;
            }
        }

        internal void RefreshListView()
        {
            // Repaints the list without rebuilding it; ReloadListView rebuilds it through the page
            // adapter, and both do nothing while the list is hidden.
            if (this._pageSelectionListView.Visible)
                this._pageSelectionListView.Invalidate();
        }

        internal void ReloadListView()
        {
            if (this._pageSelectionListView.Visible)
                this._uial.ReloadPageSelectionAdapter();
        }

        #region INotifyOnly
        public bool NotifyOnly()
        {
            return false;
        }
        #endregion

        private void InvokeHandleCurrentStatementChanged()
        {
            // Pulls the current statement only for an online instance view, and only when no
            // current position is marked yet, that is, while CurrentPositionId is below zero.
            if (_onlineState.InstancePath != null)
            {
                if (_uial.GfxEdAdapter.CurrentPositionId < 0)
                {
                    OnCurrentStatementChanged(this, EventArgs.Empty);
                }
            }
        }

        public bool UndoableReplace(long nPosition, int nLength, string stReplacement)
        {
            long itemId;
            short texId;
            bool bSuccess = false;

            // The position holds the item id and the character offset inside that item's text.
            PositionHelper.SplitPosition(nPosition, out itemId, out texId);
            // get the impl object
            ICFCText item = this.ImplementationObject.Find(itemId) as ICFCText;

            if (item != null && item.Modifiable)
            {
                // Removes and then inserts at the same offset: for "a := b;" with offset 5, length
                // 1 and replacement "c", the result is "a := c;".
                string stText = item.Text;
                stText = stText.Remove(texId, nLength);
                stText = stText.Insert(texId, stReplacement);

                // the replacement is undoable
                PerformAction(new ChangeTextAction(this, itemId, stText, true), true, true);
                // Succeeds only for an existing, modifiable text item; the change is recorded for
                // undo and the touched item is reselected.
                bSuccess = true;
            }
            return bSuccess;
        }

        #region Explicit routing

        internal void ExplicitRouting()
        {
            // Routing runs entirely in the adapter; this editor adds no undo handling of its own.
            this._uial.GfxEdAdapter.ExplicitRouting();
        }

        internal void ClearCheckpoints()
        {
            this._uial.GfxEdAdapter.ClearControlPoints();
        }

        #endregion

        public ICFCViewModel ViewModel
        {
            get
            {
                // The adapter itself is the view model, so callers share its live state.
                return this._uial.GfxEdAdapter;
            }
        }

        private void OnZoomFactorChanged(object sender, EventArgs e)
        {
            float fNewZoom = this._gfxEdControl.ZoomFactor;

            // The zoom is stored per object GUID, and OnLoad restores it from there.
            OptionsEditorView.SetZoomFactor(this.ObjectGuid, fNewZoom);

            //check if editors with nonexisting project objects are stored
            Guid[] guids = OptionsEditorView.GetAllEditorViews;
            // Prunes the stored zoom entries for objects that no longer exist in this editor's
            // project, so the saved options do not keep stale objects.
            foreach (Guid guid in guids)
            {
                if (!SystemInstances.ObjectMgr.ExistsObject(this.ProjectHandle, guid))
                {
                    OptionsEditorView.RemoveObject(guid);
                }
            }
        }

        public void RaiseSelectionChanged(CFCSelectionChangedEventArgs e)
        {
            // Public counterpart of OnSelectionChanged, for raising the event from outside; it is
            // not virtual.
            if (SelectionChanged != null)
                SelectionChanged(this, e);
        }
    }
}
