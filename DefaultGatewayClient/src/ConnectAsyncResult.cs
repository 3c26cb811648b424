using System;
using System.Threading;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.DefaultGatewayClient
{
	/// <summary>
	/// Async result for a gateway connect. Completion is derived from the stored result code
	/// instead of a separate flag.
	/// </summary>
	internal class ConnectAsyncResult: IAsyncResult
	{
		internal ConnectAsyncResult(object state, AsyncCallback callback)
		{
			_state = state;
			// Starts as ERR_FAILED, which IsCompleted reports as done. Result must be set to
			// ERR_ASYNC_OPERATION_PENDING before the operation can be treated as still running.
			_nResult = GwClient.ERROR.ERR_FAILED;
			_callback = callback;
			_bCompletedSynchronously = false;
		}

		#region IAsyncResult interface members
		public object AsyncState
		{
			get
			{
				return _state;
			}
		}

		/// <summary>
		/// Initial state comes from IsCompleted, so a handle requested after the result leaves
		/// pending is created already signaled.
		/// </summary>
		public WaitHandle AsyncWaitHandle
		{
			get 
			{ 
				lock(this)
				{
					if (_waitHandle == null)
						_waitHandle = new ManualResetEvent(IsCompleted);
					return _waitHandle; 
				}
			}
		}

		public bool CompletedSynchronously
		{
			get 
			{ 
				return _bCompletedSynchronously;
			}
			set 
			{ 
				_bCompletedSynchronously = value;
			}
		}

		/// <summary>
		/// True for every code except pending, including errors. Unlike the base class, this is
		/// read without a lock.
		/// </summary>
		public bool IsCompleted
		{
			get 
			{ 
				return (this._nResult != GwClient.ERROR.ERR_ASYNC_OPERATION_PENDING);
			}
		}
		#endregion

		#region Additional methods needed for the native async method implementation
		internal AsyncCallback Callback
		{
			get
			{
				return _callback;
			}
		}

		internal GwClient.ERROR Result
		{
			get
			{
				return _nResult;
			}
			set
			{
				_nResult = value;
			}
		}

		internal UInt32 GatewayHandle
		{
			get
			{
				return _hGateway;
			}
			set
			{
				_hGateway = value;
			}
		}

		internal bool HasWaitHandle
		{
			get 
			{ 
				lock(this) 
					return (_waitHandle != null); 
			}
		}

		/// <summary>
		/// Only signals a handle that already exists. The result code must be stored first so a
		/// handle created later starts signaled.
		/// </summary>
		internal void SetWaitHandle()
		{
			lock(this)
			{
				if (this._waitHandle != null)
					this._waitHandle.Set();
			}
		}
		#endregion

		//the ASYNCRESULT struct used by the native methods of the client dll
		internal ASYNCRESULT _nativeAsyncRes;

		//the user object associated with the async result
		private object _state;
		//used to implement the AsyncWaitHandle property of the IAsyncResult interface.
		//used by the end method to check if the async operation has completed already
		//by the associated OnRequestCompleted method
		private ManualResetEvent _waitHandle;
		//used to implement the CompletedSynchronously property of the IAsyncResult interface
		private bool _bCompletedSynchronously;
		//the callback handed over to the Begin-Method
		private AsyncCallback _callback;
		//the error code retrieved by the associated OnRequestCompleted method
		private GwClient.ERROR _nResult;
		//the handle of the new gateway
		private UInt32 _hGateway;
	}
}
