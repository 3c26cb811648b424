/*
 * Opens a modal license dialog for the online device whose PLC options page is the active page of
 * the editor in front. Enabled, IsVisible and ExecuteBatch each walk the same chain: active view,
 * front editor view, its editor frame, then the active page. TryToGetPage stores the result in
 * _page, which Enabled and ExecuteBatch then read. Enabled also requires the device to have an
 * address that is resolved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
	[TypeGuid("{9646D21C-B04E-4EC6-9872-195237C0987A}")]
	public class ShowLicenseDialogCommand : IStandardCommand
	{

		/// <summary>
		/// Overwritten on every TryToGetPage call, so it always reflects the most recent lookup.
		/// </summary>
		PLCOptionsPage _page;

		/// <summary>
		/// The command name for batching.
		/// </summary>
		static readonly string[] BATCH_COMMAND = new string[] { "devicecommunication", "showlicense" };

		#region ICommand Members

		public string[] CreateBatchArguments()
		{
			// No arguments are needed because the target device comes from the editor in front.
			return new string[] { };
		}

		public void AddedToUI()
		{
		}

		public void RemovedFromUI()
		{
		}

		#endregion

		#region IStandardCommand Members


		public Guid Category
		{
			get { return DeviceCommunicationCommandCategory.COMMUNICATION_CATEGORY; }
		}

		public string Name
		{
			get { return "Edit Licenses...";}
		}

		public string Description
		{
			get { return "Opens a dialog to edit the licenses.";}
		}

		public string ToolTipText
		{
			get { return Name; }
		}

		public System.Drawing.Icon SmallIcon
		{
			get { return null; }
		}

		public System.Drawing.Icon LargeIcon
		{
			get { return null; }
		}

		public bool Enabled
		{
			get 
			{
				// The null check on Address must come before ToString. An unresolved address keeps
				// the command disabled.
				if(TryToGetPage() == true && _page.DeviceEditorFrame.GetDeviceObject(false).CommunicationSettings.Address != null && 
					_page.DeviceEditorFrame.GetDeviceObject(false).CommunicationSettings.Address.ToString() != AddressMode.UNRESOLVED_ADDRESS)
					return true;
				return false;
			}
		}

		public bool IsVisible(bool bContextMenu)
		{
			// The command is never shown in context menus. This check repeats the GetPage chain
			// but has no exception handling.
			if (!bContextMenu && SystemInstances.Engine.Frame.ActiveView is PELTELOR.ElreVia.DeviceEditor.IEditorFrameBase)
			{
				IEditorView view = SystemInstances.Engine.Frame.EditorViewInFront;
				if (view != null && view.Editor is IEditorFrameBase)
				{
					IEditorPage page = ((IEditorFrameBase)view.Editor).GetActiveEditorPage();
					if (page != null && page is PLCOptionsPage)
						return true;
				}
			}
			return false;
		}

		#endregion

		#region IBatchable Members

		public string[] BatchCommand
		{
			get { return BATCH_COMMAND; }
		}

		public void ExecuteBatch(string[] arguments)
		{
			// When no PLC options page is active, nothing happens.
			if(TryToGetPage() == true)
			{
				// The online device is looked up by the editor's object guid. The cast assumes the
				// device implements IOnlineDevice5.
				IOnlineDevice5 od = (IOnlineDevice5)SystemInstances.OnlineMgr.GetOnlineDevice(((IEditorView)_page.DeviceEditorFrame).Editor.ObjectGuid);
			
				LicenseDialog dialog = new LicenseDialog();
				dialog.Initialize(od);
				// Modal and owned by the main frame form, so this call blocks until the dialog
				// closes.
				dialog.ShowDialog(SystemInstances.FrameForm);
			}
			
		}
		#endregion

		#region private methods
		private bool TryToGetPage()
		{
			_page = GetPage();
			return _page != null;
		}
		
		private PLCOptionsPage GetPage()
		{
			PLCOptionsPage page = null;
			// Any exception in the chain is swallowed and gives null, so Enabled returns false
			// instead of throwing.
			try
			{
				if (SystemInstances.Engine.Frame.ActiveView is PELTELOR.ElreVia.DeviceEditor.IEditorFrameBase)
				{
					IEditorView view = SystemInstances.Engine.Frame.EditorViewInFront;
					if (view != null && view.Editor is IEditorFrameBase)
					{
						IEditorPage tmppage = ((IEditorFrameBase)view.Editor).GetActiveEditorPage();
						if (tmppage != null && tmppage is PLCOptionsPage)
							page = (PLCOptionsPage)tmppage;
					}
				}
			}
			catch { }
			return page;
		}
		#endregion
	}
}
