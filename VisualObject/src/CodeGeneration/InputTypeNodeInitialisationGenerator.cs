/*
 * Emits the statement that links a type node marked as Input to the generated input instance:
 * "address := ADR(GenInp);", with the name taken from VisuFbVariables.INPUTINSTANCE. The filter
 * accepts only basic nodes that carry Input and whose current element has input configured or uses
 * standard input handling. The address is built from the current instance name, as in
 * ComplexElementInitializationGenerator.
 */
using System;
using System.Diagnostics;

#region VS.NET internal

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.VisualElem;

#endregion

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	
	/// <summary>
	/// Generator fuer die TypeNodes, die vom Typ &lt;Input/&gt; sind.
	/// Damit wird der InputConnector auf das Objekt verkettet
	/// </summary>
	internal class InputTypeNodeInitialisationGenerator : IAdditionalGeneration
	{
		internal InputTypeNodeInitialisationGenerator ()
			: base ()
		{
		}
		#region IAdditionalGeneration Members

		public string Generate (ICurrentGenerationInfoProvider infoProv, ITypeNode tn)
		{
			IBasicTypeNode btn = tn as IBasicTypeNode;
			// Debug.Assert has no effect in release builds, so Generate depends on the filter
			// having accepted only basic type nodes.
			Debug.Assert (btn != null);

			ITypeNodeExpressionGenerator tneg = (ITypeNodeExpressionGenerator)ComponentManager.Singleton.CreateInstance (Guids.ExpressionGenerator);
			tneg.Prefix = infoProv.CurrentInstanceName;
			tneg.Node = btn;
			string stAddressExpression = tneg.Expression;

			return String.Format ("{0} := ADR({1});{2}", stAddressExpression, VisuFbVariables.INPUTINSTANCE, Environment.NewLine);
		}
		
		public ITypeNodeFilter Filter
		{
            // A new filter is created on each access, while ComplexElementInitializationGenerator
            // shares one; the filter holds no state, so each access behaves the same.
            get { return new InputTypeNodeFilter (); }
		}
		#endregion
		
		#region
		internal class InputTypeNodeFilter : ITypeNodeFilter
		{
			#region ITypeNodeFilter Members

			public bool AcceptsTypeNode (ICurrentGenerationInfoProvider infoProv, ITypeNode tn)
			{
				IBasicTypeNode btn = tn as IBasicTypeNode;
				if (btn != null && Utilities.NodeHasOldAttribute (btn, CommonAttributes.Input, Attributes.Input))
				{
					IInputConfiguration inpCfg = Utilities.GetInputConfiguration (infoProv.CurrentVisualElement, infoProv.CodeGenContext.DescriptionTrees);
					// inpCfg may be null. It goes unchanged to
					// HasConfiguredInputByInputConfiguration, and the right operand checks it
					// before reading StandardInputhandling.
					if (LanguageModelUtils.HasConfiguredInputByInputConfiguration (inpCfg) || (inpCfg != null && inpCfg.StandardInputhandling))
					{
						return true;
					}
				}
				return false;
			}
			
			#endregion
		}
		#endregion
	}
}
