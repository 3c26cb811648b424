/*
 * A background thread polls a shared service queue, and for each service it opens a new IPv4 TCP
 * connection. Over that connection it exchanges an XML handshake, sends the service as XML inside
 * an HTTP POST, and hands the XML reply back to the service. The nested TimeLimitedConnect,
 * TimeLimitedSend and TimeLimitedReceive classes each start an asynchronous socket call, wait on
 * an event for at most the configured timeout, and rethrow any exception their callback stored.
 * Every service, whether it succeeds or fails, ends in FinishService, which closes the socket,
 * reports the final state and releases waiters on the service's completion event.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using System.IO;
using System.Net;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ENI.ENIClient
{
	class ENICommunicationThread
	{
		private CommThreadData _data;
		private Thread _thread;
		/// <summary>
		/// Set by Dispose. Run checks it once per loop pass, so a service already in progress still
		/// runs to its end before the thread returns.
		/// </summary>
		private ManualResetEvent _terminateEvent = new ManualResetEvent(false);


		public ENICommunicationThread(CommThreadData data)
		{
			if (data == null)
				throw new ArgumentNullException("data");

			_data = data;

			// The thread starts inside the constructor, so the data must be complete before the
			// object is created.
			_thread = new Thread(new ThreadStart(Run));
			_thread.Start();
		}

		public void Dispose()
		{
			_terminateEvent.Set();
		}

		private void Run()
		{
			while (true)
			{
				// This 10 ms wait also serves as the polling interval while the queue is empty.
				if (_terminateEvent.WaitOne(10, false))
					return;

				if (_data.ServiceQueue.Count > 0)
				{
					ENIService service = _data.ServiceQueue.Dequeue();
					Socket socket = null;

					try
					{
						// Create socket
						socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
						socket.Blocking = false;

						// Convert host name to IP address
						IPEndPoint remoteEndPoint = CreateEndPointForHost(_data.Host, _data.Port);
						// A failed lookup becomes a SocketException, so it reaches the same error
						// handler as a failed connect.
						if (remoteEndPoint == null)
							throw new SocketException(11001);

						// Connect
						new TimeLimitedConnect(socket, remoteEndPoint, _data.Timeout).Run();

						// Send handshake
						SendHandshakeRequest(socket);

						// Wait for handshake response
						HttpResponse response = new TimeLimitedReceive(socket, _data.Timeout).Run();

						// Evaluate handshake response
						EvaluateHandshakeResponse(response.MessageBodyChunks, service);

						// Generate service request data
						using (ChunkedMemoryStream outputStream = new ChunkedMemoryStream())
						{
							XmlTextWriter xmlTextWriter = new XmlTextWriter(outputStream, Encoding.Default);
							xmlTextWriter.WriteStartDocument();
							service.ToXml(xmlTextWriter, _data.User, _data.Password); // use current login data
							xmlTextWriter.WriteEndDocument();
							xmlTextWriter.Flush();
							// The stream is rewound because TimeLimitedSend reads the body from
							// the current position and takes Content-Length from the stream's
							// Length.
							outputStream.Seek(0, SeekOrigin.Begin);

							// Send service request data
							TimeLimitedSend send = new TimeLimitedSend(socket, outputStream, _data.Timeout);
							send.Run();

							// Callback
							if (_data.Callback is IENICallback2)
								((IENICallback2)_data.Callback).OnDataSent(outputStream.Length);
						}

						// Wait for service response data
						response = new TimeLimitedReceive(socket, 10*_data.Timeout).Run();

						// Evaluate service response data
						service.FromXml(response.MessageBodyChunks);

						// Finish service
						FinishService(socket, service, true);

						// Callback
						if (_data.Callback is IENICallback2)
						{
							// Only body bytes are counted. The status line and headers are not
							// included.
							long nBytesReceived = 0;
							foreach (byte[] chunk in response.MessageBodyChunks)
								nBytesReceived += chunk.Length;

							((IENICallback2)_data.Callback).OnDataReceived(nBytesReceived);
						}
					}
					catch (Exception ex)
					{
						// Call communication error handler
						_data.Callback.OnCommunicationError(ex, service);

						// Finish service
						FinishService(socket, service, false);
					}
				}
			}
		}


		/// <summary>
		/// A failing Shutdown is ignored because the peer may already have dropped the connection;
		/// Close still runs in the finally block. The state change is reported before the
		/// completion event is set, so the callback sees the final state before any waiter wakes.
		/// </summary>
		private void FinishService(Socket socket, ENIService service, bool bSuccess)
		{
			// Close connection
			if (socket != null)
			{
				try
				{
					socket.Shutdown(SocketShutdown.Both);
				}
				catch
				{}
				finally
				{
					Thread.Sleep(10);
					socket.Close();
				}
			}

			ChangeServiceState(service, bSuccess ? ENIServiceState.FinishedSuccess : ENIServiceState.FinishedFailure);
			service.CompletionEvent.Set();
		}

		/// <summary>
		/// The old state is read before the change so the callback receives both states.
		/// </summary>
		private void ChangeServiceState(ENIService service, ENIServiceState newState)
		{
			ENIServiceState oldState = service.State;
			service.SetState(newState);
			_data.Callback.OnServiceStateChange(service, oldState, newState);
		}

		/// <summary>
		/// Sends an XML document holding a single handshake element with the current user name, as
		/// the body of a POST through TimeLimitedSend.
		/// </summary>
		private void SendHandshakeRequest(Socket socket)
		{
			using (ChunkedMemoryStream outputStream = new ChunkedMemoryStream())
			{
				XmlTextWriter xmlTextWriter = new XmlTextWriter(outputStream, Encoding.Default);
				xmlTextWriter.WriteStartDocument();
				xmlTextWriter.WriteStartElement(XMLEL_HANDSHAKE);
				xmlTextWriter.WriteAttributeString(XMLATTR_USERNAME, _data.User);
				xmlTextWriter.WriteEndElement();
				xmlTextWriter.WriteEndDocument();
				xmlTextWriter.Flush();
				outputStream.Seek(0, SeekOrigin.Begin);

				new TimeLimitedSend(socket, outputStream, _data.Timeout).Run();
			}
		}

		private void EvaluateHandshakeResponse(List<byte[]> messageBodyChunks, ENIService service)
		{
			XmlDocument doc = new XmlDocument();
			// With no resolver, loading the reply fetches no external DTDs or entities.
			doc.XmlResolver = null;

			ChunkedMemoryStream stream = null;
			try
			{
				stream = new ChunkedMemoryStream(messageBodyChunks);
				// Any load error, including an empty or truncated body, is turned into a
				// HandshakeException by the catch below.
				doc.Load(stream);
			}
			catch
			{
				throw new HandshakeException();
			}
			finally
			{
				if (stream != null)
					stream.Close();
			}

			if (string.Compare(doc.DocumentElement.Name, XMLEL_HANDSHAKE, true) != 0)
				throw new HandshakeException();

			string stUser = doc.DocumentElement.GetAttribute(XMLATTR_USERNAME);
			string stFingerprint1 = doc.DocumentElement.GetAttribute(XMLATTR_FINGERPRINT1);
			string stFingerprint2 = doc.DocumentElement.GetAttribute(XMLATTR_FINGERPRINT2);

			// The user check is skipped when no login is set. Names are compared ignoring case, so
			// a reply user "ADMIN" matches a local "admin".
			if (_data.User != null && string.Compare(stUser, _data.User, true) != 0)
				throw new HandshakeException();

			// GetAttribute yields an empty string for a missing attribute, so a missing
			// fingerprint fails here.
			if (stFingerprint1.Length == 0 || stFingerprint2.Length == 0)
				throw new HandshakeException();

			service.SetFingerprints(stFingerprint1, stFingerprint2);
		}

		/// <summary>
		/// Returns null instead of throwing on any lookup failure; the caller turns null into a
		/// SocketException. For a host that resolves to an IPv6 address and then an IPv4 address,
		/// the IPv4 one is used; a host with only IPv6 addresses yields null.
		/// </summary>
		private static IPEndPoint CreateEndPointForHost(string stHost, int nPort)
		{
			try
			{
				IPHostEntry hostEntry = Dns.GetHostEntry(stHost);
				if (hostEntry == null || hostEntry.AddressList == null || hostEntry.AddressList.Length == 0)
					return null;

				// The socket is IPv4, so take the first IPv4 address
				IPAddress address = null;
				foreach (IPAddress candidate in hostEntry.AddressList)
				{
					if (candidate != null && candidate.AddressFamily == AddressFamily.InterNetwork)
					{
						address = candidate;
						break;
					}
				}
				if (address == null)
					return null;

				return new IPEndPoint(address, nPort);
			}
			catch
			{
				return null;
			}
		}


		private static readonly string XMLEL_HANDSHAKE = "handshake";
		private static readonly string XMLATTR_USERNAME = "user-name";
		private static readonly string XMLATTR_FINGERPRINT1 = "fingerprint-1";
		private static readonly string XMLATTR_FINGERPRINT2 = "fingerprint-2";


		/// <summary>
		/// Run returns when the callback signals or when the timeout passes. Only an exception
		/// stored by the callback is thrown, so a timeout alone raises nothing here, and the
		/// failure appears on the next socket operation.
		/// </summary>
		private class TimeLimitedConnect
		{
			private Socket _socket;
			private IPEndPoint _remoteEndPoint;
			private int _nTimeout;
			private ManualResetEvent _event = new ManualResetEvent(false);
			private Exception _exception;

			public TimeLimitedConnect(
				Socket socket,
				IPEndPoint remoteEndPoint,
				int nTimeout)
			{
				if (socket == null)
					throw new ArgumentNullException("socket");

				_socket = socket;
				_remoteEndPoint = remoteEndPoint;
				_nTimeout = nTimeout;
			}
			public void Run()
			{
				// Begin connection
				_socket.BeginConnect(_remoteEndPoint, new AsyncCallback(OnCallback), null);

				// Wait
				_event.WaitOne(_nTimeout, false);

				// Rethrow exception
				if (_exception != null)
					throw _exception;
			}

			private void OnCallback(IAsyncResult ar)
			{
				try
				{
					// End connection
					_socket.EndConnect(ar);

					// Check connection
					if (!_socket.Connected)
						_exception = new SocketException(11001);
				}
				catch (Exception ex)
				{
					_exception = ex;
				}
				finally
				{
					_event.Set();
				}
			}
		}

		/// <summary>
		/// Wraps the body stream in an HTTP/1.1 POST to /ENI and writes the whole request to memory
		/// first. It then sends the request in 32 KB blocks, each with its own timeout.
		/// </summary>
		private class TimeLimitedSend
		{
			private Socket _socket;
			private Stream _dataStream;
			private int _nTimeout;
			private ManualResetEvent _event = new ManualResetEvent(false);
			private Exception _exception;
			private int _nLastWritten;

			public TimeLimitedSend(
				Socket socket,
				Stream dataStream,
				int nTimeout)
			{
				if (socket == null)
					throw new ArgumentNullException("socket");

				if (dataStream == null)
					throw new ArgumentNullException("dataStream");

				_socket = socket;
				_dataStream = dataStream;
				_nTimeout = nTimeout;
			}
			public void Run()
			{
				// Create HTTP request
				HttpRequest request = new HttpRequest();
				request.MajorVersion = 1;
				request.MinorVersion = 1;
				request.Method = "POST";
				request.RequestUri = "/ENI";
				request.MessageBodyStream = _dataStream;
				request.HeaderFields["Content-Length"] = _dataStream.Length.ToString();
				request.HeaderFields["User-Agent"] = "ENIClient.NET";

				// Create ENI service as a HTTP request format
				using (ChunkedMemoryStream service = new ChunkedMemoryStream())
				{
					request.Write(service);

					// Send data
					service.Seek(0, SeekOrigin.Begin);

					byte[] buffer = new byte[32*1024];

					int n = 0;
					while ((n = service.Read(buffer, 0, buffer.Length)) > 0)
					{
						// The count is reset before each block so a count from the previous block
						// cannot pass the check below.
						_nLastWritten = 0;

						// Begin sending
						_socket.BeginSend(buffer, 0, n, SocketFlags.None, new AsyncCallback(OnCallback), null);

						// Wait
						_event.WaitOne(_nTimeout, false);
						// The event is reset so the next block waits for its own callback rather
						// than returning at once.
						_event.Reset();

						// Rethrow exception
						if (_exception != null)
							throw _exception;

						// Check if transmitted
						if (_nLastWritten <= 0)
							throw new SocketException(10060); // timeout
					}
				}
			}

			private void OnCallback(IAsyncResult ar)
			{
				try
				{
					// End sending
					_nLastWritten = _socket.EndSend(ar);
				}
				catch (Exception ex)
				{
					// Store exception
					_exception = ex;
				}
				finally
				{
					_event.Set();
				}
			}
		}

		/// <summary>
		/// Appends each received block to _responseStream and reparses from the start until
		/// HttpParser returns a complete response. A 110 status is treated as an interim reply, and
		/// only a 200 reply with a non-empty first body chunk is returned.
		/// </summary>
		private class TimeLimitedReceive
		{
			private Socket _socket;
			private int _nTimeout;
			private ChunkedMemoryStream _responseStream = new ChunkedMemoryStream();
			private byte[] _buffer = new byte[32*1024];
			private int _nLastReceived = -1;
			private ManualResetEvent _event = new ManualResetEvent(false);
			private Exception _exception;

			public TimeLimitedReceive(
				Socket socket,
				int nTimeout)
			{
				if (socket == null)
					throw new ArgumentNullException("socket");

				_socket = socket;
				_nTimeout = nTimeout;
			}
			public HttpResponse Run()
			{
				HttpResponse response = null;
				// Bytes carried over from an interim reply are parsed first, so a reply that is
				// already buffered does not wait for more data.
				if (_responseStream.Length > 0)
				{
					_responseStream.Seek(0, SeekOrigin.Begin);
					response = new HttpParser(_responseStream).ParseResponse();
				}
				while (response == null)
				{
					// -1 means no callback has completed yet; a callback sets the received count,
					// and 0 means the peer closed.
					_nLastReceived = -1;

					// Begin receiving
					_socket.BeginReceive(_buffer, 0, _buffer.Length, SocketFlags.None, new AsyncCallback(OnCallback), null);

					// Wait
					_event.WaitOne(_nTimeout, false);
					_event.Reset();

					// Rethrow exception
					if (_exception != null)
						throw _exception;

					// Received according to protocol?
					if (_nLastReceived <= 0)
						throw new SocketException(10060);

					// Parse response
					_responseStream.Seek(0, SeekOrigin.Begin);
					// The parser returns null while the data is incomplete, so the loop receives
					// another block.
					response = new HttpParser(_responseStream).ParseResponse();
					if (_nLastReceived == 0 && response == null)
						throw new HttpProtocolException("");
				}

				// Evaluate...
				if (response.StatusCode == 110)
				{
					// A fresh receiver with the same timeout waits for the reply that follows, so
					// each 110 reply restarts the timeout.
					TimeLimitedReceive next = new TimeLimitedReceive(_socket, _nTimeout);
					// Bytes already received after the interim response belong to the next one.
					int nRest;
					while ((nRest = _responseStream.Read(_buffer, 0, _buffer.Length)) > 0)
						next._responseStream.Write(_buffer, 0, nRest);
					return next.Run(); // wait until finished
				}

				// Any other status, 204 included, is raised as an error.
				if (response.StatusCode != 200)
					throw new HttpStatusException(response.StatusCode);

				if (response.MessageBodyChunks == null || 
					response.MessageBodyChunks.Count == 0 ||
					response.MessageBodyChunks[0].Length == 0)
					throw new ContentMissingException();

				return response;
			}

			private void OnCallback(IAsyncResult ar)
			{
				try
				{
					// End receiving
					_nLastReceived = _socket.EndReceive(ar);
					if (_nLastReceived > 0)
					{
						// The read position is moved to the end first, because parsing in Run
						// leaves it elsewhere.
						_responseStream.Seek(0, SeekOrigin.End);
						_responseStream.Write(_buffer, 0, _nLastReceived);
					}
				}
				catch (Exception ex)
				{
					// Store exception
					_exception = ex;
				}
				finally
				{
					_event.Set();
				}
			}
		}
	}
}
