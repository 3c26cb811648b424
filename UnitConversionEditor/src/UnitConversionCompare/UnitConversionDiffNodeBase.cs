/*
 * Shared base for the unit-conversion diff nodes. It keeps the child list the trees are built from
 * and the provider that created the node, which the content provider reads to route accept calls.
 * Subclasses supply flat comparison and display text.
 */
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.UnitConversionEditor.UnitConversionCompare
{
	internal abstract class UnitConversionDiffNodeBase : IDiffGenericNode, IDiffGenericNodeWithProvider
	{
		#region Members
		/// <summary>
		/// Filled through AddChild while a tree is built; ChildNodes returns this same list.
		/// </summary>
		protected LList<IDiffGenericNode> _children = new LList<IDiffGenericNode>();
		private IDiffGenericContentProviderBase _provider;
		#endregion

		#region Constructors
		protected UnitConversionDiffNodeBase(IDiffGenericContentProviderBase provider)
		{
			_provider = provider;
		}
		#endregion

		#region IDiffGenericNode Members

		public IList<IDiffGenericNode> ChildNodes
		{
			get
			{
				return _children;
			}
		}

		public virtual Icon Icon
		{
			get
			{
				return null;
			}
		}

		#endregion

		#region IDiffGenericNodeWithProvider Members

		internal void AddChild(IDiffGenericNode node)
		{
			_children.Add(node);
		}

		public IDiffGenericContentProviderBase Provider
		{
			get
			{
				return _provider;
			}
		}
		#endregion

		#region Abstract Member

		public abstract bool EqualsFlat(IDiffGenericNode other);

		public abstract string GetString();

		#endregion
	}
}
