/*
 * Extracts a project archive in two steps. CreateBatchArguments asks for the archive path.
 * ExecuteBatch opens the archive, resolves each item's category type once, shows the extract
 * dialog and, on OK, passes the open archive and the dialog to Extract. Extract works in a fixed
 * order: project file, checked items, additional files, and only then opens the project, so the
 * items and files are already on disk when it opens. Each written file and item is reported as a
 * batch message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using Message = PELTELOR.ElreVia.Core.Messages.Message;

namespace PELTELOR.ElreVia.ProjectArchive
{
	/// <summary>
	/// File > Extract Archive...: reads a project archive, lets the user choose in
	/// ExtractProjectArchiveDialog what goes where, then writes the project file, installs the
	/// checked items, writes the additional files and opens the project.
	/// </summary>
	[TypeGuid("{C2E8A4B1-5D37-4F69-A0B2-8E1C4D7F3A56}")]
	public class ExtractProjectArchiveCommand : MenuCommand
	{
		public override Guid Category => TypeGuidAttribute.FromType(typeof(FileCommandCategory)).Guid;

		public override string[] BatchCommand => new[] { "project", "extractarchive" };

		public override string Name => Properties.Resources.ExtractCommandName;

		public override string Description => Properties.Resources.ExtractCommandDescription;

		public override string[] CreateBatchArguments()
		{
			using (OpenFileDialog dlg = new OpenFileDialog { Filter = Properties.Resources.ArchiveFilter })
			{
				// A cancelled file dialog yields null, which ExecuteBatch treats as nothing to do.
				if (dlg.ShowDialog(SystemInstances.FrameForm) != DialogResult.OK)
					return null;
				return new[] { dlg.FileName };
			}
		}

		public override void ExecuteBatch(string[] arguments)
		{
			// Null arguments mean the user cancelled; otherwise exactly one argument, the archive
			// path, is required.
			if (arguments == null)
				return;
			if (arguments.Length < 1)
				throw new BatchTooFewArgumentsException(BatchCommand, arguments.Length, 1);
			if (arguments.Length > 1)
				throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 1);
			using (ProjectArchiveFile archive = new ProjectArchiveFile(arguments[0]))
			{
				List<IProjectArchiveItem> items = new List<IProjectArchiveItem>();
				// Caches the category for each type guid, null included, so an unknown type is
				// warned about once: three items of one unknown type give one warning and no
				// items.
				Dictionary<Guid, IProjectArchiveCategory> categories = new Dictionary<Guid, IProjectArchiveCategory>();
				foreach (KeyValuePair<Guid, string> item in archive.Items)
				{
					IProjectArchiveCategory category;
					if (!categories.TryGetValue(item.Key, out category))
					{
						// CreateInstance runs only for registered types; a registered type that is
						// not a category also ends up as null.
						category = ComponentManager.Singleton.GetType(item.Key) != null ? ComponentManager.Singleton.CreateInstance(item.Key) as IProjectArchiveCategory : null;
						categories[item.Key] = category;
						if (category == null)
							Report(string.Format(Properties.Resources.UnknownCategory, item.Key.ToString("B")), Severity.Warning);
					}
					if (category != null)
						items.Add(new ProjectArchiveItem(category, item.Value));
				}

				using (ExtractProjectArchiveDialog dlg = new ExtractProjectArchiveDialog())
				{
					dlg.Initialize(archive.ProjectName, items, archive.AdditionalFiles, archive.Comment, true);
					if (dlg.ShowDialog(SystemInstances.FrameForm) != DialogResult.OK)
						return;
					Extract(archive, dlg);
				}
			}
		}

		private static void Extract(ProjectArchiveFile archive, ExtractProjectArchiveDialog dlg)
		{
			string stProjectPath = dlg.ProjectFilePathToExtract;
			// A null path means the project file is not to be extracted; the project is then
			// neither written nor opened.
			if (stProjectPath != null)
				Write(archive.OpenProject(), stProjectPath);
			foreach (IProjectArchiveItem item in dlg.ItemsToExtract)
			{
				// The category's type guid and the item id locate the item's stream, which is
				// disposed once the category has extracted it.
				using (Stream data = archive.OpenItem(TypeGuidAttribute.FromObject(item.Category).Guid, item.Id))
					item.Category.ExtractArchiveItem(item.Id, data, dlg.DeviceRepositoryPath, dlg.LibraryRepositoryPath);
				Report(string.Format(Properties.Resources.ItemExtracted, item.Category.Text, item.Category.GetArchiveItemDisplayName(item.Id)), Severity.Text);
			}
			// Each pair maps an archived file name to the path it is written to.
			foreach (KeyValuePair<string, string> file in dlg.AdditionalFilesToExtract)
				Write(archive.OpenAdditionalFile(file.Key), file.Value);
			if (stProjectPath != null)
				SystemInstances.Engine.Projects.OpenProject(stProjectPath, null);
		}

		private static void Write(Stream data, string stPath)
		{
			// Disposes both the source stream and the new file; File.Create overwrites an existing
			// file at that path.
			using (data)
			using (Stream file = File.Create(stPath))
				data.CopyTo(file);
			Report(string.Format(Properties.Resources.FileExtracted, Path.GetFileName(stPath), stPath), Severity.Text);
		}

		private static void Report(string stText, Severity severity)
		{
			SystemInstances.MessageStorage.AddMessage(BatchMessageCategory.Instance, new Message(stText, severity));
		}
	}
}
