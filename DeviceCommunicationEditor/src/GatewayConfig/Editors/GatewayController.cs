using System;
using System.Collections.Generic;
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
	/// Holds the drivers and routers read from the gateway. Every driver create, rename or delete
	/// is raised through DriverEvent, so each subscribed BlockDriverReference follows its driver by
	/// object and by name.
	/// </summary>
	public class GatewayController 
	{

		public BlockDriverPage DriverPage 
		{
			get
			{
				return _driverPage;
			}
			set 
			{
				_driverPage = value;
			}
		}

		public RouterPage RouterPage
		{
			get
			{
				return _routerPage;
			}
			set
			{
				_routerPage = value;
			}
		}

		private List<string> _components = new List<string>();
		private List<ICmpBlkDrv> drivers = new List<ICmpBlkDrv>(); 

		public GatewayController()
		{	
		}

		/// <summary>
		/// initialize and load settings from gateway device
		/// will return false if gateway device could not be found or gateway device could not be found or gateway is offline
		/// </summary>
		/// <param name="gatewayNetworkNode">GatewayNetworkNode with IDeviceProtocol implementation of gateway profile</param>
		/// <returns>false if gateway device could not be found any more or connection to the gateway is not possible because it is inactive</returns>
		internal bool Initialize(GatewayNetworkNode gatewayNetworkNode)
		{
			IOnlineDevice5 onlineDevice = OnlineDeviceFactory.GetGatewayOnlineDevice(gatewayNetworkNode);
			if (onlineDevice != null)
			{
				
				_gatewayData = new GatewayData(onlineDevice);

				// Load calls DriverPage and RouterPage, so both must be set before Initialize.
				// Load throws if the connection fails, so false comes only from a missing online
				// device.
				Load();

				_bIsInitialized = true;
				return true;
			}
			return false;
		}

		/// <summary>
		/// indicates if the driver managment is initialized by calling initalize before
		/// </summary>
		/// <returns>true if initialized</returns>
		public bool IsInitialized
		{
			get 
			{
				return _bIsInitialized;
			}
		}

		#region Functions for ComPorts

		internal ComPortDrv CreateComPort(DriverCategoryNode parentNode)
		{
			ComPortDrv comPortDrv = new ComPortDrv();
			// The format argument is the count before adding, plus one. With two COM ports already
			// present, it is 3.
			string defaultName = string.Format(Res.DefaultComPortName, _comPorts.Count + 1);
			comPortDrv.Name = defaultName;
			// -1 makes SaveComPorts call DeleteLegacyComPortInstance on the next save.
			comPortDrv.InstanceNr = -1;
			// Raising Create lets router references that hold this name but no driver bind to the
			// new object.
			AddDriver(comPortDrv);

			_comPorts.Add(comPortDrv);

			return comPortDrv;
		}

		internal bool DeleteComPort(ComPortDrv comPort)
		{
			// A driver that is not in the list raises no Delete event and yields false.
			if (_comPorts.Remove(comPort))
			{
				RemoveDriver(comPort);
				return true;
			}
			return false;			
		}

		#endregion

		#region Functions for UdpDrivers

		internal UdpDrv CreateUdpDriver(DriverCategoryNode driverNode)
		{
			UdpDrv udpDriver = new UdpDrv();
			string defaultName = string.Format(Res.DefaultUdpDriverName, _udpDrivers.Count + 1);
			udpDriver.Name = defaultName;
			AddDriver(udpDriver);

			//add to UdpDrivers and return new one
			_udpDrivers.Add(udpDriver);

			return udpDriver;
		}

		internal bool DeleteUdpDriver(UdpDrv udpDriver)
		{
			if (_udpDrivers.Remove(udpDriver))
			{
				RemoveDriver(udpDriver);
				return true;
			}
			return false;			
		}

        internal bool DeleteShmDriver(ShmDrv shmDriver)
        {
            if (_shmDrivers.Remove(shmDriver))
            {
                RemoveDriver(shmDriver);
                return true;
            }
            return false;
        }

		#endregion

		internal ShmDrv CreateShmDriver(DriverCategoryNode driverNode)
		{
			ShmDrv shmDriver = new ShmDrv();
			string defaultName = string.Format(Res.DefaultShmDriverName, _shmDrivers.Count);
			shmDriver.Name = defaultName;		
			AddDriver(shmDriver);

			//add to ShmDrivers and return new one
			_shmDrivers.Add(shmDriver);

			return shmDriver;
		}

		internal bool RemoveSubnet(CmpRouterInstance cmpRouterInstance, IBlockDriverReference dref)
		{
			// Unsubscribe before removing, so the dropped reference stops reacting to driver
			// events. Removing a new delegate works because delegates compare by target and
			// method.
			RemoveDriverRef(dref);
			return cmpRouterInstance.SubnetInterfaces.Remove(dref);
		}

		internal IBlockDriverReference AssignSubnetDriver(CmpRouterInstance cmpRouterInstance)
		{			
			SelectDriverForm selectDriverForm = new SelectDriverForm();
			selectDriverForm.DriverManager = this;
			selectDriverForm.DisplayDrivers(this._comPorts, this._udpDrivers, this._shmDrivers);
			DialogResult result = selectDriverForm.ShowDialog(RouterPage);
			if (result == DialogResult.OK)
			{
				ICmpBlkDrv selectedDriver = selectDriverForm.SelectedDriver;
				if (selectedDriver != null)
				{
					IBlockDriverReference driverRef = CreateDriverRef(selectedDriver);
					cmpRouterInstance.SubnetInterfaces.Add(driverRef);
					return driverRef;
				}
			}
			return null;
		}

		internal IBlockDriverReference ChangeMainNetDriver(CmpRouterInstance cmpRouterInstance)
		{
			SelectDriverForm selectDriverForm = new SelectDriverForm();
			selectDriverForm.DriverManager = this;
			selectDriverForm.DisplayDrivers(this._comPorts, this._udpDrivers, this._shmDrivers);
			DialogResult result = selectDriverForm.ShowDialog(RouterPage);
			if (result == DialogResult.OK)
			{
				ICmpBlkDrv selectedDriver = selectDriverForm.SelectedDriver;
				if (selectedDriver != null)
				{
					cmpRouterInstance.MainNet = CreateDriverRef(selectedDriver);
					return cmpRouterInstance.MainNet;
				}
			}
			return null;
		}

		internal void RemoveMainNetDriver(CmpRouterInstance cmpRouterInstance)
		{
			if (cmpRouterInstance.MainNet != null)
			{
				RemoveDriverRef(cmpRouterInstance.MainNet);
				cmpRouterInstance.MainNet = null;
			}
		}

		/// <summary>
		/// check name of driver
		/// returns false if name is not unique and sets message.
		/// </summary>
		/// <param name="driver"></param>
		/// <param name="message">Message is empty if name is valid</param>
		/// <returns></returns>
		public bool CheckDriverName(ICmpBlkDrv driver, out string message)
		{
			// A non-ASCII name fails here with the validator's message, before any uniqueness
			// check.
			if (!Validator.CheckASCII(driver.Name, out message))
			{
				return false;
			}

			string name = driver.Name;

			bool duplicateName = false;
			// Drivers are compared by reference, so a driver never clashes with itself. All three
			// lists are scanned because names must be unique across COM, UDP and shared-memory
			// drivers.
			foreach (ComPortDrv tmpDriver in _comPorts)
			{
				if (tmpDriver.Name == name)
				{
					if (tmpDriver != driver)
                    {
                        duplicateName = true;
                    }
				}
			}
			foreach (UdpDrv tmpDriver in _udpDrivers)
			{
				if (tmpDriver.Name == name)
				{
					if (tmpDriver != driver)
                    {
                        duplicateName = true;
                    }
				}
			}
			foreach (ShmDrv tmpDriver in _shmDrivers)
			{
				if (tmpDriver.Name == name)
				{
					if (tmpDriver != driver)
                    {
                        duplicateName = true;
                    }
				}
			}
			// The EtherX name is reserved for every driver except DefaultDrivers.EtherXDriver
			// itself. This message takes precedence over the duplicate message.
			if (driver != DefaultDrivers.EtherXDriver)
			{
				if(DefaultDrivers.EtherX.CompareTo(name) == 0)
				{
					message = Res.ErrorReservedName;
					return false;
				}
			}
			message = (duplicateName) ? Res.ErrorDuplicateName : string.Empty;

			return !duplicateName;
		}

		/// <summary>
		/// check all drivers for errors, stops at the first error found
		/// </summary>
		/// <param name="errorMessage">Message of the first error found</param>
		/// <returns>true if an error was found</returns>
		internal bool CheckErrors(out string errorMessage)
		{
			// || short-circuits, so lists are checked in COM, UDP, shared-memory order, and the
			// message comes from the first list with an error.
			bool errorFound = CheckErrors<ComPortDrv>(_comPorts, out errorMessage)
				|| CheckErrors<UdpDrv>(_udpDrivers, out errorMessage)
				|| CheckErrors<ShmDrv>(_shmDrivers, out errorMessage);

			return errorFound;
		}

		internal bool CheckErrors<T>(List<T> errorCheckers, out string errorMessage) where T:ICheckError
		{
			ICheckError errorChecker;

			// Stops at the first failing driver. An empty list yields false and an empty message.
			foreach (T checker in errorCheckers)
			{
				errorChecker = checker;
				if (errorChecker.CheckError(out errorMessage))
				{
					return true;
				}
			}
			errorMessage = string.Empty;
			return false;
		}

		/// <summary>
		/// Searches all routing instances and interfaces for the driver middle
		/// if driver is used in ANY router configuration, the finded configuration is returned
		/// this will help the user to show where to change the driver setting
		/// </summary>
		/// <param name="driver"></param>
		/// <returns></returns>
		internal CmpRouterInstance FindDriverAssignedToRouter(ICmpBlkDrv driver)
		{
			// The first router using the driver is returned, either as MainNet or as any subnet.
			foreach (CmpRouterInstance cmpRouterInstance in this._routers)
			{
				if (cmpRouterInstance.MainNet != null)
				{
					if (cmpRouterInstance.MainNet.Driver == driver)
					{
						// found name
						return cmpRouterInstance;
					}
				}
				foreach (IBlockDriverReference driverRef in cmpRouterInstance.SubnetInterfaces)
				{
					if (driverRef.Driver == driver)
					{
						return cmpRouterInstance;
					}
				}
			}
			return null;
		}

		internal ComPortDrv FindComPort(string name)
		{
			foreach (ComPortDrv driver in this._comPorts)
			{
				if (driver.Name == name)
				{
					return driver;
				}
			}
			return null;
		}

		internal UdpDrv FindUdp(string name)
		{
			foreach (UdpDrv driver in this._udpDrivers)
			{
				if (driver.Name == name)
				{
					return driver;
				}
			}
			return null;
		}

		internal ShmDrv FindShm(string name)
		{
			foreach (ShmDrv driver in this._shmDrivers)
			{
				if (driver.Name == name)
				{
					return driver;
				}
			}
			return null;
		}

		internal bool DeleteRouter(CmpRouterInstance router)
		{
			return _routers.Remove(router);
		}

		internal CmpRouterInstance CreateRouter()
		{
			CmpRouterInstance routerInstance = new CmpRouterInstance();
			routerInstance.Name = string.Format(Res.DefaultRouterName, _routers.Count + 1); 
			routerInstance.InstanceNr = -1; // default value which indicates a new raw without routing info in gateway.plc 
			_routers.Add(routerInstance);
			
			return routerInstance;
		}

		#region Functions for Save


		/// <summary>
		/// save changes made in UI to gateway
		/// </summary>
		internal void Save()
		{
			try 
			{
				// The finally block disconnects even when a write throws. The exception still
				// reaches the caller.
				_gatewayData.Connect();

				// com drivers
				SaveComPorts();

				// udp drivers
				SaveUdpDrivers();

				// shm drivers
				SaveShmDrivers();

				// components the drivers need
				AdjustComponentEntries();
				
				// routers
				SaveRouters();

				// routers
				_cmpRouter.NumRouters = _routers.Count;
				_gatewayData.UpdateRouter(_cmpRouter);
			}
			catch 
			{
				throw;
			}
			finally
			{
				_gatewayData.Disconnect();
			}
		}

		private void AdjustComponentEntries()
		{
			AdjustComponentEntries("CmpBlkDrvCom", (this._comPorts.Count > 0));
			AdjustComponentEntries("CmpBlkDrvUdp", (this._udpDrivers.Count > 0));
			AdjustComponentEntries("CmpBlkDrvShm", (this._shmDrivers.Count > 0));
		}

		private void AdjustComponentEntries(string componentKey, bool isRequired)
		{
			if (!this._components.Contains(componentKey))
			{
				if (isRequired)
				{
					// add component
					int idx = this._components.Count + 1; 
					this._gatewayData.UpdateComponent(idx, componentKey);
					this._components.Add(componentKey);
				}
			}
			else
			{
				if (!isRequired)
				{
					// remove component
					// index in list
					int removeAt = this._components.IndexOf(componentKey);
					// last in list to move to
					string replace = this._components[this._components.Count - 1];
					
					// move last one to this position
					this._gatewayData.UpdateComponent(removeAt + 1 , replace);

					// remove now duplicate last						
					this._gatewayData.DeleteComponent(this._components.Count);

					// update internal list
					this._components[removeAt] = this._components[this._components.Count - 1]; // set last here
					this._components.RemoveAt(this._components.Count - 1); // and remove last								
				}
			}
		}
		
		private void SaveComPorts()
		{
			int idx = 0;
			foreach(ComPortDrv comPort in _comPorts)
			{
				// Instances are rewritten at indices 0..n-1. Indices from n up to the count seen
				// at load or at the last save are then deleted. Loaded 3, now 1: update 0, delete
				// 1 and 2.
				_gatewayData.UpdateComPortInstance(idx, comPort);
				idx++;

				// if any driver has no instance nr, it must be a raw without routing
				// remove legacy information
				if (comPort.InstanceNr == -1)
				{
					_gatewayData.DeleteLegacyComPortInstance();
				}
			}
			// remove com driver if needed
			for(int i = idx; i < this._numComPorts; i++)
			{
				_gatewayData.DeleteComPortInstance(i);
			}
			this._numComPorts = _comPorts.Count;
		}
		
		private void SaveUdpDrivers()
		{
			int idx = 0;
			foreach(UdpDrv udpDrv in _udpDrivers)
			{
				// EtherXDriver is inserted by Load and is never written as a UDP instance.
				// Skipping it keeps the written indices contiguous.
				if (udpDrv != DefaultDrivers.EtherXDriver)
				{
					_gatewayData.UpdateUdpDriverInstance(idx, udpDrv);
					idx++;
				}
			}
			// remove udp driver if needed
			for(int i = idx; i < this._numUdpDrivers; i++)
			{
				_gatewayData.DeleteUdpDriverInstance(i);
			}
			this._numUdpDrivers = _udpDrivers.Count;
		}

		private void SaveShmDrivers()
		{
			int idx = 0;
			foreach(ShmDrv shmDrv in _shmDrivers)
			{
				_gatewayData.UpdateShmDriverInstance(idx, shmDrv);
				idx++;
			}
			// remove shm driver if needed
			for(int i = idx; i < this._numShmDrivers; i++)
			{
				_gatewayData.DeleteShmDriverInstance(i);
			}
			this._numShmDrivers = _shmDrivers.Count;
		}

		private void SaveRouters()
		{
			int idx = 0;
			int subnetCounter, i;
			foreach(CmpRouterInstance routerInstance in _routers)
			{
				subnetCounter = 0;

				_gatewayData.UpdateRouterInstance(idx, routerInstance);

				foreach (IBlockDriverReference driverRef in routerInstance.SubnetInterfaces)
				{
					// Subnets are stored by driver name in consecutive slots. With 3 slots before
					// and 1 now, slot 0 is written and slots 1 and 2 are removed.
					_gatewayData.AddSubnetToRouter(idx, subnetCounter, driverRef.Name);
					subnetCounter++;
				}

				// delete rest
				for (i = subnetCounter; i < routerInstance.NumSubnets; i++)
				{
					_gatewayData.RemoveSubnetFromRouter(idx, i);
				}					
				_gatewayData.UpdateSubnetCounter(idx, routerInstance.SubnetInterfaces.Count);

				idx++;
			}			
			// remove router if needed
			for (i = idx; i < _cmpRouter.NumRouters; i++)
			{
				_gatewayData.DeleteRouterInstance(i);
			}

			// router counter
			_gatewayData.UpdateRouterCounter(idx);
		}
		
		#endregion Save

		#region Load

        internal IBlockDriverReference CreateDriverRef(ICmpBlkDrv driver)
        {
            // The reference is subscribed immediately, so later renames and deletes of the driver
            // reach it. RemoveDriverRef is the matching unsubscribe.
            BlockDriverReference driverRef = new BlockDriverReference(driver.Name);
            driverRef.Driver = driver;
            DriverEvent += new DriverEventHandler(driverRef.DriverChanged);
            return driverRef;
        }

        internal void RemoveDriverRef(IBlockDriverReference dref)
        {
            DriverEvent -= new DriverEventHandler(dref.DriverChanged);
        }

		internal void Load()
		{			
			try 
			{
				_gatewayData.Connect();

				if (_gatewayData.IsConnected)
				{
					// load router configuration 
					_cmpRouter = _gatewayData.LoadRouter();
					// Routers and their references are loaded before any driver is announced.
					_routers = _gatewayData.LoadRouterInstances(_cmpRouter.NumRouters);

					// load drivers here
					_comPorts = _gatewayData.LoadSimpleComPorts();
					_numComPorts = _comPorts.Count;

					_udpDrivers = _gatewayData.LoadUdpDrivers();					
					
					// always show EtherX driver
					// add as fist driver
					_udpDrivers.Insert(0, DefaultDrivers.EtherXDriver);
					_numUdpDrivers = _udpDrivers.Count;

					// load shm drivers
					_shmDrivers = _gatewayData.LoadShmDrivers();
					_numShmDrivers = _shmDrivers.Count;

					// load components
					_components = _gatewayData.LoadComponents();

					// CHECK Default Drivers
					// is Shared Memory
					bool found = false;
					// A SharedMemory driver is created only if a router subnet uses that name and
					// none was loaded. It is inserted once, at index 0, after _numShmDrivers was
					// taken, so it is not counted there.
					foreach(ICmpBlkDrv driver in _shmDrivers)
					{
						if (driver.Name == DefaultDrivers.SharedMemory)
						{
							found = true;
						}
					}	

					// check all drivers
					ShmDrv shmDrv;
					foreach(CmpRouterInstance router in this._routers)
					{
						foreach(IBlockDriverReference driverRef in router.SubnetInterfaces)
						{
							if (driverRef.Name == DefaultDrivers.SharedMemory && !found)
							{
								shmDrv = new ShmDrv();
								shmDrv.Name = DefaultDrivers.SharedMemory;
								_shmDrivers.Insert(0, shmDrv);
								found = true;
							}
						}
					}
					
					// create ref
					foreach(CmpRouterInstance routerInstance in _routers)
					{
						if (routerInstance.MainNet != null)
						{
                            DriverEvent += new DriverEventHandler(routerInstance.MainNet.DriverChanged);
						}
						foreach(IBlockDriverReference driverRef in routerInstance.SubnetInterfaces)
						{
                            DriverEvent += new DriverEventHandler(driverRef.DriverChanged);
						}
					}

					// add all for tracking
					foreach(ICmpBlkDrv driver in _comPorts)
					{
						AddDriver(driver);
					}
					foreach(ICmpBlkDrv driver in _udpDrivers)
					{
						AddDriver(driver);
					}
					foreach(ICmpBlkDrv driver in _shmDrivers)
					{
						AddDriver(driver);
					}

					DriverPage.DisplayDrivers(_comPorts, _udpDrivers, _shmDrivers);
					RouterPage.ShowRouter(_cmpRouter, _routers);
				}
				else
				{
					// The finally block disconnects only when connected, so this failure path does
					// not call Disconnect.
					throw new Exception("Connecting to Gateway failed !");
				}
			}
			finally 
			{
				if (_gatewayData.IsConnected)
				{
					_gatewayData.Disconnect();
				}
			}
		}

		// TRACKING
		public delegate void DriverEventHandler(object sender, DriverEventArgs args);
		public event DriverEventHandler DriverEvent;
		private void AddDriver(ICmpBlkDrv driver)
		{
			// Sets the driver's back-reference to this controller, then announces it. References
			// waiting for this name bind on Create.
			driver.DriverManager = this;
			if(DriverEvent!= null)
				DriverEvent(this, new DriverEventArgs(driver, DriverEventType.Create));
		}
		private void RemoveDriver(ICmpBlkDrv driver)
		{
            driver.DriverManager = this;
            if (DriverEvent != null)
				DriverEvent(this, new DriverEventArgs(driver, DriverEventType.Delete));
		}

		internal void NotifyUpdate(ICmpBlkDrv driver)
		{
			// Bound references copy the driver's current name, which keeps renames visible in the
			// router views.
			if(DriverEvent!= null)
				DriverEvent(this, new DriverEventArgs(driver, DriverEventType.Update));
		}

		#endregion LOAD

		#region Fields

		BlockDriverPage _driverPage;
		RouterPage _routerPage;

		GatewayData	_gatewayData;

		CmpRouter _cmpRouter;

		List<CmpRouterInstance> _routers;

		List<ComPortDrv> _comPorts;
		List<UdpDrv> _udpDrivers;
        List<ShmDrv> _shmDrivers;

		int _numComPorts;
		int _numUdpDrivers;
		int _numShmDrivers;

		bool _bIsInitialized = false;

		#endregion Fields
	}
    public class DriverEventArgs : EventArgs
    {
        #region Properties

        public ICmpBlkDrv Driver
        {
            get { return _driver; }
            set { _driver = value; }
        }
        internal DriverEventType EventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }

        #endregion

        public DriverEventArgs(ICmpBlkDrv driver, DriverEventType eventType)
        {
            _driver = driver;
            _eventType = eventType;
        }
        private ICmpBlkDrv _driver;
        private DriverEventType _eventType;
    }
}
