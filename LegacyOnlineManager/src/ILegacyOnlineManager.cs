/*
 * Declares the contract for a manager that logs in and out, reports whether a device is online,
 * turns an expression into a variable reference and creates watches on it. It also declares the
 * event arguments and delegates for its login and logout events. Every one of these delegates
 * receives a LegacyOnlineEventArgs that carries a single Guid.
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.LegacyOnlineManager
{
	public class LegacyOnlineEventArgs : EventArgs
	{

		#region Fields

		/// <summary>
		/// Assigned only in the constructor and exposed only through a getter, so the value cannot
		/// change after the arguments are created.
		/// </summary>
		private Guid _guidObject;

		#endregion Fields
	
		#region Constructors

		public LegacyOnlineEventArgs(Guid guidObject)
		{
			_guidObject = guidObject;
		}

		#endregion Constructors

		#region Accessors

		public Guid GuidObject
		{
			get
			{
				return _guidObject;
			}
		}

		#endregion Accessors
	}

	public delegate void AfterLoginEventHandler(object sender, LegacyOnlineEventArgs e);
	public delegate void AfterLogoutEventHandler(object sender, LegacyOnlineEventArgs e);
	
	[ReleasedInterfaceAttribute()]
	public interface ILegacyOnlineManager
	{
		IOnlineVarRef CreateWatch(IVarRef varRef, Guid onlineDeviceGuid);

		bool IsOnline(Guid deviceObjectGuid);
		
		IVarRef GetVarReference(Guid deviceGuid, string stExpression);

		bool IsLogedIn { get; }

		void Login();

		void Logout();
		
		ICustomizedAdressInformation GetAdressInformation(string stIecAdress);
		
		event AfterLoginEventHandler AfterDeviceLogin;

		event AfterLogoutEventHandler AfterDeviceLogout;
		
	}
	
	public delegate void BeforeLoginEventHandler(object sender, LegacyOnlineEventArgs e);
	public delegate void BeforeLogoutEventHandler(object sender, LegacyOnlineEventArgs e);
	
	/// <summary>
	/// Adds the before-login and before-logout events by inheriting from ILegacyOnlineManager
	/// instead of changing it, so code written against the first interface keeps compiling.
	/// </summary>
	[ReleasedInterfaceAttribute()]
	public interface ILegacyOnlineManager2 : ILegacyOnlineManager
	{
		event BeforeLoginEventHandler BeforeDeviceLogin;
		event BeforeLogoutEventHandler BeforeDeviceLogout;
	}
}
