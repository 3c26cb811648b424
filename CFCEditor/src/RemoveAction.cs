/*
 * Removes connections, element boxes, pages and pins from the model as one undoable step. The
 * constructor decides once which items go and which list owns each one: either the implementation
 * object's top-level Items or an element's Inputs, Outputs or Texts. That owner is recorded as an
 * OwningListDescriptor. Redo removes the items in that fixed order, drops their connection paths
 * from the routing table and records each item's position as it goes. Undo reinserts clones in
 * reverse order at those positions and, when a table was given, restores a copy of the routing
 * table taken at construction. Redo must run before Undo, because only Redo fills in the
 * positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Reflection;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Utilities;


namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>
    /// This actions removes
    ///  -a connection
    ///  -a box
    ///  -a pin
    /// of a model.
    /// </summary>
    class RemoveAction : AbstractAction
    {
        #region construction
        /// <summary>
        /// Creates a remove action.
        /// </summary>
        /// <param name="itemIds">An array of id's of items that should be removed.</param>
        /// <param name="bAutoRemoveConnectedItems">If true, these items might be, in addition to the ones specified 
        /// in &quot;<i>itemIds</i>&quot;, other items e.g. connections connected to these items.</param> 
        public RemoveAction(IHost host, long[] itemIds, bool bAutoRemoveConnectedItems, ICFCConnectionPathTable routingTable)
            : base(host)
        {
            // The items to remove are collected from the modifiable object, the same one that Redo
            // and Undo later change.
            ICFCImplementationObject implObj = GetModifiableImplementationObject();
            Debug.Assert(implObj != null);

            // Keyed by item id, so an item reached twice is stored only once and the later
            // assignment just replaces its descriptor. For example, a connection shared by two
            // removed boxes, or an id listed twice in itemIds, ends up as a single entry.
            LDictionary<long, OwningListDescriptor> items = new LDictionary<long, OwningListDescriptor>();
            // Per element, the two dictionaries count how many input and output pins this
            // constructor has already scheduled for removal, so the element's minimum pin counts
            // still hold once all of them are gone. The two ints are working copies that are
            // reloaded for each pin.
            int nInputOffset = 0, nOutputOffset = 0;
            Dictionary<long, int> inputOffsets = new Dictionary<long, int>();
            Dictionary<long, int> outputOffsets = new Dictionary<long, int>();

            // A clone is kept because Redo changes the live table, and Undo copies this snapshot
            // back. With a null table, Undo leaves the routing paths untouched.
            if (routingTable != null)
                _routingTable = (ICFCConnectionPathTable)routingTable.Clone(); 

            // 1. sondern alle Items heraus, die Connections sind.
            //    Sondern auch alle ICFCElements und ICFCPages heraus, wenn auto-Parameter TRUE ist.
            foreach (long itemId in itemIds)
            {
                ICFCItem item = implObj.Find(itemId);
                Debug.Assert(item != null);
                // Connections, elements and pages all live in the top-level Items list. Pins are
                // left for the second pass, which needs the complete set from this pass to know
                // which boxes are already going.
                if (item is ICFCConnection)
                {
                    items[item.Id] = new OwningListDescriptor(implObj);
                }
                else if (item is ICFCElement)
                {
                    items[item.Id] = new OwningListDescriptor(implObj);

                    // With the flag set, every connection attached to the box is scheduled as
                    // well, so attached connections go together with the box.
                    if (bAutoRemoveConnectedItems)
                    {
                        foreach (ICFCConnection connectedConnection in Common.GetAssociatedConnections(implObj, (ICFCElement)item))
                        {
                            items[connectedConnection.Id] = new OwningListDescriptor(implObj);
                        }
                    }
                }
                else if (item is ICFCPage)
                {
                    items[item.Id] = new OwningListDescriptor(implObj);

                    if (bAutoRemoveConnectedItems)
                    {
                        // Every element whose OwningPageId is this page is scheduled together with
                        // its connections, so removing a page takes its contents along.
                        foreach (ICFCItem otherItem in implObj.Items)
                        {
                            if (otherItem is ICFCElement2 && ((ICFCElement2)otherItem).OwningPageId == item.Id)
                            {
                                items[otherItem.Id] = new OwningListDescriptor(implObj);

                                foreach (ICFCConnection connectedConnection in Common.GetAssociatedConnections(implObj, (ICFCElement)otherItem))
                                {
                                    items[connectedConnection.Id] = new OwningListDescriptor(implObj);
                                }
                            }
                        }
                    }
                }
            }

            // 2. Sondern alle Pins, die in Items values haben und deren zugehörigen Element-
            //    boxes nicht bereits mitgelöscht werden.
            foreach (long itemId in itemIds)
            {
                ICFCItem item = implObj.Find(itemId);
                Debug.Assert(item != null);
                if (item is ICFCPin)
                {
                    // Pins are considered only when the flag is set. With the flag cleared, a pin
                    // id in itemIds adds no entry at all.
                    if (bAutoRemoveConnectedItems)
                    {
                        ICFCPin pin = (ICFCPin)item;
                        ICFCElement element = pin.OwningList.Owner as ICFCElement;
                        Debug.Assert(element != null);
                        // A pin of a box that is already scheduled needs no entry of its own,
                        // because it goes with the box.
                        if (!items.ContainsKey(element.Id))
                        {
                            IList<ICFCConnection> connections = Common.GetAssociatedConnections(implObj, pin);
                            Debug.Assert(connections != null);
                            // A connected pin is not removed itself; only its connections are
                            // scheduled, and the pin stays on the element.
                            if (connections.Count > 0)
                            {
                                foreach (ICFCConnection connection in connections)
                                {
                                    items[connection.Id] = new OwningListDescriptor(implObj);
                                }
                            }
                            else  // no connection at that pin
                            {
                                // TryGetValue sets the out value to 0 for an element not seen yet,
                                // so a count never carries over from a different element.
                                inputOffsets.TryGetValue(element.Id, out nInputOffset);
                                outputOffsets.TryGetValue(element.Id, out nOutputOffset);
                                switch (pin.Direction)
                                {
                                    // InputAndOutput pins fall through and are treated as inputs.
                                    case PinDirection.InputAndOutput:
                                    case PinDirection.Input:
                                        // The pin is skipped when removing it would leave fewer
                                        // than the minimum number of pins. Example: with 3 inputs
                                        // and MinInputPinCount 2, the first free input gives 3-0-1
                                        // = 2 ≥ 2, so it is scheduled and the offset becomes 1. A
                                        // second free input gives 3-1-1 = 1 < 2, so it stays.
                                        if ((element.Inputs.Count - nInputOffset - 1) >= element.MinInputPinCount)
                                        {
                                            int nIndex = element.Inputs.IndexOf(pin);
                                            items[pin.Id] = new OwningListDescriptor(element, "Inputs");
                                            // Texts holds all input labels first and then the
                                            // output labels, so an input pin at index n pairs with
                                            // Texts[n]. Both the pin and its label are removed
                                            // from the element's own lists.
                                            items[element.Texts[nIndex].Id] = new OwningListDescriptor(element, "Texts");
                                            ++nInputOffset;
                                            inputOffsets[element.Id] = nInputOffset;
                                        }
                                        break;
                                    case PinDirection.Output:
                                        if ((element.Outputs.Count - nOutputOffset - 1) >= element.MinOutputPinCount)
                                        {
                                            int nIndex = element.Outputs.IndexOf(pin);
                                            items[pin.Id] = new OwningListDescriptor(element, "Outputs");
                                            // Output labels follow all input labels. With 2
                                            // inputs, output pin 1 pairs with Texts[3].
                                            items[element.Texts[element.Inputs.Count + nIndex].Id] = new OwningListDescriptor(element, "Texts");
                                            ++nOutputOffset;
                                            outputOffsets[element.Id] = nOutputOffset;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }

            }

            // The three arrays run in parallel. _indices stays all zero until Redo records the
            // real positions.
            _items = new ICFCItem[items.Count];
            _owningListDescriptors = new OwningListDescriptor[items.Count];
            _indices = new int[items.Count];
            int nIdx = 0;
            foreach (KeyValuePair<long, OwningListDescriptor> pair in items)
            {
                // Each item is looked up again in the live model and kept as the object that Redo
                // removes and Undo clones.
                _items[nIdx] = implObj.Find(pair.Key);
                _owningListDescriptors[nIdx] = pair.Value;
                ++nIdx;
            }
        }
        #endregion

        #region fields
        ICFCItem[] _items;  // never empty
        OwningListDescriptor[] _owningListDescriptors;
        int[] _indices;
        ICFCConnectionPathTable _routingTable;
        #endregion

        #region private class OwningListDescriptor

        /// <summary>
        /// Describes an owning of a list of items, i.e. the owner item and the method to access the list.
        /// </summary>
        private class OwningListDescriptor
        {
            /// <summary>
            /// Creates a new instance of the <see cref="OwningListDescriptor"/> class.
            /// </summary>
            /// <param name="ownerItem">The ICFCItem that owns the link.</param>
            /// <param name="stListPropertyName">The name of the ICFCItem2 property that holds the list.</param>
            public OwningListDescriptor(ICFCItem ownerItem, string stListPropertyName)
            {
                // Both arguments are required, because the owner's id and the list getter are both
                // needed later.
                if (ownerItem == null)
                    throw new ArgumentNullException("ownerItem");
                if (stListPropertyName == null)
                    throw new ArgumentNullException("stListPropertyName");

                // Only the owner's id is kept, not the object, so GetOwningList resolves the owner
                // at call time.
                _ownerItemId = ownerItem.Id;
                // The getter is resolved by reflection on the owner's runtime type. If that type
                // has no property of this name, GetProperty returns null and the chained call
                // throws NullReferenceException.
                _getListMethod = ownerItem.GetType().GetProperty(stListPropertyName).GetGetMethod();
            }

            /// <summary>
            /// Creates a descriptor for the top-level item list of the implementation object.
            /// </summary>
            /// <param name="ownerImplObj">The implementation object that owns the list.</param>
            public OwningListDescriptor(ICFCImplementationObject ownerImplObj)
            {
                // The owner id -1 stands for the implementation object itself. The getter is taken
                // from the interface, so it can be invoked directly on whatever implementation
                // object GetOwningList receives.
                _ownerItemId = -1;
                _getListMethod = typeof(ICFCImplementationObject).GetProperty("Items").GetGetMethod();
            }

            /// <summary>
            /// Returns the list owned by the ICFCItem that owns the link.
            /// </summary>
            /// <param name="implObj">The top-level implementation object.</param>
            public ICFCItemList GetOwningList(ICFCImplementationObject implObj)
            {
                // Any negative owner id selects the top-level Items list, which is read from
                // implObj itself.
                if (_ownerItemId < 0)
                {
                    return (ICFCItemList)_getListMethod.Invoke(implObj, null);
                }

                // The owner is found by id on each call, so the descriptor holds no reference to a
                // model object.
                ICFCItem item = implObj.Find(_ownerItemId);
                Debug.Assert(item != null);
                return (ICFCItemList)_getListMethod.Invoke(item, null);
            }


            long _ownerItemId;
            MethodInfo _getListMethod;
        }

        #endregion

        #region interface IUndoAction

        /// <summary>
        /// Gets a short description for the action.
        /// </summary>
        public override string Description
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Undo the action.
        /// </summary>
        /// <returns>The modified items</returns>
        public override object Undo()
        {
            ICFCImplementationObject implObj = GetModifiableImplementationObject();

            #region sanity checks
            Debug.Assert(implObj != null);
            Debug.Assert(_items != null);
            Debug.Assert(_owningListDescriptors != null);
            Debug.Assert(_indices != null);
            Debug.Assert(_items.Length == _owningListDescriptors.Length);
            Debug.Assert(_items.Length == _indices.Length);
            #endregion

            // 1. reinsert items in the reversed order as they were removed
            long[] itemIds = new long[_items.Length];
            // Walking backwards restores the original positions, because each index was recorded
            // after the earlier removals. Example: from [A,B,C], Redo removes A at 0 and then C at
            // 1 of [B,C]. Undo inserts C at 1 to get [B,C], then A at 0 to get [A,B,C].
            for (int nIdx = _items.Length - 1; nIdx >= 0; --nIdx)
            {
                itemIds[nIdx] = _items[nIdx].Id;

                // A clone of the stored item is inserted rather than the stored object itself.
                ICFCItem item = AbstractAction.CreateCloneOfPrototypeItem<ICFCItem>(_items[nIdx], implObj, false);
                _owningListDescriptors[nIdx].GetOwningList(implObj).Insert(_indices[nIdx], item);
            }

            // The snapshot is cloned again so that it stays unchanged for any later Undo.
            if (implObj is ICFCRoutingImplementationObject && _routingTable != null)
            {
                ((ICFCRoutingImplementationObject)implObj).RoutingPaths = (ICFCConnectionPathTable)_routingTable.Clone();
            }

            return itemIds;
        }


        /// <summary>
        /// Do (repeat) the action.
        /// </summary>
        /// <returns>The modified items</returns>
        public override object Redo()
        {
            ICFCImplementationObject implObj = GetModifiableImplementationObject();

            #region sanity checks
            Debug.Assert(implObj != null);
            Debug.Assert(_items != null);
            Debug.Assert(_owningListDescriptors != null);
            Debug.Assert(_indices != null);
            Debug.Assert(_items.Length == _owningListDescriptors.Length);
            Debug.Assert(_items.Length == _indices.Length);
            #endregion

            // 1. Remove items
            for (int nIdx = 0; nIdx < _items.Length; ++nIdx)
            {
                // A connection's path is dropped from the routing table before the connection
                // leaves the model.
                if (_items[nIdx] is ICFCConnection)
                {
                    ICFCConnection con = _items[nIdx] as ICFCConnection;
                    if (con != null && implObj is ICFCRoutingImplementationObject)
                    {
                        Common.RemoveConnectionOutOfRoutingTable(((ICFCRoutingImplementationObject)implObj).RoutingPaths, (ICFCConnection)con, true);
                    }
                }
                else if (_items[nIdx] is ICFCPin && implObj is ICFCRoutingImplementationObject)
                {
                    // For a pin, the routing paths of all connections of its owning box are
                    // dropped, not only those at this pin.
                    ICFCElement iCFCElement = (_items[nIdx] as ICFCPin).OwningList.Owner as ICFCElement;
                    if (iCFCElement != null)
                    {
                        Common.RemoveAllAssociatedConnectionsOutOfRoutingTable(implObj as ICFCRoutingImplementationObject, iCFCElement);
                    }
                }
                ICFCItemList list = _owningListDescriptors[nIdx].GetOwningList(implObj);
                Debug.Assert(list != null);
                // The position is taken just before removal, so it already reflects earlier
                // removals in this loop; Undo's reverse walk relies on that.
                _indices[nIdx] = list.IndexOf(_items[nIdx]);
                Debug.Assert(_indices[nIdx] >= 0);
                list.RemoveAt(_indices[nIdx]);
            }
            // The ids of all removed items are returned, in removal order, as the modified items.
            return _items.Select(p => p.Id).ToArray();
        }
        #endregion
    }
}
