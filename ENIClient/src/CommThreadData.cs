/*
 * Holds the settings, callback and service queue that the communication thread reads for each
 * service. Every getter and the login setter lock on the instance, so the login data can be
 * replaced while the thread is running.
 */
namespace PELTELOR.ENI.ENIClient
{
	class CommThreadData
	{
		private IENICallback _callback;
		private ServiceQueue _serviceQueue;
		private string _stHost;
		private int _nPort;
		private int _nTimeout;
		private string _stUser;
		private string _stPassword;

		public CommThreadData(
			IENICallback		callback,
			ServiceQueue		serviceQueue,
			string				stHost,
			int					nPort,
			int					nTimeout)
		{
			_callback		= callback;
			_serviceQueue	= serviceQueue;
			_stHost			= stHost;
			_nPort			= nPort;
			_nTimeout		= nTimeout;
		}

		public IENICallback Callback								{get {lock (this) return _callback;}}
		public ServiceQueue ServiceQueue							{get {lock (this) return _serviceQueue;}}
		public string		Host									{get {lock (this) return _stHost;}}
		public int			Port									{get {lock (this) return _nPort;}}
		public int			Timeout									{get {lock (this) return _nTimeout;}}
		public string		User									{get {lock (this) return _stUser;}}
		public string		Password								{get {lock (this) return _stPassword;}}
		/// <summary>
		/// User and password are replaced under one lock, so a reader never sees a new user paired
		/// with the old password.
		/// </summary>
		public void			SetLoginData(string stUser, string stPassword)
		{
			lock (this)
			{
				_stUser = stUser;
				_stPassword = stPassword;
			}
		}		
	}
}
