/*
 * Lists every installed device description and every registered implementation-object factory, so
 * the caller can read back the chosen pair after the dialog closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.ImplementationObject;

namespace Lorvolin.GMProgrammer.GMObjectManagement
{
	/// <summary>
	/// The project wizard's dialog: the installed devices and the implementation languages of the
	/// loaded plug-ins; OK takes the selected device and language.
	/// </summary>
	internal class WizardForm : Form
	{
		private readonly ListBox _devices = new ListBox { Name = "_devices", Dock = DockStyle.Fill, IntegralHeight = false };
		private readonly ComboBox _languages = new ComboBox { Name = "_languages", Dock = DockStyle.Bottom, DropDownStyle = ComboBoxStyle.DropDownList };

		internal WizardForm()
		{
			Text = "New project";
			Width = 500;
			Height = 320;
			IDeviceRepository repository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);
			// Unlike the add-device dialog, this applies no filter: every description from the
			// repository is listed.
			foreach (IDeviceDescription description in repository.GetAllDevices())
				_devices.Items.Add(new DeviceDescriptionEntry(description));
			ComponentManager cm = ComponentManager.Singleton;
			// One factory instance is created for each registered type GUID while the dialog is
			// built, whether or not it is chosen.
			foreach (Guid factoryGuid in cm.GetTypeGuids(typeof(IImplementationObjectFactory)))
				_languages.Items.Add(new ImplObjectFactoryEntry(factoryGuid, cm.CreateInstance<IImplementationObjectFactory>(factoryGuid)));
			// Preselecting the first language makes ImplementationObjectFactory non-null whenever
			// any factory exists; the device list has no preselection, so DeviceDescription stays
			// null until the user picks an entry.
			if (_languages.Items.Count > 0)
				_languages.SelectedIndex = 0;
			// OK closes the dialog directly through DialogResult even when no device is selected,
			// so the caller has to check DeviceDescription for null.
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
			Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
			buttons.Controls.Add(ok);
			buttons.Controls.Add(cancel);
			Controls.Add(_devices);
			Controls.Add(_languages);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>The chosen device; null when none is chosen.</summary>
		public IDeviceDescription DeviceDescription => (_devices.SelectedItem as DeviceDescriptionEntry)?.DeviceDescription;

		/// <summary>The chosen implementation language; null when none is chosen.</summary>
		public IImplementationObjectFactory ImplementationObjectFactory => (_languages.SelectedItem as ImplObjectFactoryEntry)?.Factory;
	}
}
