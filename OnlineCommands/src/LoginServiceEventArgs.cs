/*
 * Event data for the four compound login events, whose delegates share one signature: it holds the
 * application Guids involved and an error message.
 */
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.OnlineCommands
{
	public delegate void CompoundLoginStartedHandler(object sender, LoginServiceEventArgs e);
	public delegate void CompoundLoginAbortedHandler(object sender, LoginServiceEventArgs e);
	public delegate void CompoundLoginFinishedHandler(object sender, LoginServiceEventArgs e);
	public delegate void CompoundAfterLoginFinishedHandler(object sender, LoginServiceEventArgs e);

	public class LoginServiceEventArgs : EventArgs
	{
		private List<Guid> _guidApplications = new List<Guid>();
		private string _stError = string.Empty;

		public LoginServiceEventArgs(List<Guid> guidApplications, string stError)
		{
			// Replaces the initial empty list and keeps the argument's reference, so a null
			// argument gives a null ApplicationObjectGuids and the caller's list is shared.
			_guidApplications = guidApplications;
			_stError = stError;
		}


		public List<Guid> ApplicationObjectGuids
		{
			get { return _guidApplications; }
		}

		public string ErrorMessage
		{
			get { return _stError; }
		}
	}
}
