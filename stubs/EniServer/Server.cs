// Stand-in for the ENI server: the engineering-database server that the ENI client (103) and its
// synchronous proxy (029) talk to. Written from what the client sends and parses: per service one
// connection to this machine (loopback), an HTTP/1.1 POST of a <handshake> answered with two
// fingerprints, then an HTTP/1.1 POST of the <request> answered with a <response>. The request's
// password is DES-encrypted with a key from the second fingerprint and checked against its MD5
// fingerprint; a request marked "compress-data" has its data deflated both ways.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace EniServer
{
	public class Server : IDisposable
	{
		public const int ERR_LOGIN = 16385;
		public const int ERR_NOTLOGGEDIN = 16386;
		public const int ERR_PARAMETER = 16390;

		/// <summary>How long the server waits for the next bytes of a request, in milliseconds.</summary>
		private const int COMM_TIMEOUT = 30000;

		private readonly TcpListener _listener;
		private readonly Dictionary<string, string> _users = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		private readonly HashSet<string> _loggedIn = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		/// <summary>Listens on this machine's loopback address; port 0 takes a free port.</summary>
		public Server(int nPort, bool bDataCompression)
		{
			DataCompression = bDataCompression;
			_listener = new TcpListener(IPAddress.Loopback, nPort);
			_listener.Start();
			new Thread(AcceptLoop) { IsBackground = true }.Start();
		}

		public Store Store { get; } = new Store();
		public bool DataCompression { get; set; }
		public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

		public void AddUser(string stUser, string stPassword)
		{
			lock (_users) _users[stUser] = stPassword;
		}

		/// <summary>Ends the logins, as a restarted server would have forgotten them.</summary>
		public void ForgetLogins()
		{
			lock (_users) _loggedIn.Clear();
		}

		public void Dispose()
		{
			_listener.Stop();
		}

		public static void Main(string[] args)
		{
			int nPort = 0;
			bool bCompression = true;
			List<string[]> users = new List<string[]>();
			foreach (string arg in args)
			{
				if (arg.StartsWith("--port="))
					nPort = int.Parse(arg.Substring(7), CultureInfo.InvariantCulture);
				else if (arg.StartsWith("--user=") && arg.IndexOf(':') > 7)
					users.Add(arg.Substring(7).Split(new[] { ':' }, 2));
				else if (arg == "--no-compression")
					bCompression = false;
				else
				{
					Console.Error.WriteLine("usage: EniServer.exe --port=N --user=NAME:PASSWORD... [--no-compression]");
					Environment.Exit(1);
				}
			}
			Server server = new Server(nPort, bCompression);
			foreach (string[] user in users)
				server.AddUser(user[0], user[1]);
			Console.WriteLine("ENI stand-in server on the loopback address, port {0}, data compression {1}.",
				server.Port, bCompression ? "on" : "off");
			Thread.Sleep(Timeout.Infinite);
		}

		private void AcceptLoop()
		{
			try
			{
				while (true)
				{
					TcpClient client = _listener.AcceptTcpClient();
					ThreadPool.QueueUserWorkItem(delegate { Serve(client); });
				}
			}
			catch (SocketException)
			{
				// the listener was stopped
			}
			catch (ObjectDisposedException)
			{
			}
		}

		private void Serve(TcpClient client)
		{
			try
			{
				using (client)
				using (NetworkStream stream = client.GetStream())
				{
					stream.ReadTimeout = COMM_TIMEOUT;
					XElement handshake = ReadRequest(stream);
					if (handshake == null || handshake.Name.LocalName != "handshake")
					{
						WriteResponse(stream, 400, "Bad Request", new byte[0]);
						return;
					}
					string stFingerprint1 = Guid.NewGuid().ToString("N").ToUpperInvariant();
					string stFingerprint2 = Guid.NewGuid().ToString("N").ToUpperInvariant();
					WriteResponse(stream, 200, "OK", ToBytes(new XElement("handshake",
						new XAttribute("user-name", (string)handshake.Attribute("user-name") ?? string.Empty),
						new XAttribute("fingerprint-1", stFingerprint1),
						new XAttribute("fingerprint-2", stFingerprint2))));

					XElement request = ReadRequest(stream);
					if (request == null || request.Name.LocalName != "request")
					{
						WriteResponse(stream, 400, "Bad Request", new byte[0]);
						return;
					}
					WriteResponse(stream, 200, "OK", ToBytes(Answer(request, stFingerprint1, stFingerprint2)));
					client.Client.Shutdown(SocketShutdown.Send);
					// Wait until the client has read the answer and closes its side.
					stream.Read(new byte[16], 0, 16);
				}
			}
			catch (IOException)
			{
			}
			catch (SocketException)
			{
			}
		}

		/// <summary>The &lt;response&gt; to one &lt;request&gt;: its parameter and its data.</summary>
		private XElement Answer(XElement request, string stFingerprint1, string stFingerprint2)
		{
			string stCommand = (string)request.Attribute("command") ?? string.Empty;
			string stUser = (string)request.Attribute("user-name") ?? string.Empty;
			bool bCompress = request.Attribute("compress-data") != null;
			XElement param = null;
			XElement data = null;
			foreach (XElement element in request.Elements())
			{
				if (element.Name.LocalName == "data")
					data = element;
				else if (param == null)
					param = element;
			}

			XElement result;
			byte[] abyResultData = null;
			try
			{
				byte[] abyData = data == null || data.Value.Length == 0 ? null : Convert.FromBase64String(data.Value);
				if (abyData != null && bCompress)
					abyData = Inflate(abyData);
				result = Execute(stCommand, stUser, CheckPassword(request, stFingerprint1, stFingerprint2), param, abyData, out abyResultData);
			}
			catch (EniError e)
			{
				result = new XElement("error", new XElement("error-code", e.Code), new XElement("error-text", e.Message));
			}
			catch (FormatException e)
			{
				result = new XElement("error", new XElement("error-code", ERR_PARAMETER), new XElement("error-text", e.Message));
			}
			if (abyResultData != null && abyResultData.Length > 0 && bCompress)
				abyResultData = Deflate(abyResultData);
			return new XElement("response", new XAttribute("command", stCommand), result,
				new XElement("data", abyResultData == null || abyResultData.Length == 0 ? null : Convert.ToBase64String(abyResultData)));
		}

		private XElement Execute(string stCommand, string stUser, string stPassword, XElement param, byte[] abyData, out byte[] abyResultData)
		{
			abyResultData = null;
			bool bKnownUser;
			lock (_users)
			{
				string stStored;
				bKnownUser = stPassword != null && _users.TryGetValue(stUser, out stStored) && stStored == stPassword;
				switch (stCommand)
				{
					case "login":
						if (!bKnownUser)
							throw new EniError(ERR_LOGIN, "Wrong user name or password.");
						_loggedIn.Add(stUser);
						return new XElement("success");
					case "logout":
						_loggedIn.Remove(stUser);
						return new XElement("success");
					case "data-compression-supported":
						if (!DataCompression)
							throw new EniError(ERR_PARAMETER, "Data compression is not supported.");
						return new XElement(stCommand);
				}
				if (!bKnownUser)
					throw new EniError(ERR_LOGIN, "Wrong user name or password.");
				if (!_loggedIn.Contains(stUser))
					throw new EniError(ERR_NOTLOGGEDIN, "The user '" + stUser + "' is not logged in.");
				if (stCommand == "get-users")
				{
					XElement users = new XElement(stCommand);
					foreach (string stName in _users.Keys.OrderBy(u => u, StringComparer.OrdinalIgnoreCase))
						users.Add(new XElement("user", new XElement("name", stName), new XElement("active", "true"),
							new XElement("logged-in", _loggedIn.Contains(stName) ? "true" : "false")));
					return users;
				}
			}
			if (stCommand == "get-server-settings")
				return new XElement(stCommand, new XElement("comm-timeout", COMM_TIMEOUT), new XElement("allow-anonymous", "false"),
					new XElement("active-driver", "memory"));
			return Store.Execute(stCommand, stUser, param ?? new XElement(stCommand), abyData, out abyResultData);
		}

		/// <summary>
		/// The password decrypted with the key from the second fingerprint, or null when the request's
		/// fingerprint does not prove it (MD5 of fingerprint 2 and of the MD5 of fingerprint 1 and the password).
		/// </summary>
		private static string CheckPassword(XElement request, string stFingerprint1, string stFingerprint2)
		{
			string stPassword;
			try
			{
				byte[] key = Encoding.ASCII.GetBytes(stFingerprint2.Substring(12, 8));
				byte[] abyCipher = Convert.FromBase64String((string)request.Attribute("password") ?? string.Empty);
				using (DES des = DES.Create())
				using (ICryptoTransform decryptor = des.CreateDecryptor(key, key))
					stPassword = Encoding.UTF8.GetString(decryptor.TransformFinalBlock(abyCipher, 0, abyCipher.Length));
			}
			catch (CryptographicException)
			{
				return null;
			}
			catch (FormatException)
			{
				return null;
			}
			string stExpected = MD5Hex(stFingerprint2 + MD5Hex(stFingerprint1 + stPassword));
			return string.Equals(stExpected, (string)request.Attribute("fingerprint"), StringComparison.OrdinalIgnoreCase) ? stPassword : null;
		}

		private static string MD5Hex(string st)
		{
			using (MD5 md5 = MD5.Create())
				return Store.Hex(md5.ComputeHash(Encoding.ASCII.GetBytes(st))).ToUpperInvariant();
		}

		private static byte[] Inflate(byte[] aby)
		{
			using (MemoryStream output = new MemoryStream())
			using (InflaterInputStream input = new InflaterInputStream(new MemoryStream(aby)))
			{
				input.CopyTo(output);
				return output.ToArray();
			}
		}

		private static byte[] Deflate(byte[] aby)
		{
			MemoryStream output = new MemoryStream();
			using (DeflaterOutputStream deflater = new DeflaterOutputStream(output))
				deflater.Write(aby, 0, aby.Length);
			return output.ToArray();
		}

		private static byte[] ToBytes(XElement element)
		{
			return Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + element.ToString(SaveOptions.DisableFormatting));
		}

		/// <summary>Reads one HTTP request and gives its body as XML; null when the peer closed first.</summary>
		private static XElement ReadRequest(Stream stream)
		{
			MemoryStream header = new MemoryStream();
			while (header.Length < 4 || !EndsWithBlankLine(header))
			{
				int n = stream.ReadByte();
				if (n < 0)
					return null;
				header.WriteByte((byte)n);
			}
			int nContentLength = 0;
			foreach (string stLine in Encoding.ASCII.GetString(header.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
			{
				int nColon = stLine.IndexOf(':');
				if (nColon > 0 && string.Equals(stLine.Substring(0, nColon).Trim(), "Content-Length", StringComparison.OrdinalIgnoreCase))
					nContentLength = int.Parse(stLine.Substring(nColon + 1).Trim(), CultureInfo.InvariantCulture);
			}
			byte[] abyBody = new byte[nContentLength];
			for (int nRead = 0, n; nRead < nContentLength; nRead += n)
			{
				n = stream.Read(abyBody, nRead, nContentLength - nRead);
				if (n <= 0)
					return null;
			}
			return XDocument.Load(new MemoryStream(abyBody)).Root;
		}

		private static bool EndsWithBlankLine(MemoryStream header)
		{
			byte[] aby = header.GetBuffer();
			long l = header.Length;
			return aby[l - 4] == '\r' && aby[l - 3] == '\n' && aby[l - 2] == '\r' && aby[l - 1] == '\n';
		}

		private static void WriteResponse(Stream stream, int nStatus, string stReason, byte[] abyBody)
		{
			byte[] abyHeader = Encoding.ASCII.GetBytes(string.Format(CultureInfo.InvariantCulture,
				"HTTP/1.1 {0} {1}\r\nContent-Length: {2}\r\nContent-Type: text/xml\r\n\r\n", nStatus, stReason, abyBody.Length));
			stream.Write(abyHeader, 0, abyHeader.Length);
			stream.Write(abyBody, 0, abyBody.Length);
			stream.Flush();
		}
	}
}
