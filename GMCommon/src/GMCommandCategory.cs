using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

namespace Lorvolin.GMProgrammer.GMCommon
{
	/// <summary>
	/// The menu of this product's own commands; their Category is GMProgrammerGuidDefine.GMCATEGORY.
	/// </summary>
	[TypeGuid("{C2B7E0D4-5A61-4F3E-9B8D-1E2F3A4B5C60}")]
	public class GMCommandCategory : ICommandCategory
	{
		public string Text { get { return Properties.Resources.GM_CATEGORY_NAME; } }

		public string Description { get { return Properties.Resources.GM_CATEGORY_DESCRIPTION; } }
	}
}
