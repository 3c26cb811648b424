using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Utilities;


namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>
    /// This action removes all Contolpoints in ConnectionPathTable.
    /// </summary>
    class ClearControlpointsAction : AbstractAction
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
        public ClearControlpointsAction(IHost host, ICFCConnectionPathTable connectionTable, ICFCRoutingImplementationObject implementationObject)
            : base(host)
        {
            // A clone is stored so later edits to the live table cannot alter the state Undo
            // restores.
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
            // Redo fetches the current implementation object from the host instead of using _impl,
            // so it clears whichever table is live at that time.
            ICFCRoutingImplementationObject impl = _host.GetReducedImplementationObject(false) as ICFCRoutingImplementationObject;
            if (impl != null)
            {
                impl.RoutingPaths.ClearControlpoints();
            }

            return null; // don't update
        }

        /// <summary>
        /// Undo the action.
        /// </summary>
        public override object Undo()
        {
            // Undo assigns a second clone, so the stored snapshot stays untouched and the action
            // can be undone again after a further Redo.
            _impl.RoutingPaths = (ICFCConnectionPathTable)_connectionTable.Clone();

            return null; // don't update
        }

        #endregion
    }
}
