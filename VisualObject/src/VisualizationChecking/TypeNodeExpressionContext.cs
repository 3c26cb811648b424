/*
 * Extends the element expression context with a type-node id, stored from the constructor's lCrc
 * argument and returned unchanged by TypeNodeId.
 */
namespace PELTELOR.ElreVia.VisualObject.VisualizationChecking
{
	class TypeNodeExpressionContext : ElementExpressionContext, IVisualizationExpressionTypeNodeContext
	{
		private long _lNodeCrc;

		public TypeNodeExpressionContext(IVisualizationElementReference elem, long lCrc)
			: base(elem)
		{
			_lNodeCrc = lCrc;
		}

		#region IVisualizationExpressionTypeNodeContext Members

		public long TypeNodeId
		{
			get { return _lNodeCrc; }
		}

		#endregion
	}
}
