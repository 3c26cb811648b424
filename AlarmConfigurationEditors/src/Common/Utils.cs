using System.Drawing;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.AlarmConfigurationEditors.Common
{
	internal static class Utils
	{
		/// <summary>The icon of that name among the plug-in's resources; null when it holds none.</summary>
		internal static Icon GetIcon(string stName)
		{
			return SystemInstances.Engine.ResourceManager.GetIcon(typeof(Utils), "PELTELOR.ElreVia.AlarmConfigurationEditors.Resources." + stName + ".ico");
		}
	}
}
