using PELTELOR.ElreVia.ToolBox;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>The toolbox group of the CFC elements.</summary>
	internal class CFCToolBoxCategory : IToolBoxCategory
	{
		internal static readonly CFCToolBoxCategory Singleton = new CFCToolBoxCategory();
	}
}
