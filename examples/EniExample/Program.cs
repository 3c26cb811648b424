/*
 * Runs an ENI database session from the console. Main takes host, port, user and password from the
 * App.config keys, lets --name=value arguments override them, opens an ENIDatabaseProxy and passes
 * it to Run with the console streams. Run splits each line into words, pads them with nulls to
 * eight words and dispatches on the first word to a proxy call. It prints "ok: " with the line on
 * success, or "error" with the message on failure. Object contents travel as lists of byte chunks,
 * converted to and from UTF-8 text by Chunks and Text. The get command keeps the last chunks
 * received for each object.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using PELTELOR.ENI.ENIClientL7Sync;

namespace EniExample
{
	/// <summary>
	/// The host's part of an ENI session, which the IDE's project-database integration plays: opens
	/// the synchronous proxy on the server named by the settings (App.config, or --host= --port=
	/// --user= --password=) and runs one command a line from standard input.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			Dictionary<string, string> settings = new Dictionary<string, string>();
			// "EniHost" becomes "host" (cut after three characters, then lower-cased), and
			// likewise for port, user and password. A key absent from App.config maps to null.
			foreach (string stKey in new[] { "EniHost", "EniPort", "EniUser", "EniPassword" })
				settings[stKey.Substring(3).ToLowerInvariant()] = ConfigurationManager.AppSettings[stKey];
			foreach (string arg in args)
			{
				int n = arg.IndexOf('=');
				// The name between "--" and "=" must be one of the four keys: "--port=1234" gives
				// n = 6, name "port" and value "1234". Any other argument prints the usage and
				// returns 1 before any connection is made.
				if (!arg.StartsWith("--") || n < 0 || !settings.ContainsKey(arg.Substring(2, n - 2)))
				{
					Console.Error.WriteLine("usage: EniExample.exe [--host=H] [--port=N] [--user=U] [--password=P] < commands");
					return 1;
				}
				settings[arg.Substring(2, n - 2)] = arg.Substring(n + 1);
			}
			// The port must come from one of the two sources, or int.Parse throws before the proxy
			// is created. A missing password becomes empty.
			ENIDatabaseProxy proxy = new ENIDatabaseProxy(settings["host"], int.Parse(settings["port"], CultureInfo.InvariantCulture),
				settings["user"], settings["password"] ?? string.Empty);
			// The number of failed commands becomes the exit code; the proxy is disposed even when
			// Run throws.
			try
			{
				return Run(proxy, Console.In, Console.Out);
			}
			finally
			{
				proxy.Dispose();
			}
		}

		/// <summary>Runs the commands; gives the number of commands that failed.</summary>
		public static int Run(ENIDatabaseProxy proxy, TextReader input, TextWriter output)
		{
			long nSent = 0, nReceived = 0;
			// The handlers add to the captured locals, so the counters sum every event until they
			// are reset for the next command.
			proxy.DataSent += delegate (object sender, ENITransmissionEventArgs e) { nSent += e.BytesTransmitted; };
			proxy.DataReceived += delegate (object sender, ENITransmissionEventArgs e) { nReceived += e.BytesTransmitted; };
			// Keyed by "first|second" word, ignoring case.
			Dictionary<string, List<byte[]>> cache = new Dictionary<string, List<byte[]>>(StringComparer.OrdinalIgnoreCase);
			// Grows with each observe command, and the whole list is sent to the proxy every time.
			List<ENIObjectId> observed = new List<ENIObjectId>();
			int nFailed = 0;
			string stLine;
			while ((stLine = input.ReadLine()) != null)
			{
				List<string> a = Split(stLine);
				// Skips blank lines and lines whose first word starts with "#". Any input after
				// "exit" is left unread.
				if (a.Count == 0 || a[0].StartsWith("#"))
					continue;
				if (a[0] == "exit")
					break;
				// Padding to eight words turns a missing argument into null rather than an index
				// error; null then becomes empty text, or null for Version.
				while (a.Count < 8)
					a.Add(null);
				nSent = nReceived = 0;
				try
				{
					switch (a[0])
					{
						case "dir":
							foreach (ENIObjectInfo info in proxy.Dir(a[1] ?? string.Empty, a[2] == "-r", false, false))
								output.WriteLine(info.Folder ? "folder  {0}" : "object  {0}  {1}{2}", info.Path, info.Type,
									info.User == null ? string.Empty : "  checked out by " + info.User + ": " + info.Comment);
							break;
						case "get":
							{
								List<byte[]> cached;
								// Leaves cached null when nothing is stored for this object.
								cache.TryGetValue(a[1] + "|" + a[2], out cached);
								ENIObjectInfo info;
								List<byte[]> chunks = proxy.GetObject(ENIObjectId.CreateObject(a[1], a[2]), cached, Version(a[3]), out info);
								output.WriteLine("{0}  {1}  changed {2:u}", info.Path, info.Type, info.ChangeDate);
								// Compares references: only when the proxy returns the very list
								// it was given is the object reported unchanged. Otherwise the new
								// chunks replace the cached ones.
								if (cached != null && chunks == cached)
									output.WriteLine("(unchanged: the cached copy, {0} bytes received)", nReceived);
								else
								{
									cache[a[1] + "|" + a[2]] = chunks;
									output.WriteLine("{0}\n({1} bytes received)", Text(chunks), nReceived);
								}
								break;
							}
						case "mkdir":
							proxy.CreateFolder(a[1]);
							break;
						case "rmdir":
							proxy.DeleteFolder(a[1]);
							break;
						case "mvdir":
							proxy.MoveFolder(a[1], a[2]);
							break;
						case "create":
							proxy.CreateObject(ENIObjectId.CreateObject(a[1], a[2]), false, Chunks(a[3]));
							output.WriteLine("({0} bytes sent)", nSent);
							break;
						case "rm":
							proxy.DeleteObject(ENIObjectId.CreateObject(a[1], a[2]));
							break;
						case "mv":
							// Only the first argument of CreateObject changes, from the second
							// word to the fourth; the third word is kept.
							proxy.MoveObject(ENIObjectId.CreateObject(a[1], a[2]), ENIObjectId.CreateObject(a[3], a[2]));
							break;
						case "checkout":
							proxy.CheckOutObject(ENIObjectId.CreateObject(a[1], a[2]), a[3] ?? string.Empty);
							break;
						case "checkin":
							// The content text is the fourth word and the comment is the fifth,
							// whereas checkout takes its comment from the fourth.
							proxy.CheckInObject(ENIObjectId.CreateObject(a[1], a[2]), a[4] ?? string.Empty, Chunks(a[3]));
							output.WriteLine("({0} bytes sent)", nSent);
							break;
						case "undo":
							proxy.UndoCheckOutObject(ENIObjectId.CreateObject(a[1], a[2]));
							break;
						case "history":
							{
								ENIObjectInfo info;
								foreach (ENIVersionInfo version in proxy.GetObjectHistory(ENIObjectId.CreateObject(a[1], a[2]), out info))
									output.WriteLine("version {0}  {1}  {2:u}  {3}  {4}  {5}", version.Version, version.Action,
										version.Date, version.User, version.Label, version.Comment);
								break;
							}
						case "label":
							proxy.SetFolderLabel(a[1], a[2], a[3] ?? string.Empty);
							break;
						case "comment":
							proxy.SetVersionComment(ENIObjectId.CreateObject(a[1], a[2]), Version(a[3]), a[4] ?? string.Empty);
							break;
						case "reset":
							proxy.ResetVersion(ENIObjectId.CreateObject(a[1], a[2]), Version(a[3]));
							break;
						case "infos":
							{
								List<ENIGetObjectInfoData> data = new List<ENIGetObjectInfoData>();
								// Takes words in pairs after the command and stops at the first
								// pair with no second word. "infos A x B y" gives pairs (A, x) and
								// (B, y); a single leftover word is ignored.
								for (int n = 1; n + 1 < a.Count && a[n + 1] != null; n += 2)
									data.Add(new ENIGetObjectInfoData(ENIObjectId.CreateObject(a[n], a[n + 1])));
								// The callback prints progress. Afterwards each entry holds either
								// a ResultingException or a ResultingObjectInfo, which the loop
								// below prints.
								proxy.GetObjectInfoMulti(data.ToArray(), delegate (int nIncrement, int nCompleted, int nTotal, object o)
									{ output.WriteLine("({0} of {1})", nCompleted, nTotal); }, null);
								foreach (ENIGetObjectInfoData d in data)
									output.WriteLine(d.ResultingException != null ? "{0}  {1}" : "{0}  access {2}",
										d.ObjectId.Path, d.ResultingException?.Message, d.ResultingObjectInfo?.Access);
								break;
							}
						case "permissions":
							{
								ENIPermissionMap map = proxy.GetPermissions(ENIObjectId.CreateObject(a[1], a[2]));
								foreach (string stPermission in map.GetPermissions())
									output.WriteLine("{0}  {1}", stPermission, map.CheckAllowed(stPermission) ? "allowed" : "denied");
								break;
							}
						case "users":
							foreach (ENIUserInfo user in proxy.GetUsers())
								output.WriteLine("{0}  {1}", user.Name, user.LoggedIn ? "logged in" : "-");
							break;
						case "settings":
							{
								ENIServerSettings server = proxy.GetServerSettings();
								output.WriteLine("comm-timeout {0}  allow-anonymous {1}  driver {2}", server.CommTimeout, server.AllowAnonymous, server.ActiveDriver);
								break;
							}
						case "register":
							proxy.RegisterObjectTypes(new[] { new ENIObjectType { Type = a[1], Extension = a[2], Description = a[3], Icon = SystemIcons.Application } });
							break;
						case "types":
							proxy.UpdateObjectTypes();
							foreach (string stType in proxy.ObjectTypes.Types)
								output.WriteLine("{0}  {1}  {2}", stType, proxy.ObjectTypes.GetObjectType(stType).Extension, proxy.ObjectTypes.GetObjectType(stType).Description);
							break;
						case "observe":
							// One word names a folder, and two words name an object.
							observed.Add(a[2] == null ? ENIObjectId.CreateFolder(a[1]) : ENIObjectId.CreateObject(a[1], a[2]));
							proxy.PutObserverObjects(observed.ToArray());
							break;
						case "changes":
							{
								ENIObjectInfo[] infos;
								ENIObserverObjectState[] states;
								proxy.GetObserverObjects(out infos, out states);
								// The two arrays are paired by index.
								for (int n = 0; n < infos.Length; n++)
									output.WriteLine("{0}  {1}", infos[n].Path, states[n]);
								break;
							}
						default:
							// Throwing makes an unknown command count as a failure and print as an
							// error.
							throw new ArgumentException("Unknown command: " + a[0]);
					}
					output.WriteLine("ok: " + stLine);
				}
				catch (Exception e)
				{
					nFailed++;
					ENIDatabaseException dbe = e as ENIDatabaseException;
					// A database exception adds its ErrorCode after "error".
					output.WriteLine("error{0}: {1}", dbe == null ? string.Empty : " " + dbe.ErrorCode, e.Message);
				}
			}
			return nFailed;
		}

		/// <summary>"label:NAME" names a label, anything else a version number; none means the latest.</summary>
		private static ENIVersion Version(string st)
		{
			if (st == null)
				return null;
			// "label:Release" gives a label named "Release"; "3" is passed to CreateNumber as "3".
			return st.StartsWith("label:") ? ENIVersion.CreateLabel(st.Substring(6)) : ENIVersion.CreateNumber(st);
		}

		private static List<byte[]> Chunks(string stText)
		{
			// A missing text becomes one empty chunk.
			return new List<byte[]> { Encoding.UTF8.GetBytes(stText ?? string.Empty) };
		}

		private static string Text(List<byte[]> chunks)
		{
			StringBuilder sb = new StringBuilder();
			foreach (byte[] chunk in chunks ?? new List<byte[]>())
				sb.Append(Encoding.UTF8.GetString(chunk));
			return sb.ToString();
		}

		/// <summary>The words of a line; "double quotes" hold a word with spaces.</summary>
		private static List<string> Split(string stLine)
		{
			List<string> words = new List<string>();
			StringBuilder sb = null;
			bool bQuoted = false;
			// The added space ends the last word inside the loop. A quote only toggles quoting and
			// is never kept, so `"my folder"` is one word, `a"b c"d` becomes "ab cd", and `""`
			// gives an empty word. Tabs stay inside words.
			foreach (char ch in stLine + " ")
			{
				if (ch == '"')
				{
					bQuoted = !bQuoted;
					sb = sb ?? new StringBuilder();
				}
				else if (ch == ' ' && !bQuoted)
				{
					if (sb != null)
						words.Add(sb.ToString());
					sb = null;
				}
				else
					(sb = sb ?? new StringBuilder()).Append(ch);
			}
			return words;
		}
	}
}
