using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Utilities;


namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>
    /// This action removes all Contolpoints in ConnectionPathTable.
    /// </summary>
    class ExplicitRoutingAction : AbstractAction
    {
        #region fields
        ICFCConnectionPathTable _connectionTable;
        ICFCRoutingImplementationObject _impl;
        #endregion

        #region construction
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="host">The host.</param>
        /// <param name="connectionTable">The ConnectionTable</param>
        /// <param name="implementationObject">The routing implementation object.</param>
        public ExplicitRoutingAction(IHost host, ICFCConnectionPathTable connectionTable, ICFCRoutingImplementationObject implementationObject)
            : base(host)
        {
            // The table is cloned at construction, so Undo restores the routing exactly as it was
            // before switching to explicit routing.
            _connectionTable = (ICFCConnectionPathTable)connectionTable.Clone();
            _impl = implementationObject;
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
        /// Do (repeat) the action.
        /// </summary>
        /// <returns>The modified items</returns>
        public override object Redo()
        {
            // Routing with a timeout is turned off while explicit routing is in effect; Undo turns
            // it back on.
            if (_host is CFCEditor)
                ((CFCEditor)_host).RoutingWithTimeout = false;

            // Grouped connections are collected so their routing paths survive the clear below.
            IEnumerable<ICFCItem5> connections = (from item in ((ICFCImplementationObject)_impl).Items.OfType<ICFCItem5>() where item.IsPartOfAGroup && item is ICFCConnection select item);

            // Only connections on the currently selected page are checked for a locked path.
            ICFCRoutingConnection[] conArray = _impl.RoutingPaths.GetConnections(Common.GetSelectedPageId(_host));
            IEnumerable<ICFCRoutingConnection2> cons = conArray.Cast<ICFCRoutingConnection2>();

            //Close only Routing-Connections which are not in a group
            bool bGroupedKept = connections != null && connections.Count() > 0 && _impl.RoutingPaths is ICFCConnectionPathTable2;
            if (bGroupedKept)
            {
                ((ICFCConnectionPathTable2)_impl.RoutingPaths).ClearBut(connections.Select(p => p.Id).ToArray());
            }
            //Delete all manually closed connections out of the array cons
            if (cons.Any(p => p.IsLocked))
            {
                ((ICFCConnectionPathTable2)_impl.RoutingPaths).ClearBut(cons.Where(q => q.IsLocked).Select(p => p.ConnectionId).Concat(connections.Select(p => p.Id)).ToArray());
            }
            else if (!bGroupedKept)
            {
                // With no locked and no kept grouped connections every path is cleared.
                _impl.RoutingPaths.Clear();
            }

            return null;
        }

        /// <summary>
        /// Undo the action.
        /// </summary>
        public override object Undo()
        {
            if (_host is CFCEditor)
                ((CFCEditor)_host).RoutingWithTimeout = true;

            // Restoring a clone keeps the stored snapshot reusable for repeated undo and redo.
            _impl.RoutingPaths = (ICFCConnectionPathTable)_connectionTable.Clone();
            return null;
        }

        #endregion
    }
}
