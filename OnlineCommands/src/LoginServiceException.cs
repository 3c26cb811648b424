/*
 * Login service error that carries only a message, passed to Exception.
 */
using System;

namespace PELTELOR.ElreVia.OnlineCommands
{
	public class LoginServiceException : Exception
	{
		public LoginServiceException(string stMessage)
			: base(stMessage)
		{ }
	}
}
