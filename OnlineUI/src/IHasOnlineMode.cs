/*
 * Declares a chain of interfaces for objects that hold an online state; each later version
 * inherits the earlier one and adds a member, so an implementer of the third also provides state
 * selection and the notify-only query.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.OnlineUI
{
	/// <summary>
	/// IHasOnlineMode.
	/// </summary>
	[ReleasedInterface()]
	public interface IHasOnlineMode
	{
		bool SelectOnlineState(IOnlineUIServices uiServices, out OnlineState onlineState);
		OnlineState OnlineState{get;set;}
	}
	
	/// <summary>
	/// IHasOnlineMode2.
	/// </summary>
	[ReleasedInterface()]
	public interface IHasOnlineMode2 : IHasOnlineMode
	{
		bool NotifyOnly();
	}	
	
	/// <summary>
	/// IHasOnlineMode3.
	/// </summary>
	[ReleasedInterface()]
	public interface IHasOnlineMode3 : IHasOnlineMode2
	{
		bool FlowControlEnabled{get;set;}
	}	
}
