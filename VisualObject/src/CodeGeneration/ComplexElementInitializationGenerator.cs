/*
 * Emits one assignment that sets a basic type node to the complex init instance registered for the
 * current visual element; the nested filter picks which nodes get it. Generate looks up the init
 * expression in infoProv.DynamicInstances. It then builds the node's address expression with an
 * expression generator prefixed by the current instance name, and returns "address := init;"
 * followed by a newline.
 */
using System.Diagnostics;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.VisualElem;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	
	/// <summary>
	/// Generator fuer die TypeNodes, die einen Initwert bereitstellen.
	/// Das muss ein Visu Container sein, was direkt im Visu FB aufgesetzt wird.
	/// </summary>
	internal class ComplexElementInitializationGenerator : IAdditionalGeneration
	{
		/// <summary>
		/// The filter holds no state, so all generator objects share one instance.
		/// </summary>
		private static readonly FilterImpl s_Singleton = new FilterImpl ();
		
		public string Generate (ICurrentGenerationInfoProvider infoProv, ITypeNode tn)
		{
			IBasicTypeNode baseTn = tn as IBasicTypeNode;
			Debug.Assert (baseTn != null);
			
			string stInitizalisation = infoProv.DynamicInstances.GetComplexInitInstance (infoProv.CurrentVisualElement);
			// When the element has no init instance, nothing is emitted and an empty string, not
			// null, is returned.
			if (stInitizalisation == null)
			{
				return string.Empty;
			}

			ITypeNodeExpressionGenerator tneg = (ITypeNodeExpressionGenerator)ComponentManager.Singleton.CreateInstance (Guids.ExpressionGenerator);
			tneg.Prefix = infoProv.CurrentInstanceName;
			tneg.Node = tn;
			string stAddressExpression = tneg.Expression;

			return string.Format ("{0} := {1};{2}", stAddressExpression, stInitizalisation, System.Environment.NewLine);
		}

		public ITypeNodeFilter Filter
		{
			get { return s_Singleton; }
		}
		
		private class FilterImpl : ITypeNodeFilter
		{
			#region ITypeNodeFilter Members

			public bool AcceptsTypeNode (ICurrentGenerationInfoProvider infoProv, ITypeNode tn)
			{
				// Both conditions must hold: the node is a basic type node, and it carries the old
				// or the common init-provider attribute.
				return ((tn is IBasicTypeNode) && Utilities.NodeHasOldAttribute (tn, CommonAttributes.ComplexElementInitProvider, Attributes.ComplexElementInitProvider));
			}

			#endregion
		}
	}
}
