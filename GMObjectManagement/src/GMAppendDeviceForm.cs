/*
 * Offers the device descriptions that can go under a given parent device and adds the chosen one
 * below that parent, using the name in the text box. The constructor keeps only descriptions with
 * a child connector whose interface the parent offers, and it keeps _devices index-aligned with
 * the list box. Picking an entry fills in a name, and the Add button runs AddDevice, which checks
 * the name by mode and sets OK only after the object has been added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace Lorvolin.GMProgrammer.GMObjectManagement
{
	/// <summary>
	/// The "Add Device" dialog: the installed devices that plug into one of the buses of the selected
	/// device (a Child connector of an interface that it offers), and the name of the new device; OK
	/// adds the chosen device below the selected one.
	/// </summary>
	internal class GMAppendDeviceForm : Form
	{
		private readonly IMetaObject _parent;
		private readonly FunctionMode _mode;
		/// <summary>
		/// Parallel to _deviceList.Items: both receive the same descriptions in the same order, so
		/// a list-box index also indexes this list.
		/// </summary>
		private readonly List<DeviceDescription> _devices = new List<DeviceDescription>();
		private readonly ListBox _deviceList = new ListBox { Name = "_deviceList", Dock = DockStyle.Fill, IntegralHeight = false };
		private readonly TextBox _name = new TextBox { Name = "_name", Dock = DockStyle.Bottom };

		internal GMAppendDeviceForm(IMetaObject parent, FunctionMode mode)
		{
			_parent = parent;
			_mode = mode;
			Text = "Add Device";
			Width = 450;
			Height = 320;
			// The parent's current child count is passed in, so the offered interfaces can depend
			// on how many children already exist.
			string[] interfaces = ((IDeviceObject)parent.Object).GetPossibleInterfacesForInsert(parent.SubObjectGuids.Length);
			IDeviceRepository repository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);
			foreach (DeviceDescription description in repository.GetAllDevices().OfType<DeviceDescription>())
			{
				if (description.CreateDevice().GetConnectors(ConnectorRole.Child).Any(c => interfaces.Contains(c.Interface)))
				{
					_devices.Add(description);
					_deviceList.Items.Add(new DeviceDescriptionEntry(description));
				}
			}
			_deviceList.SelectedIndexChanged += (s, e) => _name.Text = _devices[_deviceList.SelectedIndex].DeviceInfo.Name;
			Button ok = new Button { Text = "Add Device", Dock = DockStyle.Right };
			// This button sets no DialogResult of its own, so the dialog stays open whenever
			// AddDevice rejects the name.
			ok.Click += (s, e) => AddDevice();
			Button cancel = new Button { Text = "Close", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
			Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
			buttons.Controls.Add(ok);
			buttons.Controls.Add(cancel);
			Controls.Add(_deviceList);
			Controls.Add(_name);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>The names in use that a device added in Select mode may not take.</summary>
		public List<string> WorkingNames { get; set; } = new List<string>();

		private void AddDevice()
		{
			if (_deviceList.SelectedIndex < 0)
				return;
			string stName = _name.Text.Trim();
			// An empty name is always refused; the WorkingNames check applies only in Select mode,
			// while Append mode renames a clash instead of refusing it.
			if (stName.Length == 0 || (_mode == FunctionMode.Select && WorkingNames.Contains(stName)))
			{
				SystemInstances.Engine.MessageService.Error("The name '" + stName + "' cannot be used: choose another.");
				return;
			}
			if (_mode == FunctionMode.Append)
			{
				HashSet<string> siblings = new HashSet<string>(_parent.SubObjectGuids.Select(g => SystemInstances.ObjectMgr.GetMetaObjectStub(_parent.ProjectHandle, g).Name));
				string stBase = stName;
				// Counts a suffix up past the siblings' names: with Axis and Axis_1 taken, Axis
				// becomes Axis_2.
				for (int i = 1; siblings.Contains(stName); i++)
					stName = stBase + "_" + i;
			}
			// A fresh device is created from the description here, apart from the one built in the
			// constructor only to inspect its connectors.
			SystemInstances.ObjectMgr.AddObject(_parent.ProjectHandle, _parent.ObjectGuid, Guid.NewGuid(), _devices[_deviceList.SelectedIndex].CreateDevice(), stName, -1);
			DialogResult = DialogResult.OK;
		}
	}
}
