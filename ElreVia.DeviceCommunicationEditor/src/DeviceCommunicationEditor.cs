#region Using directives

using System;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;

using System.Net;

#endregion

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
	/// <summary>
	/// Exception thrown by <see cref="PELTELOR.ElreVia.DeviceCommunicationEditor.DeviceCommunicationEditor">
	/// DeviceCommunicationEditor</see> in case of no license for communication parameter editors.
	/// </summary>
	/// <exclude/>
	public class NoLicenseInfoException : Exception
	{
		/// <summary>
		/// Constructor with message
		/// </summary>
		/// <param name="message"></param>
		public NoLicenseInfoException(string message) : base(message) {}
	}

	/// <summary>
	/// Simple Eventargs class that enables canceling with exceptions
	/// </summary>
	/// <exclude/>
	public class CancelEventArgsEx : EventArgs
	{
        /// <see cref="Exception"/>
        private Exception _ex;

		/// <summary>
        /// Default constructor without Exception
        /// </summary>
		public CancelEventArgsEx()
		{
            // Starting with no exception marks the change as allowed until a handler calls Cancel.
            this._ex = null;
		}

		/// <summary>
		/// Constructor with exception
		/// </summary>
		/// <param name="ex">exception causing canceling</param>
		public CancelEventArgsEx(Exception ex)
		{
            // A non-null argument creates the instance already cancelled. Passing null gives the
            // same state as the default constructor, and Cancel may still set an exception later.
            this._ex = ex;
		}

		/// <summary>
		/// Exception causing canceling
		/// </summary>
		public Exception Exception
		{
			// The property is read-only, so Cancel is the only way to set an exception after
			// construction, and once set it cannot be cleared.
			get
			{
				// A null value means the change was not cancelled. A non-null value is both the
				// cancel flag and its cause, so callers test this property instead of a separate
				// flag.
				return this._ex;
			}
		}

		/// <summary>
		/// Cancel with exception
		/// </summary>
		/// <param name="ex"></param>
		public void Cancel(Exception ex)
		{
			// A null argument is rejected because a null exception would leave the instance in the
			// not-cancelled state and the call would have no effect.
			if (ex == null) throw new ArgumentNullException("ex");
			// Only the first cancelling exception is kept. Later calls on an already cancelled
			// instance are ignored, so several handlers of one event cannot overwrite the cause
			// recorded by an earlier handler.
			if (this._ex == null) this._ex = ex;
		}
	}
	
	/// <summary>
	/// Base interface of a device communication editor.
	/// </summary>
	[ReleasedInterface]
	public interface IDeviceCommunicationEditor
	{
		/// <summary>
        /// Fires before changing active path
        /// </summary>
		event BeforeActivePathChangedEventHandler BeforeActivePathChanged;

		/// <summary>
		/// Fires when active path changed
		/// </summary>
		event ActivePathChangedEventHandler ActivePathChanged;
	}

	/// <summary>
	/// Extended interface including Configuration new feature
	/// </summary>
	[ReleasedInterface]
	public interface IDeviceCommunicationEditor2 : IDeviceCommunicationEditor
	{
		/// <summary>
		/// Method <c>TriggerActivePathWizard</c> triggers StartCommunicationConfiguration command
        /// which starts application wizard
		/// </summary>
		void TriggerActivePathWizard();
	}
	
	/// <summary>
	/// Delegate for ActivePathChanged event.
	/// </summary>
	public delegate void ActivePathChangedEventHandler(object sender, System.EventArgs e);

	/// <summary>
	/// Delegate for BeforeActivePathChanged event.
	/// </summary>
	public delegate void BeforeActivePathChangedEventHandler(object sender, CancelEventArgsEx e);

    /// <summary>
    /// Interface for filtering out unsuitable gateways and gateway drivers
    /// </summary>
	[ReleasedInterface]
    public interface ICustomGatewaySelector
    {
        /// <summary>
        /// Method <c>GetCustomGateways</c> gets installed, suitable gateways
        /// </summary>
        /// <param name="gateways"></param>
        /// <param name="lTargetID"></param>
        /// <param name="lTargetType"></param>
        /// <returns>array of suitable instances of <see cref="PELTELOR.ElreVia.Core.Online.IGateway">gateway interface</see></returns>
        IGateway[] GetCustomGateways(IGateway[] gateways, Int64 lTargetID, Int64 lTargetType);
        /// <summary>
        /// Method <c>GetCustomGatewayDriver</c> gets gateway drivers that fit for given gateway name
        /// </summary>
        /// <param name="drivers"></param>
        /// <param name="stGatewayName"></param>
        /// <returns><see cref="PELTELOR.ElreVia.Core.Online.IGatewayDriver">gateway driver interface</see></returns>
        IGatewayDriver GetCustomGatewayDriver(IGatewayDriver[] drivers, out string stGatewayName);
    }

	/// <summary>
    /// Provides method <c>GetDeviceAddressForIPAddress</c> to get an instance of 
    /// <see cref="PELTELOR.ElreVia.Core.Online.IDeviceAddress">device address interface</see>
	/// </summary>
	[ReleasedInterface]
	public interface IDeviceAddressHandler
	{
		/// <summary>
		/// Method <c>GetDeviceAddressForIPAddress</c> gets device address interface instance that fits for given IP parameters 
		/// </summary>
		/// <param name="ip"></param>
		/// <param name="usPort"></param>
		/// <param name="gateway"></param>
		/// <returns><see cref="PELTELOR.ElreVia.Core.Online.IDeviceAddress">device address interface</see></returns>
		IDeviceAddress GetDeviceAddressForIPAddress(IPAddress ip, UInt16 usPort, IGateway gateway);
	}

	/// <summary>
	/// Enumeration for "Sorting: ..." in dialog 
	/// </summary>
	public enum CommSettingSortingEnum : int
	{
		/// <summary>
		/// Sorting by name
		/// </summary>
		[ReleasedEnumMember]
		Name = 0,
		/// <summary>
		/// Sorting by target ID
		/// </summary>
		[ReleasedEnumMember]
		TargetID, 
		/// <summary>
		/// Sorting by vendor
		/// </summary>
		[ReleasedEnumMember]
		Vendor
	}

	/// <summary>
	/// Enumeration for "Filter criteria: ..." dropdown listbox in dialog 
	/// </summary>
	public enum CommSettingFilterEnum : int
	{
		/// <summary>
		/// Empty
		/// </summary>
		[ReleasedEnumMember]
		None = 0,
		/// <summary>
		/// Filter by target ID
		/// </summary>
		[ReleasedEnumMember]
		TargetID, 
		/// <summary>
		/// Filter by device type
		/// </summary>
		[ReleasedEnumMember]
		DeviceType
	}
}
