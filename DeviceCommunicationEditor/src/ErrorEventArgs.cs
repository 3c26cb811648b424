using System;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{

	///<summary>EventArgs to use when bubbling up a custom error that may be handled internally</summary>
	public class ErrorEventArgs : EventArgs
	{
		/// <summary>
		/// Holds the message unchanged; it may be null.
		/// </summary>
		private string _stMessage;

		///<summary>Constructor.</summary>
		///<param name="stMessage">Message that shall be stored as property <see cref="Message"/></param>
		public ErrorEventArgs(string stMessage)
		{
			_stMessage = stMessage;
		}

		///<summary>Error message.</summary>
		public string Message
		{
			get
			{
				return _stMessage;
			}
		}

	}

}
