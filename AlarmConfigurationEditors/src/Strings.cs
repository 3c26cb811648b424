/*
 * Gives the remote-alarms editor's texts as static properties. Each getter looks up its key
 * through one ResourceManager, which is created on first use for the embedded resource named by
 * the full type path in this assembly. The lookup passes Culture, so the manager answers in the
 * current UI culture until Culture is set.
 */
namespace PELTELOR.ElreVia.AlarmConfigurationEditors.RemoteAlarms
{
	/// <summary>
	/// The remote-alarms editor's strings (Strings.resx), as the resource designer gives them.
	/// </summary>
	internal class Strings
	{
		private static System.Resources.ResourceManager s_resourceMan;

		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (s_resourceMan == null)
					s_resourceMan = new System.Resources.ResourceManager("PELTELOR.ElreVia.AlarmConfigurationEditors.RemoteAlarms.Strings", typeof(Strings).Assembly);
				return s_resourceMan;
			}
		}

		/// <summary>
		/// Static, so setting it switches every string below for all callers; null means the
		/// current UI culture.
		/// </summary>
		internal static System.Globalization.CultureInfo Culture { get; set; }

		/// <summary>
		/// Each read looks the key up again; a key missing from the resources yields null.
		/// </summary>
		internal static string RemoteAlarmsEditor_Name => ResourceManager.GetString("RemoteAlarmsEditor_Name", Culture);

		internal static string RemoteAlarmsEditor_Description => ResourceManager.GetString("RemoteAlarmsEditor_Description", Culture);

		internal static string UpdateRemoteAlarmTreeTableNodeAction_Description => ResourceManager.GetString("UpdateRemoteAlarmTreeTableNodeAction_Description", Culture);

		internal static string DeleteRemoteAlarmTreeTableNodeAction_Description => ResourceManager.GetString("DeleteRemoteAlarmTreeTableNodeAction_Description", Culture);

		internal static string RemoteAlarmsAddAlarmClassesAndGroups_Error => ResourceManager.GetString("RemoteAlarmsAddAlarmClassesAndGroups_Error", Culture);

		internal static string ColumnName => ResourceManager.GetString("ColumnName", Culture);

		internal static string ColumnMapping => ResourceManager.GetString("ColumnMapping", Culture);

		internal static string Unavailable => ResourceManager.GetString("Unavailable", Culture);

		internal static string Update => ResourceManager.GetString("Update", Culture);

		internal static string Delete => ResourceManager.GetString("Delete", Culture);
	}
}
