/*
 * Declares a versioned chain of online services, each interface extending the previous one:
 * selecting an online state for a project object, login and logout events, login by application,
 * an online-use query for a stub, and paired begin and end calls.
 */
using System;

namespace PELTELOR.ElreVia.OnlineUI
{
	/// <summary>
	/// IOnlineUIServices.
	/// </summary>
	[PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute()]
	public interface IOnlineUIServices
	{
		/// <summary>
		/// The Begin and End methods are declared as a pair that brackets a span of other calls.
		/// </summary>
		void BeginPreselectOnlineState(OnlineState onlineState);
		void EndPreselectOnlineState();
		bool SelectOnlineState(int nProjectHandle, Guid objectGuid, out OnlineState onlineState);
		/// <summary>
		/// Takes the same inputs as SelectOnlineState plus a formatter, which maps an application
		/// guid and an instance string to a string.
		/// </summary>
		bool SelectOnlineStateFormatted(int nProjectHandle, Guid objectGuid, IInstanceFormatter formatter, out OnlineState onlineState);
	}

	/// <summary>
	/// IOnlineUIServices2.
	/// </summary>
	[PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute()]
	public interface IOnlineUIServices2 : IOnlineUIServices
	{
		/// <summary>
		/// Both events pass OnlineUIServicesEventArgs, which carries the application guid.
		/// </summary>
		event AfterLoginEventHandler AfterLogin;
		event AfterLogoutEventHandler AfterLogout;
	}
	
	/// <summary>
	/// IOnlineUIServices3.
	/// </summary>
	[PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute()]
	public interface IOnlineUIServices3 : IOnlineUIServices2
	{
		void Login(Guid appGuid);
	}
	
	/// <summary>
	/// IOnlineUIServices4.
	/// </summary>
	[PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute()]
	public interface IOnlineUIServices4 : IOnlineUIServices3
	{
		bool IsUsedOnline(PELTELOR.ElreVia.Core.Objects.IMetaObjectStub mos);
	}
	
	/// <summary>
	/// IOnlineUIServices5.
	/// </summary>
	[PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute()]
	public interface IOnlineUIServices5 : IOnlineUIServices4
	{
		void BeginAllowOnlineModification();
		void EndAllowOnlineModification();
	}
}
