using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Utilities;


namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>
    /// This action removes a controlpoint in the ConnectionPathTable.
    /// </summary>
    /// 
    class RemoveControlpointAction : AbstractRoutingAction
    {
        #region fields
        IEnumerable<long> _existingConnections;
        Point _pointGrid;
        /// <summary>
        /// This table is rebuilt from the path table after each removal, so it must stay the one
        /// the editor draws from.
        /// </summary>
        RoutingTable _routingTable;
        #endregion

        #region construction
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="host">The host.</param>
        /// <param name="implementationObject">The routing implementation object.</param>
        /// <param name="routingtable">The routing table that is rebuilt after the removal.</param>
        /// <param name="existingConnections">Ids of the connections whose controlpoint 
        /// should be removed.</param>
        /// <param name="pointGrid">Position of the controlpoint in grid units.</param>
        public RemoveControlpointAction(IHost host,
            ICFCRoutingImplementationObject implementationObject,
            RoutingTable routingtable,
            IEnumerable<long> existingConnections, Point pointGrid)
            : base(host, implementationObject)
        {
            _existingConnections = existingConnections;
            _pointGrid = pointGrid;
            _routingTable = routingtable;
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
            // Each listed connection loses its controlpoint at the same grid position; connections
            // without a point there are handed on unchanged to RemoveControlpoint.
            foreach (long nConnectionId in _existingConnections)
            {
                ICFCRoutingConnection p = Common.CreateCFCRoutingConnection(nConnectionId, _host);
                _impl.RoutingPaths.RemoveControlpoint(p, _pointGrid);
            }

            // Rebuilding must follow all removals, otherwise the routing table still holds the
            // bend points just removed.
            _routingTable.InitFromPathTable(null, _impl.RoutingPaths, true);
            // Null means no item list is handed back for refresh.
            return null; // don't update
        }
        #endregion
    }
}
