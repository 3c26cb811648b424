using System.Xml.Serialization;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel.Design;


using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.UserManagement;


namespace PELTELOR.ElreVia.DeviceCommunicationEditor.GatewayConfig.Editors
{
	/// <summary>
	/// Refers to a block driver by name, and to the driver object while one with that name exists.
	/// Drivers are followed through the controller's DriverEvent.
	/// </summary>
	public class BlockDriverReference : AbstractViewModel, IBlockDriverReference
	{
		internal BlockDriverReference(string driverName)
		{
			this.driverName = driverName;
		}

		/// <summary>
		/// this delegate function is called when a driver is created, updated or deleted
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		public void DriverChanged(object sender, DriverEventArgs args)
		{
			
			// Binds only while unbound, so a second Create with the same name does not take over
			// an existing binding.
			if (driver == null && args.Driver.Name == driverName && args.EventType == DriverEventType.Create)
			{
				// a driver with this name was created
				this.Driver = args.Driver;
				return; 
			}

			if (driver == args.Driver)
			{
				// this driver is concerned
				switch (args.EventType)
				{
					case DriverEventType.Create:
						break;
					case DriverEventType.Update:
						// name was updated
						this.driverName = driver.Name;
						NotifyPropertyChanged("Name");
						return;
					case DriverEventType.Delete:						
						// driver was deleted 
						this.Driver = null;
						break;
				}
			}
		}

		/// <summary>
		/// this property is used for databinding, the control which is bound to this property will get a message each time driver or name property is changed
		/// </summary>
		public string Name
		{
			get
			{
				return this.driverName;
			}			
		}

		/// <summary>
		/// referenced driver
		/// </summary>
		public ICmpBlkDrv Driver
		{
			get
			{
				return driver;
			}
			set
			{
				driver = value;
				NotifyPropertyChanged("Driver");
			}
		}

		private ICmpBlkDrv driver;
		private string driverName;
	}
}
