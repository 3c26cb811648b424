// Stand-in for the browse of a data source's remote device (no remote controller here): batch
// "datasource browse DATASOURCE APPLICATION [class NAME]... [group NAME COUNT]... [var NAME TYPE]..."
// keeps the alarm configuration that the device would send as the data source's last browse
// result, and maps each remote variable (var) to a local one of its name;
// "datasource browse DATASOURCE" alone: the device sent no alarm configuration;
// "datasource browse DATASOURCE FILE.xml..." reads what the device sends as XML (its alarm
// configuration or trend recordings) through the browse-info helper.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Xml;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DataSourcesObject.AdditionalBrowseInfo;
using PELTELOR.ElreVia.DataSourcesObject.Provider;

namespace PELTELOR.ElreVia.DataSourcesObject
{
	[TypeGuid("{90C4E2B7-3A6D-4F18-B5E9-2D7C41A08F63}")]
	public class DataSourceBrowseCommand : IStandardCommand
	{
		public Guid Category => TypeGuidAttribute.FromType(typeof(FileCommandCategory)).Guid;

		public string Name => "Browse data source";

		public string Description => "Keeps the alarm configuration that the remote device of a data source sends";

		public string ToolTipText => Description;

		public Icon SmallIcon => null;

		public Icon LargeIcon => null;

		public bool Enabled => true;

		public string[] BatchCommand => new[] { "datasource", "browse" };

		public bool IsVisible(bool bContextMenu) => false;

		public void AddedToUI() { }

		public void RemovedFromUI() { }

		public string[] CreateBatchArguments() => null;

		public void ExecuteBatch(string[] arguments)
		{
			if (arguments == null || arguments.Length < 1)
				throw new BatchTooFewArgumentsException(BatchCommand, arguments == null ? 0 : arguments.Length, 1);
			int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
			IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToModify(nProject, ObjectPaths.Find(arguments[0]));
			DataSourceObject dataSource = mo.Object as DataSourceObject;
			if (dataSource == null)
				throw new ArgumentException("'" + arguments[0] + "' is no data source.");
			List<IAdditionalBrowseInfo> result = new List<IAdditionalBrowseInfo>();
			if (arguments.Length > 1 && arguments[1].EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
			{
				IAdditionalBrowseInfoHelper helper = (IAdditionalBrowseInfoHelper)ComponentManager.Singleton.CreateInstance(TypeGuidAttribute.FromType(typeof(AdditionalBrowseInfoHelper)).Guid);
				for (int i = 1; i < arguments.Length; i++)
				{
					XmlDocument xml = new XmlDocument();
					xml.Load(arguments[i]);
					IAdditionalBrowseInfo info = (IAdditionalBrowseInfo)helper.GetAlarmConfigInfo(xml) ?? helper.GetTrendRecordingInfo(xml);
					if (info == null)
						throw new ArgumentException("'" + arguments[i] + "' holds no alarm configuration and no trend recordings of an application.");
					result.Add(info);
				}
			}
			else if (arguments.Length > 1)
			{
				List<IAlarmClassInfo> classes = new List<IAlarmClassInfo>();
				List<IAlarmGroupInfo> groups = new List<IAlarmGroupInfo>();
				List<string[]> variables = new List<string[]>();
				for (int i = 2; i < arguments.Length; i++)
				{
					int nCount;
					if (arguments[i] == "class" && i + 1 < arguments.Length)
						classes.Add(new AlarmClassInfo(arguments[++i]));
					else if (arguments[i] == "group" && i + 2 < arguments.Length && int.TryParse(arguments[i + 2], NumberStyles.Integer, CultureInfo.InvariantCulture, out nCount))
					{
						groups.Add(new AlarmGroupInfo(arguments[i + 1], nCount));
						i += 2;
					}
					else if (arguments[i] == "var" && i + 2 < arguments.Length)
					{
						variables.Add(new[] { arguments[i + 1], arguments[i + 2] });
						i += 2;
					}
					else
						throw new ArgumentException("Give 'class NAME', 'group NAME COUNT' or 'var NAME TYPE', not '" + arguments[i] + "'.");
				}
				result.Add(new AlarmConfigInfo(arguments[1], classes.ToArray(), groups.ToArray()));
				SetVariables(dataSource.MappingInformation, variables);
			}
			dataSource.LastAdditionalBrowseInfoResult = result;
			dataSource.AfterBrowse = true;
			SystemInstances.ObjectMgr.SetObject(mo, true);
		}

		/// <summary>The browsed variables, each mapped to a local variable of its name and of a scalar type of its type.</summary>
		private static void SetVariables(MappingInformation mapping, List<string[]> variables)
		{
			mapping.Toplevel.List.Clear();
			mapping.Types.Clear();
			foreach (string[] variable in variables)
			{
				if (mapping.GetMappingTypeByName(variable[1]) == null)
					mapping.Types.Add(new MappingTypeScalar { Id = mapping.Types.Count + 1, Name = variable[1], LocalType = variable[1] });
				mapping.Toplevel.List.Add(new MappingInstanceToplevel { Id = mapping.Toplevel.List.Count + 1, LocalVariableName = variable[0], RemoteVariableName = variable[0], MappingTypeName = variable[1], MapCreateType = MapCreateType.QualifiedOnly });
			}
		}
	}
}
