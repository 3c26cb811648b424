using System;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.ExpressionService;
using PELTELOR.ElreVia.CoreEx;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.VisualObject;
using PELTELOR.ElreVia.VisualElem;
using System.Collections;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	/// <summary>
	/// Helper Visitor fuer das CodeGeneration Layer
	/// Hier wird von einer Typnodetree und einer CRC ID der jeweilige Typnode geliefert
	/// Durchsucht den Typetree beim Instanziieren nach allen Basisknoten
	/// </summary>
	internal class VisualElemMemberIDToTypeNodeHelper : ITypeNodeVisitor
	{
		private VisualElemMemberIDToTypeNodeHelper()
		{}
		public VisualElemMemberIDToTypeNodeHelper(ITypeNodeTree tntree)
		{
			_htTypeNodeTable.Clear();
			tntree.Accept(this);
		}

		#region ITypeNodeVisitor Members

		public void visit(IBasicTypeNode node)
		{
			// add type node only if it not already exists
			if (!_htTypeNodeTable.Contains(node.CRCIdNumber))
			{
				_htTypeNodeTable.Add(node.CRCIdNumber, node);
			}
		}

		public void visit(IPointerTypeNode node)
		{
			foreach( ITypeNode tn in node )			
				tn.Accept(this);
		}

		public void visit(IArrayTypeNode node)
		{
			foreach( ITypeNode tn in node )
				tn.Accept(this);
		}

		public void visit(IStructuredTypeNode node)
		{
			foreach( ITypeNode tn in node )
				tn.Accept(this);
		}

        public void visit(IDynamicArrayNode node)
        {
            foreach (ITypeNode tn in node)
                tn.Accept(this);
        }

        /// <summary>
        /// Not walked, so basic nodes below a visualization node are never indexed.
        /// </summary>
        public void visit(IVisualizationNode node)
        {
        }
		#endregion

		public ITypeNode GetTypeNodeFromCRCId(long ulId)
		{
			// Yields null when no basic node with this checksum was visited.
			return  _htTypeNodeTable[ulId] as ITypeNode;
		}

		#region private Section

		/// <summary>
		/// Per instance, so each helper has its own table; lookups
		/// therefore reflect only the tree this helper was built from.
		/// </summary>
		private Hashtable _htTypeNodeTable = new Hashtable();

		#endregion

	}
}
