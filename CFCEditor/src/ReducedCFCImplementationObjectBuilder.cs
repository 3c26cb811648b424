using System;
using System.Linq;

using PELTELOR.ElreVia.CFCObject;

using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor {
    /// <summary>
    /// Visitor that collects the items of one page (elements, optionally the page itself, and
    /// connections between collected items) into a flat list for a reduced implementation object.
    /// </summary>
    internal class ReducedCFCImplementationObjectBuilder : AbstractCFCItemVisitor {

        long _selectedPageId;

        bool _includePage;

        LList<ICFCItem> _items = new LList<ICFCItem>();

        /// <summary>
        /// Keyed by item id so a repeated visit of the same item overwrites instead of adding a
        /// second entry; it is also the lookup used to decide which connections survive.
        /// </summary>
        LDictionary<long, ICFCItem> _itemsById = new LDictionary<long, ICFCItem>();

        LList<ICFCConnection> _pendingConnections = new LList<ICFCConnection>();

        internal ReducedCFCImplementationObjectBuilder(long selectedPageId, bool includePage) {

            _selectedPageId = selectedPageId;
            _includePage = includePage;
        }

        internal LList<ICFCItem> Items {

            get {

                return _items;
            }
        }

        /// <summary>
        /// Connections are only queued here; they are filtered in DoActionFinal once every element
        /// of the page has been seen.
        /// </summary>
        protected override void DoAction(ICFCConnection item) {

            // We cannot process connections here since we do not know yet if their source/destination pins are actually added AND will remain the sources/destinations of the connections after they are actually included...
            _pendingConnections.Add(item);
        }

        protected override bool DoAction(ICFCElement item) {

            ICFCElement2 element2 = item as ICFCElement2;

            if (element2 == null) {

                throw new InvalidOperationException("Elements on a page-oriented CFC must implement ICFCElement2.");

            }

            if (element2.OwningPageId == _selectedPageId) {

                _items.Add(element2);
 
                // In this way we prevent items from being added twice, which may occur in the unfixed state of ELREVIA V3.5 SP6 Patch 1 and 2...
                _itemsById[element2.Id] = element2;
            }

            // Returning false here and in the page overload stops the visitor from descending
            // further into this item.
            return false;
        }
 
        protected override bool DoAction(ICFCPage item) {

            // This can only happen when the reduced ImplementationObject is exported to XML...
            if (_includePage && item.Id == _selectedPageId) {

                _items.Add(item);

                // See above, in DoAction(ICFCElement...)...
                _itemsById[item.Id] = item;
            }

            return false;
        }

        /// <summary>
        /// Runs after all items are visited, so _itemsById is complete. A connection is kept only
        /// if both pin owners are ICFCItems whose ids were collected; a null pin, a null owning
        /// list or an owner on another page drops it.
        /// </summary>
        protected override void DoActionFinal(ICFCImplementationObject item) {

            // Add pending connections whose source and destination element are present again...
            foreach (ICFCConnection con in _pendingConnections) {

                // For example, a connection from an element on the selected page to one on another
                // page is skipped, because the destination owner's id is absent.
                if ((con.SourcePin != null) && (con.SourcePin.OwningList != null) && (con.SourcePin.OwningList.Owner is ICFCItem) && _itemsById.ContainsKey(((ICFCItem) con.SourcePin.OwningList.Owner).Id) &&
                    (con.DestinationPin != null) && (con.DestinationPin.OwningList != null) && (con.DestinationPin.OwningList.Owner is ICFCItem) && _itemsById.ContainsKey(((ICFCItem) con.DestinationPin.OwningList.Owner).Id)) {

                    _items.Add(con);

                    // See above, in DoAction(ICFCElement...)...
                    _itemsById[con.Id] = con;
                }
            }
        }
    }
}
