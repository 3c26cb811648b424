using System;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.CFCObject;
using System.Collections.Generic;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor {
    /// <summary>
    /// Base class for all CFC-Editor-Actions that can be put on the Undo-Stack.
    /// Set up to be extended by derived Action classes by providing basic Undo/Redo-mechanisms and basic functions to set Page-Ids
    /// </summary>
    internal abstract class AbstractAction : IUndoableAction, IPageAffectedAction {
        /// <summary>
        /// Reference to the Host for the CFC-Editor where the action is meant to be executed.
        /// </summary>
        protected IHost _host;
        /// <summary>
        /// The id(s) of all pages that might have been affected by this action
        /// </summary>
        long[] _affectedPageIds;

        /// <summary>
        /// Description for the action to be put on the Undo-Stack
        /// </summary>
        public abstract string Description { get; }

        /// <summary>
        /// Method to undo the changes this action does on the CFC-ImplementationObject
        /// </summary>
        public abstract object Undo();

        /// <summary>
        /// Method to redo the changes this action does on the CFC-ImplementationObject
        /// </summary>
        public abstract object Redo();

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="host">Reference to the Host for the CFC-Editor where the action is meant to be executed.</param>
        public AbstractAction(IHost host) {
            if (host == null)
                throw new ArgumentNullException("host");
            _host = host;
			// The page selection is captured once, at construction, so AffectedPageIds reports the
			// pages selected when the action was made, not those selected later.
			_affectedPageIds = _host.SelectedPageIds;
        }
        #endregion

        #region Protected Functions
        /// <summary>
        /// Preliminary checks whether we can modify the implementation object
        /// </summary>
        /// <returns>Modifyable ICFCImplementationObject</returns>
        protected ICFCImplementationObject GetModifiableImplementationObject() {
            // Ask the host for permission to modify first; if it refuses, throw so that no change
            // is made.
            if (!_host.AttemptToModify())
                throw new InvalidOperationException("Cannot modify this object.");
            return _host.ImplementationObject;
        }

        /// <summary>
        /// Apply a given page id to an element
        /// </summary>
        /// <param name="item">ICFCElement2 to assign the page id to</param>
        protected void AssignPageId(ICFCItem item) {
            // With no page selection the element is detached from any page; a plain ICFCElement is
            // left as it is here.
            if (_host.SelectedPageIds == null) {
                if (item is ICFCElement2)
                    ((ICFCElement2)item).OwningPage = null;
            }
            else {
                if (item is ICFCElement2) {
                    // A new element must belong to exactly one page; an empty selection or one
                    // with two or more pages throws instead of choosing one.
                    if (_host.SelectedPageIds.Length != 1)
                        throw new InvalidOperationException("None or multiple pages selected.");
                    long id = _host.SelectedPageIds[0];
                    // If the id does not resolve to a page, OwningPage is set to null.
                    ICFCPage page = _host.ImplementationObject.Find(id) as ICFCPage;
                    ((ICFCElement2)item).OwningPage = page;
                }
                else if (item is ICFCElement) {
                    // A page is selected but the element cannot record an owning page, so it is
                    // rejected rather than placed silently off the page.
                    throw new InvalidOperationException("Element being dropped on a page does not implement ICFCElement2.");
                }
            }
        }

        internal static T CreateCloneOfPrototypeItem<T>(T prototypeItem, ICFCImplementationObject implObj, bool bAlwaysAssignNewIds) where T : ICFCItem {
            // A null prototype or implementation object yields default(T) instead of throwing.
            if ( prototypeItem == null || implObj == null )
                return default(T);
            // Ids are assigned on the prototype itself before cloning, so the clone carries them.
            // Without alwaysAssignNewIds, only items lacking ids may receive them.
            AssurePrototypeHasIds(prototypeItem, implObj, bAlwaysAssignNewIds);
            return (T)prototypeItem.Clone();
        }

        private static void AssurePrototypeHasIds(ICFCItem prototypeItem, ICFCImplementationObject implObj, bool alwaysAssignNewIds) {
            prototypeItem.Accept(new AssignIdsVisitor(implObj, alwaysAssignNewIds));
        }
        #endregion

        #region IUndoableAction-Interface
        /// <summary>
        /// Currently not available
        /// </summary>
        public bool Merge(IUndoableAction action) {
            // Actions are never merged; each stays a separate undo step.
            return false;
        }
        #endregion

        #region IPageAffectedAction-Interface
        public long[] AffectedPageIds {
            get { return _affectedPageIds; }
        }
        #endregion
    }

    /// <summary>
    /// CFC-Editor action base class for routing operations.
    /// </summary>
    internal abstract class AbstractRoutingAction : AbstractAction {
        protected ICFCRoutingImplementationObject _impl;
        protected ICFCConnectionPathTable _connectionTable;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="implementationObject">Object where the operation is meant to be executed.</param>
        public AbstractRoutingAction(IHost host, ICFCRoutingImplementationObject implementationObject)
            : base(host) {
            if (implementationObject == null)
                throw new ArgumentNullException("implementation object");
            _impl = implementationObject;
            // Snapshot of the routing table taken at construction, before any change, so Undo can
            // bring back the routing as it was. It is cloned so later edits to the live table
            // cannot alter it.
            _connectionTable = (ICFCConnectionPathTable)((ICloneable)implementationObject.RoutingPaths).Clone();
        }

        #region IUndoableAction
        /// <summary>
        /// Method to undo the changes this action does on the CFC-ImplementationObject.
        /// </summary>
        public override object Undo() {
            // Undo only restores routing paths and always returns null; if the reduced object does
            // not support routing, nothing is restored.
            ICFCRoutingImplementationObject impl = _host.GetReducedImplementationObject(false) as ICFCRoutingImplementationObject;
            if (impl != null)
                impl.RoutingPaths = (ICFCConnectionPathTable)((ICloneable)_connectionTable).Clone();
            return null;
        }
        #endregion
    }
}
