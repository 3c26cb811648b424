/*
 * Removes one input or output pin from a complex element as an undoable step, together with its
 * label in the element's Texts list and the connections attached to it. The constructor captures
 * the pin, its text, the attached connections and each connection's position in the top-level
 * Items list. Redo removes them, and Undo reinserts clones at the stored positions. After either
 * direction, the element's connections are dropped from the routing table.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Utilities;


namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>
    /// This action removes a pin from a  <see cref="ICFCComplexElement"/>.
    /// </summary>
    class RemovePinFromComplexElementAction : AbstractAction
    {
        #region construction

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="itemId">The id of the ICFCComplexElement.</param>
        /// <param name="nIndex">The index of the pin and its associated ICFCText structure to be removed.</param>
        /// <param name="bInput">TRUE if an input pin should be removed, false if an output pin should be removed.</param>
        public RemovePinFromComplexElementAction(IHost host, long itemId, int nIndex, bool bInput)
            : base (host)
        {
            ICFCImplementationObject impl = GetModifiableImplementationObject();
            ICFCElement ele = impl != null ? impl.Find(itemId) as ICFCElement : null;
            if (ele == null)
                throw new ArgumentNullException("element");

            _nItemId = ele.Id;
            _nIndex = nIndex;
            _bInput = bInput;

            if (_bInput)
            {
                // Input labels come first in Texts, so an input pin's text shares its index.
                _pin = ele.Inputs[nIndex] as ICFCPin;
                Debug.Assert(_pin != null);
                _text = ele.Texts[nIndex] as ICFCText;
                Debug.Assert(_text != null);
            }
            else
            {
                _pin = ele.Outputs[nIndex] as ICFCPin;
                Debug.Assert(_pin != null);
                // Output labels follow the input labels. With 2 inputs, output 1 has its text at
                // Texts[3].
                _text = ele.Texts[ele.Inputs.Count + nIndex] as ICFCText;
                Debug.Assert(_text != null);
            }
            // The connections and their positions are read before anything is removed, so the
            // indices are the ones Undo must restore.
            _connections = Common.GetAssociatedConnections(host.ImplementationObject, _pin);
            _connectionIndices = new int[_connections.Count];
            for (int nIdx = 0; nIdx < _connectionIndices.Length; ++nIdx)
            {
                _connectionIndices[nIdx] = host.ImplementationObject.Items.IndexOf(_connections[nIdx]);
            }
        }
        #endregion

        #region fields
        long _nItemId;
        int _nIndex;
        bool _bInput;
        ICFCPin _pin;
        ICFCText _text;

        IList<ICFCConnection> _connections;
        int[] _connectionIndices;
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
            ICFCImplementationObject impl = GetModifiableImplementationObject();

            #region sanity checks
            Debug.Assert(impl != null);
            ICFCElement ele = impl.Find(_nItemId) as ICFCElement;
            Debug.Assert(ele != null);
            Debug.Assert(_pin != null);
            Debug.Assert(_text != null);
            Debug.Assert(_connections != null);
            Debug.Assert(_connectionIndices != null);
            Debug.Assert(_connections.Count == _connectionIndices.Length);
            #endregion

            // Clones of the captured pin and text are inserted, and the captured objects stay as
            // prototypes for later Undo calls.
            ICFCPin pin = AbstractAction.CreateCloneOfPrototypeItem<ICFCPin>(_pin, impl, false);
            ICFCText text = AbstractAction.CreateCloneOfPrototypeItem<ICFCText>(_text, impl, false);

            if (_bInput)
            {
                ele.Inputs.Insert(_nIndex, pin);
                ele.Texts.Insert(_nIndex, text);
            }
            else
            {
                ele.Outputs.Insert(_nIndex, pin);
                // Inputs are unchanged in the output case, so Inputs.Count gives the same text
                // position as at capture time.
                ele.Texts.Insert(ele.Inputs.Count + _nIndex, text);
            }

            for (int nIdx = 0; nIdx < _connections.Count; ++nIdx)
            {
                ICFCConnection con = AbstractAction.CreateCloneOfPrototypeItem<ICFCConnection>(_connections[nIdx], impl, false);
                GetModifiableImplementationObject().Items.Insert(_connectionIndices[nIdx], con);
                // The stored entry is replaced by the inserted clone, so the next Redo removes the
                // object that is now in Items.
                _connections[nIdx] = con;
            }

            RemoveConnections(impl, ele);
            Common.RemoveAllAssociatedConnectionsOutOfRoutingTable(_host.RoutingImplementationObject, ele);
            // The returned ids are those of the captured pin and text, followed by the element's
            // id.
            return new long[] { _pin.Id, _text.Id, ele.Id };
        }

        static void RemoveConnections(ICFCImplementationObject implObj, ICFCElement element)
        {
            if (implObj is ICFCRoutingConnection)
            {
                Common.RemoveAllAssociatedConnectionsOutOfRoutingTable((ICFCRoutingImplementationObject)implObj, element);
            }
        }

        /// <summary>
        /// Performs the action.
        /// </summary>
        /// <returns>The modified items</returns>
        public override object Redo()
        {
            ICFCImplementationObject impl = GetModifiableImplementationObject();

            #region sanity checks
            Debug.Assert(impl != null);
            ICFCElement ele = impl.Find(_nItemId) as ICFCElement;
            Debug.Assert(ele != null);
            Debug.Assert(_pin != null);
            Debug.Assert(_text != null);
            Debug.Assert(_connections != null);
            #endregion

            #region remove item
            // The pin and text at the stored index are removed, so the objects that an Undo
            // inserted are removed as well.
            if (_bInput)
                ele.Inputs.Remove(ele.Inputs[_nIndex]);
            else
                ele.Outputs.Remove(ele.Outputs[_nIndex]);
            // The text index is computed after the pin is gone. For an input it is just _nIndex,
            // and for an output Inputs.Count is unchanged, so the pin's own label is removed.
            // Example: with 2 inputs, removing output 1 removes Texts[3].
            ele.Texts.Remove(ele.Texts[_bInput ? _nIndex : ele.Inputs.Count + _nIndex]);
            #endregion

            // Connections are removed by object. After an Undo, these are the clones that Undo
            // stored in _connections.
            foreach (ICFCConnection con in _connections)
                GetModifiableImplementationObject().Items.Remove(con);

            RemoveConnections(impl, ele);
            // Routing paths are cleared for the whole element, not only for the removed pin's
            // connections.
            Common.RemoveAllAssociatedConnectionsOutOfRoutingTable(_host.RoutingImplementationObject, ele);
            return new long[] { _pin.Id, _text.Id, ele.Id };
        }

        #endregion
    }
}
