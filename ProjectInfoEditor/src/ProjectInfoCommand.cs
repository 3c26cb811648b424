using System;
using System.Diagnostics;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ProjectInfoObject;


namespace PELTELOR.ElreVia.ProjectInfoEditor
{

	/// <summary>
	/// UI-command for &quot;File/Project Information&quot;.
	/// 
	/// This class implements the ICommand interface.
	/// </summary>
	[TypeGuid("{4581A3AE-8888-4afa-8C65-4DB81CB66597}")]
	[AssociatedOnlineHelpTopic("elrevia.chm::/_fenvavel_cmd_project_information.htm")]
	[AssociatedOnlineHelpTopic("core.FileCommands.File.chm::/Project_Information.htm")]
	public class ProjectInfoCommand : IStandardCommand
	{
		#region private data

		/// <summary>
		/// The guid of the command category
		/// </summary>
		private static readonly Guid GUID_FILECOMMANDCATEGORY = new
			Guid("{933FD0D8-81EA-4955-B480-24146F7DDD40}");

		/// <summary>
		/// The guid of the project information object
		/// </summary>
		private static readonly Guid GUID_PROJECTINFOOBJECT = new
			Guid("{11C0FC3A-9BCF-4dd8-AC38-EFB93363E521}");
		/// <summary>
		/// The command for Batch Mode. This must be a two-segment command.
		/// </summary>
		private static readonly string[] BATCH_COMMAND = new string[] { "file", "projectinfo" };

		#endregion //private data

		/// <summary>
		/// Create string array of arguments to be handed to ExecuteBatch for Batch Mode when starting ElreVia.
		/// </summary>
		/// <returns>The string array of arguments.</returns>
		public string[] CreateBatchArguments()
		{
			// Empty because ExecuteBatch rejects any argument at all.
			return new string[] { };
		}

		/// <summary>
		/// Get the tool tip text describing the command in the status line
		/// or in the tool tip of the buttonless toolbar buttons.
		/// </summary>
		public string ToolTipText
		{
			get
			{
				return this.Name;
			}
		}

		/// <summary>
		/// Query whether the command is visible in the specified context.
		/// </summary>
		/// <param name="bContextMenu">True if the command shall be applicable
		/// in a context menu. Otherwise the command shall be applicable in a
		/// menu bar, toolbar or pull-down menu.</param>
		/// <returns>True, if the command shall show up in the specified context.</returns>
		public bool IsVisible(bool bContextMenu)
		{
			// Enabled still needs a primary project, so showing it in the menu bar alone does not
			// make it usable.
			return !bContextMenu; // visible in menu bar and toolbar, but not in context menus
		}

		/// <summary>
		/// Get the large icon of the command.
		/// If no large icon is provided the regular icon is used.
		/// </summary>
		public System.Drawing.Icon LargeIcon
		{
			get
			{
				// Both icon properties return the same small icon resource.
				return this.SmallIcon; // same as regular icon
			}
		}

		/// <summary>
		/// Returns the description of the command.
		/// </summary>
		public string Description
		{
			get
			{
				return APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "ProjectInfoCommand_Description");
			}
		}

		/// <summary>
		/// Returns the name of the command.
		/// </summary>
		public string Name
		{
			get
			{
				return APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "ProjectInfoCommand_Name");
			}
		}

		/// <summary>
		/// Query enabling of the command.
		/// </summary>
		public bool Enabled
		{
			get
			{
				// return true if a project is open
				return APEnvironment.Engine.Projects.PrimaryProject != null;
			}
		}

		/// <summary>
		/// Execute the command in batch mode.
		/// </summary>
		/// <param name="arguments">The arguments to the command.</param>
		public void ExecuteBatch(string[] arguments)
		{
			if (arguments == null)
				throw new ArgumentNullException("arguments");
			// The command takes no arguments, matching the empty array from CreateBatchArguments;
			// any extra argument is an error.
			if (arguments.Length != 0)
				throw new BatchTooManyArgumentsException(this.BatchCommand, arguments.Length, 0);

			// Opening an editor needs the main frame, so a run without a UI is rejected as
			// interactive rather than failing later on a null frame.
			if (APEnvironment.Engine.Frame == null)
				throw new BatchInteractiveException(this.BatchCommand);

			// Without an open project the handle is -1; the assert flags this only in debug
			// builds, and release builds go on to pass -1 to the object manager.
			int iHandle = APEnvironment.Engine.Projects.PrimaryProject != null
				? APEnvironment.Engine.Projects.PrimaryProject.Handle : -1;
			Debug.Assert(iHandle >= 0);
			// The information object is created lazily here, only when the project has none, so an
			// existing object and its values are never replaced.
			if (!APEnvironment.ObjectMgr.ExistsObject(iHandle, ProjectInfoCommand.GUID_PROJECTINFOOBJECT))
			{
				// create new one
				try
				{
					IProjectInfoObject projectInfoObject = APEnvironment.CreateProjectInfoObject();
					// set the current profile to project info object
					IProject project = APEnvironment.Engine.Projects.GetProjectByHandle(iHandle);
					Profile profile = null;
					string compileVersion = null;
					// When GetProfile returns false the version key is left unset, and the object
					// is still added without it.
					if (project.GetProfile(out profile, out compileVersion))
					{
						projectInfoObject.PutValue(WellknownProperties.COMPILEDLIBCOMPATIBILITYVERSION, compileVersion);
					}
					// add new project information object to the object manager
					APEnvironment.ObjectMgr.AddObject(
						iHandle,
						Guid.Empty,
						ProjectInfoCommand.GUID_PROJECTINFOOBJECT,
						projectInfoObject,
						"Project Information",
						-1);
				}
				catch
				{
					string message = APEnvironment.Engine.ResourceManager.GetString(typeof(Strings),
						"ProjectInfoNotAvailable");
					APEnvironment.MessageService.Error(message, "ProjectInfoNotAvailable");
					return;
				}
			}
			// Reached both after a successful creation and when the object already existed, so the
			// stub is looked up again rather than taken from AddObject.
			IMetaObjectStub objectStub = APEnvironment.ObjectMgr.GetMetaObjectStub(iHandle,
				ProjectInfoCommand.GUID_PROJECTINFOOBJECT);
			Debug.Assert(objectStub != null);
			// open and activate interface
			APEnvironment.Engine.Frame.OpenEditorView(objectStub, Guid.Empty, null);
		}

		#region IUIElement

		/// <summary>
		/// Called by the command manager when the UI element is attached to the UI.
		/// </summary>
		public void AddedToUI()
		{
		}

		/// <summary>
		/// Get the small icon of the command.
		/// If no small icon is provided the large icon is used.
		/// </summary>
		public System.Drawing.Icon SmallIcon
		{
			get
			{
				return APEnvironment.Engine.ResourceManager.GetIcon(this.GetType(),
					"PELTELOR.ElreVia.ProjectInfoEditor.Resources.ProjectInfoSmall.ico");
			}
		}

		/// <summary>
		/// Called by the command manager when the UI element is removed from the UI.
		/// </summary>
		public void RemovedFromUI()
		{
		}

		#endregion // IUIElement

		#region ICommand

		/// <summary>
		/// Get the guid of the category this command belongs to.
		/// </summary>
		public Guid Category
		{
			get
			{
				return GUID_FILECOMMANDCATEGORY;
			}
		}

		/// <summary>
		/// Returns the command for Batch Mode. This must be a two-segment command.
		/// </summary>
		public string[] BatchCommand
		{
			get
			{
				return BATCH_COMMAND;
			}
		}

		#endregion // ICommand
	}

}
