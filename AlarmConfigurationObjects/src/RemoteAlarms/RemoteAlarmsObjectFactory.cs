/*
 * Creates the remote alarms object below an application. The first batch argument, or
 * "RemoteAlarms", becomes the base name.
 */
using System;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects.RemoteAlarms
{
	/// <summary>
	/// "Add object" for the remote alarms of an application; batch argument: the name.
	/// </summary>
	[TypeGuid("{8F1B2D64-5A3E-4C97-A0D8-6E2C94B17F03}")]
	public class RemoteAlarmsObjectFactory : IObjectFactory
	{
		/// <summary>
		/// Keeps the last batch name, so a plain Create afterwards still reports it.
		/// </summary>
		private string _stName = "RemoteAlarms";

		public string Name => "Remote Alarms";

		public string Description => "The alarms that other controllers send through data sources.";

		public string ObjectBaseName => _stName;

		public Type ObjectType => typeof(RemoteAlarmsObject);

		public bool AcceptsParentObject(IObject parentObject) => parentObject is IApplicationObject;

		public IObject Create() => new RemoteAlarmsObject();

		public IObject Create(string[] stBatchArguments)
		{
			// An empty argument list resets the name to the default rather than keeping an earlier
			// batch name. For example, ["Plant"] followed by [] gives "RemoteAlarms".
			_stName = stBatchArguments.Length > 0 ? stBatchArguments[0] : "RemoteAlarms";
			return new RemoteAlarmsObject();
		}

		public void ObjectCreated(int nProjectHandle, Guid guidObject)
		{
		}
	}
}
