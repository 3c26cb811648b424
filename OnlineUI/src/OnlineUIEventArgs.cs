/*
 * Carries the application guid for login and logout events; the guid is set once in the
 * constructor and exposed read-only.
 */
using System;

namespace PELTELOR.ElreVia.OnlineUI
{	
	public class OnlineUIServicesEventArgs : EventArgs
	{
		Guid _onlineApplicationGuid;
		
		public OnlineUIServicesEventArgs(Guid onlineApplicationGuid)
		{
			_onlineApplicationGuid = onlineApplicationGuid;
		}
		
		public Guid OnlineApplicationGuid{get{return _onlineApplicationGuid;}}
	}
	
	/// <summary>
	/// Both handler types use the same argument type.
	/// </summary>
	public delegate void AfterLoginEventHandler(object sender, OnlineUIServicesEventArgs e);
	public delegate void AfterLogoutEventHandler(object sender, OnlineUIServicesEventArgs e);
}
