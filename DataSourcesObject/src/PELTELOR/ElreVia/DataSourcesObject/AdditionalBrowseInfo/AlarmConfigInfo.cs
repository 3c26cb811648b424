using PELTELOR.ElreVia.DataSourcesObject.Provider;

namespace PELTELOR.ElreVia.DataSourcesObject.AdditionalBrowseInfo
{
	/// <summary>
	/// The alarm configuration of a remote application: its alarm classes and groups, the images
	/// and fonts that it refers to and the number of latch variables and messages of its alarms.
	/// </summary>
	public sealed class AlarmConfigInfo : IAlarmConfigInfo
	{
		private readonly IAlarmClassInfo[] _alarmClasses;
		private readonly IAlarmGroupInfo[] _alarmGroups;

		public AlarmConfigInfo(string stApplication, IAlarmClassInfo[] alarmClasses, IAlarmGroupInfo[] alarmGroups)
			: this(stApplication, alarmClasses, alarmGroups, null, null, 2, 2)
		{
		}

		public AlarmConfigInfo(string stApplication, IAlarmClassInfo[] alarmClasses, IAlarmGroupInfo[] alarmGroups, IImagePoolInfo[] imagePools, IFontInfo[] fonts, int nCountLatchVariables, int nCountMessages)
		{
			Application = stApplication;
			_alarmClasses = alarmClasses;
			_alarmGroups = alarmGroups;
			ImagePools = imagePools;
			Fonts = fonts;
			CountLatchVariables = nCountLatchVariables;
			CountMessages = nCountMessages;
		}

		public string Application { get; }

		public IImagePoolInfo[] ImagePools { get; }

		public IFontInfo[] Fonts { get; }

		public int CountLatchVariables { get; }

		public int CountMessages { get; }

		public IAlarmClassInfo[] GetAlarmClasses() => _alarmClasses;

		public IAlarmGroupInfo[] GetAlarmGroups() => _alarmGroups;

		/// <summary>The counts of latch variables and messages of the remote alarms, as constants of the data source.</summary>
		public string GetGVLDeclarationSTSnippet() => string.Format("\t{0}_nCountLatchVars : UDINT := {1};\n\t{0}_nCountMessages : UDINT := {2};", Application, CountLatchVariables, CountMessages);
	}
}
