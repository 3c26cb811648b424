/*
 * Disabled warnings 1591: Missing XML comment for publicly visible type or member
 * this prevents compiler warnings for each missing comment
 */
#pragma warning disable 1591

#region using
using WibuCmNETWrapper;
using System;
using System.Reflection;
using PELTELOR.ElreVia;
using System.Diagnostics;			// Stopwatch

#endregion using


namespace PELTELOR.ElreVia.CodeMeter
{
	#region interfaces

	/// <summary>
	/// Read-only view of one licence: every member is a getter or an out-parameter query, so
	/// holders cannot change the licence through this interface.
	/// </summary>
	public interface ILicenseInfo
	{
		uint FirmCode { get; }
		uint ProductCode { get; }
		string Name { get; }
		string Description { get; }
		string Company { get; }
		string ActivationUrl { get; }
		string ActivationMail { get; }
		uint UnitCounter { get; }
		/// <summary>
		/// get remaining usage quantity  
		/// </summary>
		bool GetQuantity(out uint nQuantity, out string stAddition);

		/* for non-demo licences: usage period is set,
		 * activation time is the first time a task with this licence could be invoked
		 * expiration time is the end of the last time slice from now
		 */
		uint UsagePeriod { get; }
		uint FeatureMap { get; }
		DateTime ActivationTime { get; }
		DateTime ExpirationTime { get; }
		LicenseState State { get; }
		/// <summary>
		/// is there already an activation period installed?
		/// </summary>
		bool IsAPLicense {get;}
	}

	/// <summary>
	/// Network permission sits in a derived interface, so existing ILicenseInfo implementers need
	/// not supply it; callers must test for ILicenseInfo2 before reading AllowNetwork.
	/// </summary>
	public interface ILicenseInfo2 : ILicenseInfo
	{
		/// <summary>
		/// Are users licensed to access the IDE or the executables/devices via network?
		/// </summary>
		bool AllowNetwork { get; }
	}

	#endregion interfaces


	/// <summary>
	/// Values take the implicit numbers 0, 1, 2 in this order, and Active is the default of an
	/// unset field; reordering changes both.
	/// </summary>
	public enum LicenseState
	{
		Active,
		Inactive,
		Missing,
		// The states of a licence in a container of a controller, as its runtime reports them.
		Ok,
		Error,
		NotAvailable,
		Expired
	}

	/// <summary>
	/// The result of the MissingLicenseDialog messagebox
	/// </summary>
	public enum MissingLicenseDialogResult
	{
		/// <summary>
		/// The user choose to try again to find a valid licence
		/// </summary>
		Retry,
		/// <summary>
		/// The user wants to continue without a valid licence
		/// </summary>
		Continue,
		/// <summary>
		/// The user wants to cancel the operation
		/// </summary>
		Exit
	}
}

#pragma warning restore 1591
