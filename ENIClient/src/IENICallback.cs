using System;

namespace PELTELOR.ENI.ENIClient
{
	/// <summary>
	/// Represents a service's state
	/// </summary>
    public enum ENIServiceState
	{
		/// <summary>
		/// New service, not yet entered into any queue
		/// </summary>
		New,

		/// <summary>
		/// Service is in the queue, but not yet processed
		/// </summary>
		Queued,

		/// <summary>
		/// Service is currently processed
		/// </summary>
		Pending,

		/// <summary>
		/// Service has been canceled by the user
		/// </summary>
		Aborted,

		/// <summary>
		/// Service is finished successfully
		/// </summary>
		FinishedSuccess,

        /// <summary>
        /// Service is finished with failures
		/// </summary>
		FinishedFailure
	}

	/// <summary>
	/// Provides callback functionality for the ENI client.
	/// </summary>
    public interface IENICallback
	{
		/// <summary>
		/// The communication thread has changed the services state.
		/// This function is likely to be called asynchronously.
		/// </summary>
		void OnServiceStateChange(ENIService service, ENIServiceState oldState, ENIServiceState newState);

		/// <summary>
		/// On communication error, the communication services will try to deliver error information by using this callback.
		/// This function is likely to be called asynchronously.
		/// </summary>
		void OnCommunicationError(Exception exception, ENIService service);
	}

	/// <summary>
	/// Only use this callback interface, if you need to get exact information about the data transferred.
	/// </summary>
    public interface IENICallback2 : IENICallback
	{
		/// <summary>
		/// Counts are bytes: sent is the XML request body without HTTP headers, received is the
		/// response body only.
		/// </summary>
		void OnDataSent(long nBytesTransmitted);
		void OnDataReceived(long nBytesTransmitted);
	}
}
