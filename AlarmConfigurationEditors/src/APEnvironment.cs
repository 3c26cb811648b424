using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.AlarmConfigurationEditors
{
	/// <summary>
	/// What the alarm configuration editors take from the platform.
	/// </summary>
	internal static class APEnvironment
	{
		public static IMessageService MessageService => SystemInstances.Engine.MessageService;

		public static IObjectManager ObjectMgr => SystemInstances.ObjectMgr;
	}
}
