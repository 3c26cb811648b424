/*
 * Client session that routes all service traffic through one queue shared with a background
 * communication thread: the constructor hands the queue and connection settings to that thread,
 * and Send or Login mark a service Queued, notify the callback and enqueue it. Synchronous
 * services then block the caller on the service's completion event while the session lock is held.
 * Login must succeed before Send accepts services, and login, logout and the compression probe
 * always run uncompressed. Dispose aborts whatever is still queued before telling the thread to
 * exit.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace PELTELOR.ENI.ENIClient
{
	/// <summary>
	/// This class is the main entry point for client applications that want to communicate with an application that implements this protocol. An instance of this class can send ENI services to the server application's ENI manager.
	/// </summary>
	public class ENISession
	{
		/// <summary>
		/// Call this function when the ENISession instance is no longer used in order to free up the allocated resources.
		/// </summary>
		public void Dispose()
		{
			// Abort pending services in the queue
			AbortPendingServices();

			// Tell the communication thread to exit. After its exit, free the thread resources.
			_commThread.Dispose();			
		}

		//-------------------------------------- Properties --------------------------------------

		/// <summary>
		/// The server application's host name.
		/// </summary>
		public string Host
		{
			get
			{
				lock(this) return _stHost;
			}
		}

		/// <summary>
		/// The server application's port number.
		/// </summary>
		public int Port
		{
			get
			{
				lock(this) return _nPort;
			}
		}

		/// <summary>
		/// The server application's timeout in seconds.
		/// </summary>
		public int Timeout
		{
			get
			{
				lock(this) return _nTimeout;
			}
		}

		/// <summary>
		/// Whether this session has data compression enabled.
		/// </summary>
		public bool DataCompressionSupported
		{
			get
			{
				lock(this)
				{
					// The answer is cached after a successful probe; a null cache, left by a
					// failed probe or an exception, makes the next read probe again, and false is
					// returned meanwhile.
					if (_nbDataCompressionSupported == null)
					{
						// Log in using empty user / empty password in order to make it possible to call this function even if the session will be used with a different user / password later.
						bool bOwnLogin = !_bLoggedIn;
						try
						{
							if (bOwnLogin)
								Login(string.Empty, string.Empty);
							ENIService service = new ENIService(CMD_DATACOMPRESSIONSUPPORTED, true, false);
							_Send(service, false);
							if (service.State == ENIServiceState.FinishedSuccess)
							{
								// Compression counts as supported when the response parameter is
								// named after the probe command, compared case-insensitively.
								if (string.Compare(service.ResponseParam.Name, service.Command, true) == 0)
									_nbDataCompressionSupported = true;
								else
									_nbDataCompressionSupported = false;
							}
							else
								_nbDataCompressionSupported = null;
						}
						catch
						{
							// Any exception, including one from Login, is swallowed so the getter
							// reports false instead of throwing.
							_nbDataCompressionSupported = null;
						}
						finally
						{
							if (bOwnLogin && _bLoggedIn)
								Logout();
						}
					}
					return (_nbDataCompressionSupported != null && (bool)_nbDataCompressionSupported);
				}
			}
		}

		/// <summary>
		/// The <c>Login</c> function logs in the communication participants. The actual work is done as a service so that it is performed in the communication thread.
		/// </summary>
		public ENIParam Login(string stUser, string stPassword)
		{
			lock(this)
			{
				if (stUser == null)
					throw new ArgumentNullException("stUser");
				if (stPassword == null)
					throw new ArgumentNullException("stPassword");
				if (_bLoggedIn)
					throw new InvalidOperationException("Already logged in");

				// for sending the next services
				_stUser = stUser;
				_stPassword = stPassword;

				// store stUser and stPassword in communication object
				_commThreadData.SetLoginData(_stUser, _stPassword);

				// do the login in the communication thread
				// do not compress data, the command must not be compressed since it will be executed before the compression mode is known
				ENIService serviceLogin = new ENIService(CMD_LOGIN, true, false);
				// Passes false because the logged-in check would otherwise reject the login
				// itself.
				_Send(serviceLogin, false);

				// Because the login service is synchronous, _Send returned only after its
				// completion event was set, so its state is final here.
				if (serviceLogin.State == ENIServiceState.FinishedSuccess)
				{		
					_bLoggedIn = true;
					return serviceLogin.ResponseParam;
				}
				else
				{
					// login failed, reset user and password
					_bLoggedIn = false;
					_stUser = null;
					_stPassword = null;
					// On failure the credentials are cleared in both places and null is returned,
					// so callers must check the result rather than expect an exception.
					_commThreadData.SetLoginData(null, null);
					return null;
				}
			}
		}

		/// <summary>
		/// Terminate the session with the target.
		/// </summary>
		public void Logout()
		{
			lock(this)
			{
				if (!_bLoggedIn)
					throw new InvalidOperationException("Not logged in yet");

				ENIService service = new ENIService(CMD_LOGOUT, true, false);
				// Goes through Send, so it blocks until the synchronous logout service completes.
				Send(service);
				
				// Credentials and the login flag are cleared whatever state the logout service
				// ended in.
				_stUser = null;
				_stPassword = null;
				_bLoggedIn = false;
			}
		}

		/// <summary>
		/// The user name as stored in this session. Returns <c>null</c> if no user name has been set before.
		/// </summary>
		public string User
		{
			get
			{
				lock(this) return _stUser;
			}
		}

		/// <summary>
		/// The password as stored in this session.
		/// </summary>
		internal string Password
		{
			get
			{
				lock(this) return _stPassword;
			}
		}

		/// <summary>
		/// Send the given service over this session. The function can run either synchronously or asynchronously. 
		///	<para>
		///  Asynchronous sending: The service will be added at the end of the queue. This function will not wait for it before the next statement is executed. The service will be sent in the background, and the callback will be informed of state changes. Query for the result in a later statement.
		/// </para>
		/// <para>
		///  Synchronous sending: The service will be added at the end of the queue. This function will wait for its turn to be sent and for its response to be received. The callback will be informed of state changes during the send operation.
		/// </para>
	 	/// <para>
		///  In any case, the service's state is an indicator whether it has been sent or not. The service has to be in <see cref="ENIServiceState.New"/> state before this function can be called.
		/// </para>
		/// </summary>
		public void Send(ENIService service)
		{
			lock(this)
			{
				// The service must be in 'New' state.

				_Send(service, true);
			}
		}

		private void _Send(ENIService service, bool bCheckLoggedIn)
		{
			lock(this)
			{
				// Check pre-condition
				if (service.State != ENIServiceState.New)
					throw new InvalidOperationException("Attempt to send a service which doesn't have the state 'new'");
				// all commands until the login will not check if the user has been logged in
				if (!_bLoggedIn)
				{
					if (bCheckLoggedIn)
						throw new InvalidOperationException("Not logged in yet");
				}

				// Set state to 'queued'
				ENIServiceState stateOld = service.State, stateNew = ENIServiceState.Queued;
				// The callback is notified under the session lock and before the service becomes
				// visible to the communication thread.
				service.SetState(stateNew);
				_callback.OnServiceStateChange(service, stateOld, stateNew);
				
				// Enqueue the service, this will be noticed by the communication thread.
				_serviceQueue.Enqueue(service);

				// Wait if this is a synchronous service
				if (service.Synchronous)
					service.CompletionEvent.WaitOne();
			}
		}

		/// <summary>
		/// Abort all services in the send queue without trying to send them.
		/// </summary>
		public void AbortPendingServices()
		{
			lock(this)
			{
				// Drains the whole queue; each service moves to Aborted and the callback is told
				// of the change.
				while (_serviceQueue.Count > 0)
				{
					// Remove the service from the queue and set it to 'aborted'.
					ENIService service = _serviceQueue.Dequeue();
					ENIServiceState stateOld = service.State, stateNew = ENIServiceState.Aborted;
					service.SetState(stateNew);
					_callback.OnServiceStateChange(service, stateOld, stateNew);
				}
			}
		}
	
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="stHost">The target's network address (must not be <c>null</c>)</param>
		/// <param name="nPort">The Target's port number</param>
		/// <param name="nTimeout">The target's timeout in seconds</param>
		/// <param name="callback">The communication notification handler (must not be <c>null</c>)</param>
		public ENISession(string stHost, int nPort, int nTimeout, IENICallback callback)
		{
			if (stHost == null)
				throw new ArgumentNullException("stHost");
			if (callback == null)
				throw new ArgumentNullException("callback");			

			_stHost = stHost;
			_nPort = nPort;
			_nTimeout = nTimeout;
			_callback = callback;
			_bLoggedIn = false;

			// _serviceQueue is created by its field initializer, which runs before this body, so
			// the thread data receives the same queue instance that Send fills.
			_commThreadData = new CommThreadData(callback, _serviceQueue, _stHost, _nPort, _nTimeout);
			_commThread = new ENICommunicationThread(_commThreadData);
		}

		//-------------------------------------- Attributes --------------------------------------

		private string _stHost;
		private int _nPort;
		private int _nTimeout;
		private IENICallback _callback;
		private string _stUser;
		private string _stPassword;
		private bool _bLoggedIn;
		/// <summary>
		/// Three-valued cache: null means not yet known or the last probe failed.
		/// </summary>
		private Nullable<bool> _nbDataCompressionSupported = null;

		private ServiceQueue _serviceQueue = new ServiceQueue();
		private CommThreadData _commThreadData;
		private ENICommunicationThread _commThread;
		
		private static readonly string CMD_LOGIN = "login";
		private static readonly string CMD_LOGOUT = "logout";
		private static readonly string CMD_DATACOMPRESSIONSUPPORTED = "data-compression-supported";
	}


	/// <summary>
	/// Wraps the non-generic queue and locks on its own instance, so the session and the
	/// communication thread can share it without sharing the session lock.
	/// </summary>
	internal class ServiceQueue
	{
		private System.Collections.Queue _queue = new System.Collections.Queue();

		public int Count
		{
			get
			{
				lock(this) return _queue.Count;
			}
		}

		public ENIService Peek()
		{
			// Peek and Dequeue throw InvalidOperationException on an empty queue, so callers check
			// Count first.
			lock(this) return (ENIService)_queue.Peek();
		}

		public ENIService Dequeue()
		{
			lock(this) return (ENIService)_queue.Dequeue();
		}

		public void Enqueue(ENIService service)
		{
			lock(this) _queue.Enqueue(service);
		}
	}
}
