using System;
using System.Drawing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;

namespace Lorvolin.GMProgrammer.GMCommon
{
	/// <summary>
	/// The common part of the product's device commands (menu GMProgrammerGuidDefine.GMADDDEVICECATEGORY):
	/// batch words "gm" and the class name without "GM" and "Command" ("gm appenddevice"), no icons,
	/// no arguments; they work on the object selected in the navigator.
	/// </summary>
	public abstract class CustomCommandBase
	{
		public Guid Category => GMProgrammerGuidDefine.GMADDDEVICECATEGORY;

		public string[] BatchCommand => new[] { "gm", GetType().Name.Replace("GM", string.Empty).Replace("Command", string.Empty).ToLowerInvariant() };

		public Icon SmallIcon => null;

		public Icon LargeIcon => null;

		public virtual bool Enabled => true;

		public virtual bool IsVisible(bool bContextMenu) => true;

		public void AddedToUI()
		{
		}

		public void RemovedFromUI()
		{
		}

		public string[] CreateBatchArguments() => new string[0];

		public abstract void ExecuteBatch(string[] arguments);

		/// <summary>
		/// The object selected in the navigator of the primary project, to read (or, with bToRead
		/// false, to modify); null when nothing is selected.
		/// </summary>
		protected IMetaObject GetSelectedObject(bool bToRead)
		{
			IProject project = SystemInstances.Engine.Projects.PrimaryProject;
			object selected = (SystemInstances.Engine.Frame as Frame)?.ProjectTree.SelectedNode?.Tag;
			if (project == null || !(selected is Guid) || !SystemInstances.ObjectMgr.ExistsObject(project.Handle, (Guid)selected))
				return null;
			return bToRead ? SystemInstances.ObjectMgr.GetObjectToRead(project.Handle, (Guid)selected)
				: SystemInstances.ObjectMgr.GetObjectToModify(project.Handle, (Guid)selected);
		}
	}
}
