/*
 * Feeds the client one scripted HTTP answer per test and checks which exception the proxy's first
 * service raises. A background thread accepts connections on a free loopback port and answers
 * every request with the same bytes. It runs until the listener is stopped, and the exception that
 * its blocked accept then receives ends the thread.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using PELTELOR.ENI.ENIClient;
using PELTELOR.ENI.ENIClientL7Sync;
using Xunit;

namespace ElreVia.Tests.ENI
{
	/// <summary>The ENI client's checks of what a server answers, against a peer that gives one fixed answer.</summary>
	public class ENISessionTests
	{
		[Theory]
		[InlineData("200 OK", "<handshake user-name=\"mallory\" fingerprint-1=\"0123456789ABCDEF\" fingerprint-2=\"0123456789ABCDEF0123\"/>", typeof(HandshakeException))]
		[InlineData("200 OK", "<handshake user-name=\"admin\" fingerprint-1=\"\" fingerprint-2=\"\"/>", typeof(HandshakeException))]
		[InlineData("503 Service Unavailable", "", typeof(HttpStatusException))]
		[InlineData("110 Continue\r\nContent-Length: 0\r\n\r\nHTTP/1.1 503 Service Unavailable", "", typeof(HttpStatusException))]
		public void AnAnswerThatBreaksTheProtocolFailsTheService(string stStatus, string stBody, Type exceptionType)
		{
			// Content-Length counts UTF-8 bytes, matching what the thread writes. The last case
			// puts an interim 110 answer ahead of the 503, so the client must read past it to the
			// final status.
			string stAnswer = "HTTP/1.1 " + stStatus + "\r\nContent-Length: " + Encoding.UTF8.GetByteCount(stBody) + "\r\n\r\n" + stBody;
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			new Thread(() => Answer(listener, stAnswer)) { IsBackground = true }.Start();
			ENIDatabaseProxy proxy = new ENIDatabaseProxy("localhost", ((IPEndPoint)listener.LocalEndpoint).Port, "admin", "secret", 3000);
			try
			{
				// Record.Exception returns null on success, which makes IsType fail, so every case
				// must throw.
				Exception e = Record.Exception(() => proxy.Dir("", false, false, false));
				Assert.IsType(exceptionType, e);
			}
			finally
			{
				proxy.Dispose();
				listener.Stop();
			}
		}

		/// <summary>Answers every request on every connection with the same bytes.</summary>
		private static void Answer(TcpListener listener, string stAnswer)
		{
			try
			{
				while (true)
				{
					using (TcpClient client = listener.AcceptTcpClient())
					using (NetworkStream stream = client.GetStream())
					{
						string stReceived = string.Empty;
						// Reads until the header block has ended and the text ends with '>', where
						// the request body closes. A closed connection also ends the loop.
						while (!stReceived.Contains("\r\n\r\n") || !stReceived.EndsWith(">"))
						{
							byte[] buffer = new byte[4096];
							int n = stream.Read(buffer, 0, buffer.Length);
							if (n <= 0)
								break;
							stReceived += Encoding.UTF8.GetString(buffer, 0, n);
						}
						byte[] answer = Encoding.UTF8.GetBytes(stAnswer);
						stream.Write(answer, 0, answer.Length);
						// The pause keeps the connection open briefly after the answer before it
						// is disposed.
						Thread.Sleep(100);
					}
				}
			}
			catch (Exception)
			{
				// the listener was stopped
			}
		}
	}
}
