using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor.GatewayConfig.Editors
{
	/// <summary>A block driver of the gateway (COM port, UDP, shared memory), known by its unique name.</summary>
	public interface ICmpBlkDrv : ICheckError
	{
		string Name { get; set; }

		GatewayController DriverManager { get; set; }
	}

	/// <summary>Tells the first error of its settings.</summary>
	public interface ICheckError
	{
		/// <returns>true if an error was found; the message tells it</returns>
		bool CheckError(out string errorMessage);
	}

	/// <summary>A router's reference to a block driver by name (see BlockDriverReference).</summary>
	public interface IBlockDriverReference
	{
		string Name { get; }

		ICmpBlkDrv Driver { get; set; }

		void DriverChanged(object sender, DriverEventArgs args);
	}

	public enum DriverEventType
	{
		Create,
		Update,
		Delete
	}

	internal enum DriverCategory
	{
		ComPort,
		Udp,
		Shm
	}

	/// <summary>The drivers that every gateway has: its Ethernet (UDP) driver, shown first and not saved, and the shared memory.</summary>
	internal static class DefaultDrivers
	{
		internal const string EtherX = "Ethernet";

		internal const string SharedMemory = "SharedMemory";

		internal static readonly UdpDrv EtherXDriver = new UdpDrv { Name = EtherX };
	}

	internal static class Validator
	{
		/// <summary>A name of printable ASCII characters, not empty.</summary>
		internal static bool CheckASCII(string stText, out string message)
		{
			bool bValid = !string.IsNullOrEmpty(stText) && stText.All(c => c >= 0x20 && c < 0x7F);
			message = bValid ? string.Empty : Res.ErrorNotAscii;
			return bValid;
		}
	}

	/// <summary>A model that tells bound controls of its changes.</summary>
	public abstract class AbstractViewModel : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void NotifyPropertyChanged(string stProperty)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(stProperty));
		}
	}

	/// <summary>
	/// The settings of a block driver. A rename is announced to the controller, so that the routers'
	/// references follow it; the errors of the settings show beside the fields (IDataErrorInfo).
	/// </summary>
	public abstract class BlockDriver : AbstractViewModel, ICmpBlkDrv, IDataErrorInfo
	{
		private string _stName;

		public string Name
		{
			get { return _stName; }
			set
			{
				_stName = value;
				NotifyPropertyChanged("Name");
				DriverManager?.NotifyUpdate(this);
			}
		}

		public GatewayController DriverManager { get; set; }

		/// <summary>The gateway's index of its instance; -1 for one that the gateway does not hold yet.</summary>
		public int InstanceNr { get; set; }

		public string Error => null;

		public string this[string stColumn]
		{
			get
			{
				string message = null;
				if (stColumn == "Name" && DriverManager != null)
					DriverManager.CheckDriverName(this, out message);
				return string.IsNullOrEmpty(message) ? CheckSetting(stColumn) : message;
			}
		}

		/// <summary>The error of a setting other than the name; null if it is valid.</summary>
		protected virtual string CheckSetting(string stColumn) => null;

		public bool CheckError(out string errorMessage)
		{
			foreach (string stColumn in new[] { "Name" }.Concat(GetType().GetProperties().Select(p => p.Name)))
			{
				string stError = this[stColumn];
				if (!string.IsNullOrEmpty(stError))
				{
					errorMessage = Name + ": " + stError;
					return true;
				}
			}
			errorMessage = string.Empty;
			return false;
		}

		public override string ToString() => Name;
	}

	public class ComPortDrv : BlockDriver
	{
		private int _nComPort = 1;
		private int _nBaudrate = 115200;
		private CheckState _enableAutoAddressing = CheckState.Indeterminate;
		private string _stLocalAddress = string.Empty;

		public int ComPort
		{
			get { return _nComPort; }
			set { _nComPort = value; NotifyPropertyChanged("ComPort"); }
		}

		public int Baudrate
		{
			get { return _nBaudrate; }
			set { _nBaudrate = value; NotifyPropertyChanged("Baudrate"); }
		}

		/// <summary>Indeterminate: the gateway's default.</summary>
		public CheckState EnableAutoAddressing
		{
			get { return _enableAutoAddressing; }
			set { _enableAutoAddressing = value; NotifyPropertyChanged("EnableAutoAddressing"); }
		}

		/// <summary>The driver's own address on the serial line (hex), empty for none.</summary>
		public string LocalAddress
		{
			get { return _stLocalAddress; }
			set { _stLocalAddress = value ?? string.Empty; NotifyPropertyChanged("LocalAddress"); }
		}

		protected override string CheckSetting(string stColumn)
		{
			if (stColumn == "Baudrate" && _nBaudrate <= 0)
				return Res.ErrorBaudrate;
			if (stColumn == "LocalAddress" && _stLocalAddress.Length > 0 && !ushort.TryParse(_stLocalAddress, System.Globalization.NumberStyles.HexNumber, null, out ushort _))
				return Res.ErrorLocalAddress;
			return null;
		}
	}

	public class UdpDrv : BlockDriver
	{
		private string _stAddress = string.Empty;
		private int _nPort = 1740;

		/// <summary>The network interface's IP address, empty for every interface.</summary>
		public string Address
		{
			get { return _stAddress; }
			set { _stAddress = value ?? string.Empty; NotifyPropertyChanged("Address"); }
		}

		public int Port
		{
			get { return _nPort; }
			set { _nPort = value; NotifyPropertyChanged("Port"); }
		}

		protected override string CheckSetting(string stColumn)
		{
			if (stColumn == "Address" && _stAddress.Length > 0 && !System.Net.IPAddress.TryParse(_stAddress, out _))
				return Res.ErrorIPAddress;
			if (stColumn == "Port" && (_nPort <= 0 || _nPort > 65535))
				return Res.ErrorPort;
			return null;
		}
	}

	public class ShmDrv : BlockDriver
	{
	}
}
