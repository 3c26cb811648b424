/*
 * Exercises the synchronous database proxy end to end against an in-process server on loopback,
 * with two accounts registered before each test. Tests build proxies through Proxy, which records
 * them so that Dispose can close every connection before the server itself. The small helpers turn
 * paths into object ids, strings into one-chunk bodies and back, and results into sorted path
 * lists. Failures from the server arrive as ENIDatabaseException, whose ErrorCode the tests
 * compare with the constants of Server and Store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using EniServer;
using PELTELOR.ENI.ENIClientL7Sync;
using Xunit;

namespace ElreVia.Tests.ENI
{
	/// <summary>
	/// The synchronous proxy (029) over the ENI client (103), talking to the stand-in server on this
	/// machine's loopback address, as the host's ENI session does.
	/// </summary>
	public class ENIDatabaseProxyTests : IDisposable
	{
		/// <summary>
		/// A null cache tells GetObject that no earlier body is held, so the body is fetched.
		/// </summary>
		private static readonly List<byte[]> NoCache = null;

		/// <summary>
		/// Proxy connects to whatever port this server reports through Port.
		/// </summary>
		private readonly Server _server = new Server(0, true);
		private readonly List<ENIDatabaseProxy> _proxies = new List<ENIDatabaseProxy>();

		public ENIDatabaseProxyTests()
		{
			_server.AddUser("admin", "secret");
			_server.AddUser("bob", "pw");
		}

		public void Dispose()
		{
			foreach (ENIDatabaseProxy proxy in _proxies)
				proxy.Dispose();
			_server.Dispose();
		}

		/// <summary>
		/// A port of 0 selects the test server's port. Any other value is used as given, which lets
		/// a test aim at a port that nobody listens on.
		/// </summary>
		private ENIDatabaseProxy Proxy(string stUser = "admin", string stPassword = "secret", int nPort = 0)
		{
			ENIDatabaseProxy proxy = new ENIDatabaseProxy("localhost", nPort == 0 ? _server.Port : nPort, stUser, stPassword, 3000);
			_proxies.Add(proxy);
			return proxy;
		}

		private static ENIObjectId Obj(string stPath)
		{
			// Every object here carries the type pou, which Dir reports back as the object's Type.
			return ENIObjectId.CreateObject(stPath, "pou");
		}

		private static List<byte[]> Body(string st)
		{
			return new List<byte[]> { Encoding.UTF8.GetBytes(st) };
		}

		private static string Text(List<byte[]> chunks)
		{
			// Joins all chunks before decoding, so a character split across two chunks still
			// decodes correctly.
			return Encoding.UTF8.GetString(chunks.SelectMany(c => c).ToArray());
		}

		private static string[] Paths(ENIObjectInfo[] infos)
		{
			// The server reports paths with backslashes even though they were created with
			// slashes. Ordinal sorting makes the order independent of the server and of culture.
			return infos.Select(i => i.Path).OrderBy(p => p, StringComparer.Ordinal).ToArray();
		}

		private static int ErrorCode(Action action)
		{
			// Throws requires the exact type ENIDatabaseException, not a subclass.
			return Assert.Throws<ENIDatabaseException>(action).ErrorCode;
		}

		[Fact]
		public void AWrongPasswordIsRefusedAndTheRightOneListsTheFolders()
		{
			// Building the proxy and calling Dir both run inside the lambda, so the refusal is
			// caught wherever it is raised.
			Assert.Equal(Server.ERR_LOGIN, ErrorCode(() => Proxy("admin", "wrong").Dir("", false, false, false)));

			ENIDatabaseProxy proxy = Proxy();
			proxy.CreateFolder("Project");
			proxy.CreateFolder("Project/Lib");
			proxy.CreateObject(Obj("Project/Main"), false, Body("PROGRAM Main"));
			proxy.CreateObject(Obj("Project/Lib/Util"), false, Body("FUNCTION Util"));

			// Without recursion only the direct children of Project are listed, Lib and Main, and
			// not Lib's content.
			Assert.Equal(new[] { "Project\\Lib", "Project\\Main" }, Paths(proxy.Dir("Project", false, false, false)));
			// With recursion and the folders-only flag set, the two folders come back and neither
			// object does.
			Assert.Equal(new[] { "Project", "Project\\Lib" }, Paths(proxy.Dir("", true, true, false)));
			ENIObjectInfo[] all = proxy.Dir("", true, false, false);
			// Recursing over everything gives two folders and two objects.
			Assert.Equal(4, all.Length);
			ENIObjectInfo main = all.Single(i => i.Path == "Project\\Main");
			Assert.False(main.Folder);
			Assert.Equal("pou", main.Type);
			// Change dates are compared with UTC now, allowing five minutes either way.
			Assert.True(Math.Abs((main.ChangeDate - DateTime.UtcNow).TotalMinutes) < 5);
			Assert.True(all.Single(i => i.Path == "Project").Folder);
		}

		[Fact]
		public void GetObjectSkipsTheBodyWhoseMD5TheServerHolds()
		{
			ENIDatabaseProxy proxy = Proxy();
			proxy.CreateObject(Obj("Main"), false, Body("PROGRAM Main"));
			ENIObjectInfo info;
			List<byte[]> first = proxy.GetObject(Obj("Main"), NoCache, out info);
			Assert.Equal("PROGRAM Main", Text(first));
			// When the server's checksum matches the given cache, the very same list instance
			// comes back and no body is sent.
			Assert.Same(first, proxy.GetObject(Obj("Main"), first, out info));

			proxy.CheckOutObject(Obj("Main"), "");
			proxy.CheckInObject(Obj("Main"), "", Body("PROGRAM Main2"));
			// After a check-in the old cache no longer matches, so the new body is returned.
			Assert.Equal("PROGRAM Main2", Text(proxy.GetObject(Obj("Main"), first, out info)));
			// The checksum runs over the chunks as one stream.
			List<byte[]> split = new List<byte[]> { Encoding.UTF8.GetBytes("PROGRAM "), Encoding.UTF8.GetBytes("Main2") };
			// Two chunks whose joined bytes equal the stored body also count as a match.
			Assert.Same(split, proxy.GetObject(Obj("Main"), split, out info));
		}

		[Fact]
		public void ObjectsAndFoldersAreCreatedMovedAndDeleted()
		{
			ENIDatabaseProxy proxy = Proxy();
			proxy.CreateFolder("A");
			proxy.CreateFolder("A/Sub");
			proxy.CreateFolder("B");
			proxy.CreateObject(Obj("A/Sub/X"), false, Body("x"));
			proxy.CreateObject(Obj("A/Y"), false, Body("y"));
			// Moves take full old and new paths. Moving A/Sub carries its object X along.
			proxy.MoveObject(Obj("A/Y"), Obj("B/Y"));
			proxy.MoveFolder("A/Sub", "B/Sub");
			Assert.Equal(new[] { "A", "B", "B\\Sub", "B\\Sub\\X", "B\\Y" }, Paths(proxy.Dir("", true, false, false)));

			proxy.DeleteObject(Obj("B/Y"));
			// Deleting B removes its subfolder and object with it, leaving only A.
			proxy.DeleteFolder("B");
			Assert.Equal(new[] { "A" }, Paths(proxy.Dir("", true, false, false)));
			// Creating an object in a folder that no longer exists fails with not-found; the
			// folder is not created.
			Assert.Equal(Store.ERR_NOTFOUND, ErrorCode(() => proxy.CreateObject(Obj("B/Z"), false, Body("z"))));
			Assert.Equal(Store.ERR_EXISTS, ErrorCode(() => proxy.CreateFolder("A")));
		}

		[Fact]
		public void CheckOutCheckInAndUndoFollowWhoHoldsTheObject()
		{
			ENIDatabaseProxy admin = Proxy();
			ENIDatabaseProxy bob = Proxy("bob", "pw");
			admin.CreateObject(Obj("Main"), false, Body("v1"));
			admin.CheckOutObject(Obj("Main"), "editing");
			// The second account sees who holds the check-out and the comment given with it.
			ENIObjectInfo info = bob.GetObjectInfo(Obj("Main"));
			Assert.Equal("admin", info.User);
			Assert.Equal("editing", info.Comment);
			// While the object is held, another account's check-out is refused. A check-in without
			// a check-out is refused as well.
			Assert.Equal(Store.ERR_CHECKEDOUT, ErrorCode(() => bob.CheckOutObject(Obj("Main"), "")));
			Assert.Equal(Store.ERR_NOTCHECKEDOUT, ErrorCode(() => bob.CheckInObject(Obj("Main"), "", Body("bob's"))));

			admin.CheckInObject(Obj("Main"), "second", Body("v2"));
			// After check-in no one holds the object, which is reported as a null User.
			Assert.Null(admin.GetObjectInfo(Obj("Main")).User);
			bob.CheckOutObject(Obj("Main"), "");
			bob.UndoCheckOutObject(Obj("Main"));
			// The undo released the object, so a second undo finds nothing checked out. The body
			// stays at v2.
			Assert.Equal(Store.ERR_NOTCHECKEDOUT, ErrorCode(() => bob.UndoCheckOutObject(Obj("Main"))));
			Assert.Equal("v2", Text(bob.GetObject(Obj("Main"), NoCache, out info)));
		}

		[Fact]
		public void HistoryHoldsVersionsLabelsAndCommentsAndResetGoesBack()
		{
			ENIDatabaseProxy proxy = Proxy();
			proxy.CreateFolder("P");
			proxy.CreateObject(Obj("P/Main"), false, Body("v1"));
			proxy.CheckOutObject(Obj("P/Main"), "");
			proxy.CheckInObject(Obj("P/Main"), "two", Body("v2"));
			// The label goes on the folder and marks the object's current version, version 2.
			proxy.SetFolderLabel("P", "Release1", "first release");
			proxy.CheckOutObject(Obj("P/Main"), "");
			proxy.CheckInObject(Obj("P/Main"), "three", Body("v3"));
			// The comment of version 2 is replaced after version 3 exists, so earlier versions
			// stay editable.
			proxy.SetVersionComment(Obj("P/Main"), ENIVersion.CreateNumber("2"), "two, commented");

			ENIObjectInfo info;
			ENIVersionInfo[] history = proxy.GetObjectHistory(Obj("P/Main"), out info);
			Assert.Equal("P\\Main", info.Path);
			// History runs newest first. The label is its own entry carrying version 2, placed
			// between version 3 and version 2's own entry.
			Assert.Equal(new[] { "3", "2", "2", "1" }, history.Select(v => v.Version));
			// The label entry carries the label's comment and version 2 shows its replaced
			// comment. Version 1 has none because CreateObject took no comment.
			Assert.Equal(new[] { "three", "first release", "two, commented", null }, history.Select(v => v.Comment));
			Assert.Equal("Release1", history[1].Label);
			Assert.Equal("admin", history[0].User);
			Assert.True(Math.Abs((history[0].Date - DateTime.UtcNow).TotalMinutes) < 5);
			// Reading by label returns the body of the version the label marked, v2, although v3
			// is current.
			Assert.Equal("v2", Text(proxy.GetObject(Obj("P/Main"), NoCache, ENIVersion.CreateLabel("Release1"), out info)));

			// Resetting to version 1 drops the later versions from history, together with the
			// label that pointed into them.
			proxy.ResetVersion(Obj("P/Main"), ENIVersion.CreateNumber("1"));
			Assert.Equal("v1", Text(proxy.GetObject(Obj("P/Main"), NoCache, out info)));
			Assert.Equal(new[] { "1" }, proxy.GetObjectHistory(Obj("P/Main"), out info).Select(v => v.Version));
			Assert.Equal(Store.ERR_NOTFOUND, ErrorCode(() => proxy.GetObject(Obj("P/Main"), NoCache, ENIVersion.CreateLabel("Release1"), out info)));
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void ServiceDataIsDeflatedOnlyWhenTheServerSupportsIt(bool bCompression)
		{
			// The server's flag decides whether deflated data may be used, and the proxy must
			// learn that from the server.
			_server.DataCompression = bCompression;
			ENIDatabaseProxy proxy = Proxy();
			long nLargestSent = 0;
			// Tracks the largest single transmission rather than a total, so the check below
			// concerns how big one send of the body got.
			proxy.DataSent += (s, e) => nLargestSent = Math.Max(nLargestSent, e.BytesTransmitted);
			// Larger than the 32 KB blocks of the sockets and the 64 KB chunks of the streams.
			byte[] abyBody = Encoding.ASCII.GetBytes(string.Concat(Enumerable.Repeat("x := x + 1;\r\n", 12000)));
			proxy.CreateObject(Obj("Big"), false, new List<byte[]> { abyBody });

			ENIObjectInfo info;
			Assert.Equal(abyBody, proxy.GetObject(Obj("Big"), NoCache, out info).SelectMany(c => c).ToArray());
			// With compression the largest send must stay below 15600 bytes, a tenth of the body.
			// Without it, one send must exceed 156000, so the whole body plus framing went out at
			// once.
			if (bCompression)
				Assert.True(nLargestSent < abyBody.Length / 10, nLargestSent + " bytes sent");
			else
				Assert.True(nLargestSent > abyBody.Length, nLargestSent + " bytes sent");
		}

		[Fact]
		public void ManyObjectInfosGoInOneCompoundActionWithAnErrorPerMissingObject()
		{
			ENIDatabaseProxy proxy = Proxy();
			proxy.CreateObject(Obj("A"), false, Body("a"));
			proxy.CreateObject(Obj("C"), false, Body("c"));
			ENIGetObjectInfoData[] data = new[] { "A", "B", "C" }.Select(p => new ENIGetObjectInfoData(Obj(p))).ToArray();
			List<int> completed = new List<int>();
			// The callback records the completed count each time it is called.
			proxy.GetObjectInfoMulti(data, (nIncrement, nCompleted, nTotal, o) => completed.Add(nCompleted), null);

			// Progress is reported once before and once after, 0 then 3, so the three lookups
			// travel together and not one by one.
			Assert.Equal(new[] { 0, 3 }, completed);
			Assert.Equal("A", data[0].ResultingObjectInfo.Path);
			// A missing object does not fail the call. Its error is stored on its own entry, while
			// the other entries still get their info.
			Assert.Equal(Store.ERR_NOTFOUND, ((ENIDatabaseException)data[1].ResultingException).ErrorCode);
			Assert.Equal("C", data[2].ResultingObjectInfo.Path);
			// The multi-call closes its own compound action, so ending one now finds none open.
			Assert.Throws<InvalidOperationException>(() => proxy.EndCompoundAction());
		}

		[Fact]
		public void PermissionsUsersSettingsAndObjectTypesComeFromTheServer()
		{
			ENIDatabaseProxy admin = Proxy();
			ENIDatabaseProxy bob = Proxy("bob", "pw");
			admin.CreateObject(Obj("Main"), false, Body("a"));
			admin.CheckOutObject(Obj("Main"), "");
			// While the admin account holds the check-out, the second account may read but not
			// write.
			ENIPermissionMap map = bob.GetPermissions(Obj("Main"));
			Assert.True(map.CheckAllowed("read"));
			Assert.False(map.CheckAllowed("write"));
			// Permission names match regardless of case, as Write and write show.
			Assert.True(admin.GetPermissions(Obj("Main")).CheckAllowed("Write"));

			ENIUserInfo[] users = bob.GetUsers();
			// Users come back in name order, and the account that asked is marked logged in.
			Assert.Equal(new[] { "admin", "bob" }, users.Select(u => u.Name));
			Assert.True(users[1].LoggedIn);
			Assert.Equal("memory", bob.GetServerSettings().ActiveDriver);

			admin.RegisterObjectTypes(new[] { new ENIObjectType { Type = "POU", Extension = ".pou", Description = "Program", Icon = System.Drawing.SystemIcons.Application } });
			// A type registered without an icon is refused.
			Assert.Throws<ArgumentException>(() => admin.RegisterObjectTypes(new[] { new ENIObjectType { Type = "GVL", Extension = ".gvl", Description = "Globals" } }));
			admin.UpdateObjectTypes();
			// Types are stored lower-case and looked up regardless of case. After the refresh only
			// the one accepted type is listed.
			Assert.Equal(new[] { "pou" }, admin.ObjectTypes.Types);
			Assert.Equal(".pou", admin.ObjectTypes.GetObjectType("Pou").Extension);
		}

		[Fact]
		public void TheObserverReportsWhatChangedSinceItLastLooked()
		{
			ENIDatabaseProxy proxy = Proxy();
			proxy.CreateFolder("F");
			proxy.CreateObject(Obj("F/Main"), false, Body("a"));
			proxy.CreateObject(Obj("F/Util"), false, Body("b"));
			// The observer list may include a path that does not exist yet and a folder. States
			// come back in this same order.
			proxy.PutObserverObjects(new[] { Obj("F/Main"), Obj("F/Util"), Obj("F/New"), ENIObjectId.CreateFolder("F") });
			proxy.CheckOutObject(Obj("F/Main"), "work");
			proxy.DeleteObject(Obj("F/Util"));
			proxy.CreateObject(Obj("F/New"), false, Body("c"));

			ENIObjectInfo[] infos;
			ENIObserverObjectState[] states;
			proxy.GetObserverObjects(out infos, out states);
			Assert.Equal(new[] { "F\\Main", "F\\Util", "F\\New", "F" }, infos.Select(i => i.Path));
			// The check-out changed both the holder and the comment, so both flags are set
			// together.
			Assert.Equal(ENIObserverObjectState.CheckedOutByChanged | ENIObserverObjectState.CheckOutCommentChanged, states[0]);
			// Util was deleted and New was inserted, while the folder itself counts as unchanged
			// even though its content changed.
			Assert.Equal(new[] { ENIObserverObjectState.Deleted, ENIObserverObjectState.Inserted, ENIObserverObjectState.Equal }, states.Skip(1).ToArray());
			// A second look with no changes in between reports Equal for all, so each look resets
			// the baseline.
			proxy.GetObserverObjects(out infos, out states);
			Assert.All(states, s => Assert.Equal(ENIObserverObjectState.Equal, s));
		}

		[Fact]
		public void ALostLoginIsRenewedAndTheServiceSentAgain()
		{
			ENIDatabaseProxy proxy = Proxy();
			proxy.BeginCompoundAction();
			proxy.CreateFolder("A");
			// Dropping logins in the middle of a compound action makes the next service meet a
			// lost login.
			_server.ForgetLogins();
			proxy.CreateFolder("B");
			proxy.EndCompoundAction();
			// Both folders exist, so the proxy logged in again and resent the second service
			// without losing the first.
			Assert.Equal(new[] { "A", "B" }, Paths(proxy.Dir("", false, false, false)));
		}

		[Fact]
		public void AServerThatIsNotThereIsReportedAsASocketError()
		{
			// Binding port 0 and stopping at once yields a port that nothing listens on.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int nPort = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			// The connection failure surfaces as a plain SocketException, not wrapped in
			// ENIDatabaseException.
			Assert.Throws<SocketException>(() => Proxy(nPort: nPort).Dir("", false, false, false));
		}
	}
}
