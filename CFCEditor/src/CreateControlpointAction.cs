using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Utilities;


namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>
    /// This action creates new controlpoints in the ConnectionPathTable.
    /// </summary>
    /// 
    class CreateControlpointAction : AbstractRoutingAction
    {
        #region fields
        /// <summary>
        /// The ids are enumerated again on every Redo, so a lazily evaluated sequence yields
        /// whatever its source holds at that time.
        /// </summary>
        IEnumerable<long> _existingConnections;
        Point _pointGrid;
        #endregion

        #region construction
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="host">The host.</param>
        /// <param name="implementationObject">The routing implementation object.</param>
        /// <param name="existingConnections">Ids of the connections for which a new controlpoint 
        /// should be generated.</param>
        /// <param name="pointGrid">Position of the new controlpoint in grid units.</param>
        public CreateControlpointAction(IHost host, ICFCRoutingImplementationObject implementationObject, IEnumerable<long> existingConnections, Point pointGrid)
            : base(host, implementationObject)
        {
            _existingConnections = existingConnections;
            _pointGrid = pointGrid;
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
            // One controlpoint is added per connection, all at the same grid position, so a shared
            // bend point moves every selected line through it.
            foreach (long nConnectionId in _existingConnections)
            {
                // A fresh routing connection is built from the id on each pass rather than held,
                // so Redo works on whatever connection object currently carries that id.
                ICFCRoutingConnection p = Common.CreateCFCRoutingConnection(nConnectionId, _host);
                _impl.RoutingPaths.CreateControlpoint(p, _pointGrid);
            }

            // Returning null tells the caller there are no modified items to refresh.
            return null; // don't update
        }
        #endregion
    }
}
