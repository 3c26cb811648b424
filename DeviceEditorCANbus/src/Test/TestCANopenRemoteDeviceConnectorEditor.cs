/*
 * Extends the CANopen remote device connector editor with an extra TestRemoteDevicePage. The page
 * is appended to both page lists, receives the editor frame, and is saved after the base editor.
 * Reload creates the page, so it must run before Save.
 */
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.DeviceEditorCANbus.Test
{
	// test only, not good for usage
	internal class TestCANopenRemoteDeviceConnectorEditor : CANopenRemoteDeviceConnectorEditor
	{
		private TestRemoteDevicePage _RemoteDeviceTestPage;

		public TestCANopenRemoteDeviceConnectorEditor(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
			: base(deviceObject, connector, paramFilter)
		{ }

		public override IEditorPage[] Pages
		{
			get
			{
				List<IEditorPage> pagelist = base.Pages.ToList();
				pagelist.Add(_RemoteDeviceTestPage as IEditorPage);				
				return pagelist.ToArray();
			}
		}
		public override IEditorPage[] AllPages
		{
			get
			{
				List<IEditorPage> pagelist = base.AllPages.ToList();
				pagelist.Add(_RemoteDeviceTestPage as IEditorPage);
				return pagelist.ToArray();
			}
		}
		public override IConnectorEditorFrame ConnectorEditorFrame
		{
			set
			{
				base.ConnectorEditorFrame = value;
				if (_RemoteDeviceTestPage != null)
				{
					_RemoteDeviceTestPage.ConnectorEditorFrame = value;
				}
			}
		}

		public override void Save(bool bCommit)
		{
			// The base editor always commits, while the test page gets the caller's flag.
			base.Save(true);
			_RemoteDeviceTestPage.Save(bCommit);
		}
		public override void Reload()
		{
			base.Reload();
			// Each reload replaces the test page with a new one, wired to this editor's frame,
			// connector ID and the editor itself.
			_RemoteDeviceTestPage = new TestRemoteDevicePage();
			_RemoteDeviceTestPage.ConnectorEditorFrame = this.ConnectorEditorFrame;
			_RemoteDeviceTestPage.ConnectorId = this.ConnectorId;
			_RemoteDeviceTestPage.Editor = this;
		}
	}
}
