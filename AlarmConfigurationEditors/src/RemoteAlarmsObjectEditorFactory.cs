/*
 * Exposes the remote alarms editor to the host. It supplies the editor's name and description, and
 * two icons loaded by key. It accepts any object type that implements IRemoteAlarmsObject, without
 * looking at the embedded object types. Every Create call returns a new RemoteAlarmsObjectEditor,
 * so no editor instance is shared between calls.
 */
using System.Drawing;

using PELTELOR.ElreVia.AlarmConfigurationObjects.RemoteAlarms;
using PELTELOR.ElreVia.AlarmConfigurationEditors.Common;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.AlarmConfigurationEditors.RemoteAlarms
{
	///<summary>
	/// Factory for the remote alarms object editor.
	/// </summary>
	[TypeGuid("{7030538F-C41D-48D9-820E-E1EEB3183C95}")]
	public class RemoteAlarmsObjectEditorFactory : IModelessEditorViewFactory
	{
		#region IEditorViewFactory Members
	
		public string Description
		{
			get { return Strings.RemoteAlarmsEditor_Description; }
		}
	
		public Icon LargeIcon
		{
			get { return Common.Utils.GetIcon("DistributedAlarmsLarge"); }
		}
	
		public string Name
		{
			get { return Strings.RemoteAlarmsEditor_Name; }
		}
	
		public Icon SmallIcon
		{
			get { return Common.Utils.GetIcon("DistributedAlarmsSmall"); }
		}
	
		public bool AcceptsObjectType(System.Type objectType, System.Type[] embeddedObjectTypes)
		{
			return typeof(IRemoteAlarmsObject).IsAssignableFrom(objectType);
		}
	
		public IEditorView Create()
		{
			return new RemoteAlarmsObjectEditor();
		}
		
		#endregion
	}
}
