using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

namespace Lorvolin.GMProgrammer.GMCommon
{
	/// <summary>
	/// The menu of this product's device commands ("Add Device..."); its GUID is
	/// GMProgrammerGuidDefine.GMADDDEVICECATEGORY.
	/// </summary>
	[TypeGuid("{697C28C8-D943-4593-A951-327B7B0D8F1D}")]
	public class GMAddDeviceCommandCategory : ICommandCategory
	{
		public string Text { get { return Properties.Resources.GM_ADD_DEVICE_CATEGORY_NAME; } }

		public string Description { get { return Properties.Resources.GM_ADD_DEVICE_CATEGORY_DESCRIPTION; } }
	}
}
