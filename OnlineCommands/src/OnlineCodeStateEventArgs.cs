/*
 * Handler types for code state changes and for logins with outdated code, plus event data holding
 * the OnlineCodeState given to its constructor; the outdated-code handler takes plain EventArgs.
 */
using System;

namespace PELTELOR.ElreVia.OnlineCommands
{
	public delegate void OnlineCodeStateChangedHandler(object sender, OnlineCodeStateEventArgs e);
	public delegate void LoginWithOutdatedCodeHandler(object sender, EventArgs e);
 
	public class OnlineCodeStateEventArgs : EventArgs
	{
		private OnlineCodeState _codeState = OnlineCodeState.UNKNOWN;

		public OnlineCodeStateEventArgs(OnlineCodeState codeState)
		{
			_codeState = codeState;
		}

		public OnlineCodeState CodeState
		{
			get 
			{
				return _codeState; 
			}
		}
	}
}
