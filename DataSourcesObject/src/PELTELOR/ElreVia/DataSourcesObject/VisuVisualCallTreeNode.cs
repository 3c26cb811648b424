#region using Namespaces
#endregion

namespace PELTELOR.ElreVia.DataSourcesObject
{
    #region class VisuCallTreeNode
    /// <summary>
    /// Defines a node within a call tree for visualistion element usage
    /// </summary>
    internal class VisuVisualCallTreeNode : BasicVisualCallTreeNode
    {
        #region constructors/destructor

        /// <summary>
        /// Constructor for VisuCallTreeNode class
        /// </summary>
        /// <param name="stName">Name of this node</param>
        public VisuVisualCallTreeNode(string stName)
            : base(stName)
        {
        }

        #endregion

        #region public methods
        /// <summary>
        /// Updates the node and all its children
        /// </summary>
        /// <param name="dataSourceObjects">Datasource objects that should be updated</param>
        public override void Update(IDataSourceObject[] dataSourceObjects)
        {
            // Nothing is added here; all updating is done by the base class.
            base.Update(dataSourceObjects);
        }

        /// <summary>
        /// Finds and stores name changements caused by a replacement
        /// </summary>
        /// <param name="stVisu">Visu name</param>
        /// <param name="stName">Name for which the changements will be made</param>
        
        public override void UpdateReplacementPath(ref string stVisu, ref string stName, ref string stReplacement)
        {
            // update the visu path
            string stPath = CreatePath();
            // base method is used to iterate over children
            base.UpdateReplacementPath(ref stPath, ref stName, ref  stReplacement);
        }
        #endregion
    }
    #endregion
}
