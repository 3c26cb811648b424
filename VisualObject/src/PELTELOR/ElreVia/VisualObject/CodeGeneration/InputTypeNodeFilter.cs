using PELTELOR.ElreVia.VisualElem;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	/// <summary>
	/// Accepts basic type nodes marked as input, if the current element has inputs configured
	/// </summary>
	internal class InputTypeNodeFilter : ITypeNodeFilter
	{
		public bool AcceptsTypeNode(ICurrentGenerationInfoProvider infoProv, ITypeNode tn)
		{
			IBasicTypeNode basicNode = tn as IBasicTypeNode;
			// Nodes that are not basic, or that lack the input attribute, are always rejected.
			if (basicNode != null && Utilities.NodeHasAttribute(basicNode, CommonAttributes.Input, "Input"))
			{
				IInputConfiguration inputConfig = Utilities.GetInputConfiguration(
					infoProv.CurrentVisualElement, infoProv.CodeGenContext.DescriptionTrees);
				// A node is accepted when inputs are configured or standard input handling is on.
				// The configuration is looked up again for the current element on every call.
				if (STInputsGenerator.HasConfiguredInputByInputConfiguration(inputConfig) || (inputConfig != null && inputConfig.StandardInputhandling))
					return true;
			}
			return false;
		}
	}
}
