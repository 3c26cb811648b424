using System.Drawing;
using PELTELOR.ElreVia.CommonIcons;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.SymbolConfigEditor
{
	/// <summary>The common icons that the symbol tree shows, from the common icons provider (079).</summary>
	internal static class CommonIcons
	{
		private static Icon Get(string stName) =>
			((ICommonIconsProvider)ComponentManager.Singleton.GetSystemInstance(typeof(ICommonIconsProvider).FullName))?.GetIcon(stName);

		public static Icon SmallApplicationIcon => Get(CommonIconNames.IO_DEVICE);

		public static Icon SmallDataTypesIcon => Get(CommonIconNames.FOLDER_SMALL);
	}
}
