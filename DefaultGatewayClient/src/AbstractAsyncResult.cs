using System;
using System.Threading;


namespace PELTELOR.ElreVia.DefaultGatewayClient
{
	/// <summary>
	/// Base for the native async operations. All state except the callback and AsyncState is read
	/// and written under lock(this).
	/// </summary>
	internal abstract class AbstractAsyncResult: IAsyncResult
	{
		internal AbstractAsyncResult(object state, AsyncCallback callback)
		{
			_state = state;
			_callback = callback;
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
        /// Created lazily and already signaled if the operation has completed by then. A completer
        /// must set IsCompleted before calling SetWaitHandle; a handle created between the two
        /// steps then starts signaled, and one created earlier gets Set.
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
                lock(this)
                    return _bCompletedSynchronously;
            }
            set 
            { 
                lock(this)
                    _bCompletedSynchronously = value;
            }
        }

        public bool IsCompleted
        {
            get 
            { 
                lock(this)
                    return _bCompleted;
            }
            set 
            { 
                lock(this)
                    _bCompleted = value;
            }
        }

        #endregion




        #region Additional methods needed for the native async method implementation
		internal bool HasWaitHandle
		{
			get 
			{ 
				lock(this) 
					return (_waitHandle != null); 
			}
		}

		/// <summary>
		/// Does nothing when nobody has asked for the handle yet. A later AsyncWaitHandle call
		/// picks up completion from IsCompleted instead.
		/// </summary>
		internal void SetWaitHandle()
		{
			lock(this)
			{
				if (this._waitHandle != null)
					this._waitHandle.Set();
			}
		}

		internal AsyncCallback Callback
		{
			get
			{
				return _callback;
			}
		}
        #endregion


		//the ASYNCRESULT struct used by the native methods of the client dll
		internal ASYNCRESULT _nativeAsyncResult;

		//the user object associated with the async result
		private object _state;
		//used to implement the AsyncWaitHandle property of the IAsyncResult interface.
		//used by the end method to check if the async operation has completed already
		//by the associated OnRequestCompleted method
		private ManualResetEvent _waitHandle;
		//the callback handed over to the Begin-Method
		private AsyncCallback _callback;
		//used to implement the CompletedSynchronously property of the IAsyncResult interface
		private bool _bCompletedSynchronously;
		//used to implement the IsCompleted property of the IAsyncResult interface
		private bool _bCompleted;
	}
}
