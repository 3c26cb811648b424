// Stand-in for the ENI server: its database, kept in memory. Folders, objects with their versions
// and labels, the check-out state, the users' observed objects and the registered object types;
// answers the services of the synchronous proxy (029).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace EniServer
{
	public class Store
	{
		public const int ERR_NOTFOUND = 16391;
		public const int ERR_EXISTS = 16392;
		public const int ERR_CHECKEDOUT = 16393;
		public const int ERR_NOTCHECKEDOUT = 16394;

		private const int FOLDER_ACCESS = 1 | 2 | 4 | 8;
		private const int OBJECT_ACCESS = 256 | 512 | 1024 | 2048;

		/// <summary>One row of an object's history: a version, or a label set on a version.</summary>
		private class Row
		{
			public int Number;
			public string Label;
			public byte[] Body;
			public DateTime Date;
			public string Comment;
			public string Action;
			public string User;
		}

		private class Item
		{
			public string Path;
			public string Type;
			public bool NoHistory;
			public string CheckedOutBy;
			public string CheckOutComment;
			public List<Row> Rows = new List<Row>();

			public Row Latest { get { return Rows.Last(r => r.Label == null); } }
		}

		/// <summary>An object or folder (Type null) that a user observes, and its state when last looked at.</summary>
		private class Observed
		{
			public string Path;
			public string Type;
			public string[] State;
		}

		// Folder paths by their key (the path in lower case); the root "" is always there.
		private readonly Dictionary<string, string> _folders = new Dictionary<string, string> { { "", "" } };
		private readonly Dictionary<string, Item> _items = new Dictionary<string, Item>();
		private readonly Dictionary<string, List<Observed>> _observed = new Dictionary<string, List<Observed>>();
		// The registered object types by their GUID in lower case: GUID, extensions, description.
		private readonly Dictionary<string, string[]> _types = new Dictionary<string, string[]>();

		public XElement Execute(string stCommand, string stUser, XElement p, byte[] abyData, out byte[] abyResultData)
		{
			abyResultData = null;
			lock (this)
			{
				XElement result = new XElement(stCommand);
				switch (stCommand)
				{
					case "dir":
						Dir(result, stUser, Folder(Arg(p, "root-path"), true), Arg(p, "recursive") == "true", Arg(p, "folders-only") == "true", Arg(p, "no-change-date") == "true");
						return result;
					case "get-object-info":
						Info(result, Get(p, "object-path", "object-type"), stUser);
						return result;
					case "get-object":
						{
							Item item = Get(p, "object-path", "object-type");
							Info(result, item, stUser);
							byte[] abyBody = Version(item, p).Body;
							// An unchanged body (the client's copy has the same MD5) is not sent again.
							if (!string.Equals(Arg(p, "checksum"), Hex(MD5.Create().ComputeHash(abyBody)), StringComparison.OrdinalIgnoreCase))
								abyResultData = abyBody;
							return result;
						}
					case "get-object-history":
						{
							Item item = Get(p, "object-path", "object-type");
							result.Add(Info(new XElement("object-info"), item, stUser));
							for (int n = item.Rows.Count - 1; n >= 0; n--)
							{
								Row row = item.Rows[n];
								result.Add(new XElement("version",
									new XElement("version", row.Number), new XElement("label", row.Label ?? string.Empty),
									new XElement("date", Time(row.Date)), new XElement("comment", row.Comment ?? string.Empty),
									new XElement("action", row.Action), new XElement("user-name", row.User), new XElement("pinned", "false")));
							}
							return result;
						}
					case "create-folder":
						{
							string stPath = Path(Arg(p, "folder-path"));
							Folder(Parent(stPath), true);
							if (_folders.ContainsKey(stPath.ToLowerInvariant()) || stPath.Length == 0)
								throw new EniError(ERR_EXISTS, "The folder '" + stPath + "' exists already.");
							_folders[stPath.ToLowerInvariant()] = stPath;
							return result;
						}
					case "delete-folder":
						{
							string stPath = Folder(Arg(p, "folder-path"), false);
							List<Item> items = _items.Values.Where(i => Below(i.Path, stPath)).ToList();
							foreach (Item item in items)
								CheckNotOthers(item, stUser);
							foreach (Item item in items)
								_items.Remove(Key(item.Path, item.Type));
							foreach (string stKey in _folders.Keys.Where(k => Below(k, stPath) || k == stPath.ToLowerInvariant()).ToList())
								_folders.Remove(stKey);
							return result;
						}
					case "move-folder":
						{
							string stSource = Folder(Arg(p, "source-path"), false);
							string stDest = Path(Arg(p, "dest-path"));
							Folder(Parent(stDest), true);
							if (_folders.ContainsKey(stDest.ToLowerInvariant()) || stDest.Length == 0)
								throw new EniError(ERR_EXISTS, "The folder '" + stDest + "' exists already.");
							if (Below(stDest, stSource))
								throw new EniError(Server.ERR_PARAMETER, "A folder cannot move into itself.");
							foreach (Item item in _items.Values.Where(i => Below(i.Path, stSource)).ToList())
							{
								CheckNotOthers(item, stUser);
							}
							foreach (Item item in _items.Values.Where(i => Below(i.Path, stSource)).ToList())
							{
								_items.Remove(Key(item.Path, item.Type));
								item.Path = stDest + item.Path.Substring(stSource.Length);
								_items[Key(item.Path, item.Type)] = item;
							}
							foreach (string stFolder in _folders.Values.Where(f => Below(f, stSource) || string.Equals(f, stSource, StringComparison.OrdinalIgnoreCase)).ToList())
							{
								_folders.Remove(stFolder.ToLowerInvariant());
								string stNew = stDest + stFolder.Substring(stSource.Length);
								_folders[stNew.ToLowerInvariant()] = stNew;
							}
							return result;
						}
					case "create-object":
						{
							string stPath = Path(Arg(p, "object-path"));
							string stType = Required(p, "object-type");
							Folder(Parent(stPath), true);
							if (_items.ContainsKey(Key(stPath, stType)))
								throw new EniError(ERR_EXISTS, "The object '" + stPath + "' exists already.");
							Item item = new Item { Path = stPath, Type = stType, NoHistory = Arg(p, "no-history") == "true" };
							item.Rows.Add(new Row { Number = 1, Body = abyData ?? new byte[0], Date = DateTime.UtcNow, Action = "create", User = stUser });
							_items[Key(stPath, stType)] = item;
							return result;
						}
					case "delete-object":
						{
							Item item = Get(p, "object-path", "object-type");
							CheckNotOthers(item, stUser);
							_items.Remove(Key(item.Path, item.Type));
							return result;
						}
					case "move-object":
						{
							Item item = Get(p, "source-path", "source-type");
							string stDest = Path(Arg(p, "dest-path"));
							string stDestType = Required(p, "dest-type");
							Folder(Parent(stDest), true);
							if (_items.ContainsKey(Key(stDest, stDestType)))
								throw new EniError(ERR_EXISTS, "The object '" + stDest + "' exists already.");
							CheckNotOthers(item, stUser);
							_items.Remove(Key(item.Path, item.Type));
							item.Path = stDest;
							item.Type = stDestType;
							_items[Key(stDest, stDestType)] = item;
							return result;
						}
					case "check-out-object":
						{
							Item item = Get(p, "object-path", "object-type");
							CheckNotOthers(item, stUser);
							item.CheckedOutBy = stUser;
							item.CheckOutComment = Arg(p, "comment");
							return result;
						}
					case "check-in-object":
						{
							Item item = Get(p, "object-path", "object-type");
							CheckMine(item, stUser);
							Row row = new Row { Number = item.Latest.Number + 1, Body = abyData ?? new byte[0], Date = DateTime.UtcNow, Comment = Arg(p, "comment"), Action = "check-in", User = stUser };
							if (item.NoHistory)
							{
								item.Rows.Clear();
								row.Number = 1;
							}
							item.Rows.Add(row);
							item.CheckedOutBy = null;
							item.CheckOutComment = null;
							return result;
						}
					case "undo-check-out-object":
						{
							Item item = Get(p, "object-path", "object-type");
							CheckMine(item, stUser);
							item.CheckedOutBy = null;
							item.CheckOutComment = null;
							return result;
						}
					case "set-folder-label":
						{
							string stFolder = Folder(Arg(p, "folder-path"), true);
							string stLabel = Required(p, "label");
							foreach (Item item in _items.Values.Where(i => Below(i.Path, stFolder)))
								item.Rows.Add(new Row { Number = item.Latest.Number, Label = stLabel, Date = DateTime.UtcNow, Comment = Arg(p, "comment"), Action = "label", User = stUser });
							return result;
						}
					case "set-version-comment":
						Version(Get(p, "object-path", "object-type"), p, true).Comment = Arg(p, "comment");
						return result;
					case "reset-version":
						{
							Item item = Get(p, "object-path", "object-type");
							if (item.CheckedOutBy != null)
								throw new EniError(ERR_CHECKEDOUT, "The object '" + item.Path + "' is checked out by '" + item.CheckedOutBy + "'.");
							int nNumber = Version(item, p).Number;
							item.Rows.RemoveAll(r => r.Number > nNumber);
							return result;
						}
					case "get-object-info-multi":
						// One answer a request member, in their order: its object info or its error.
						foreach (XElement member in p.Elements())
						{
							try
							{
								result.Add(Info(new XElement("object-info"), Get(member, "object-path", "object-type"), stUser));
							}
							catch (EniError e)
							{
								result.Add(new XElement("error", new XElement("error-code", e.Code), new XElement("error-text", e.Message)));
							}
						}
						return result;
					case "get-permissions":
						{
							int nAccess = Access(Get(p, "object-path", "object-type"), stUser);
							result.Add(new XElement("READ", (nAccess & 256) != 0 ? 1 : 0), new XElement("WRITE", (nAccess & 512) != 0 ? 1 : 0),
								new XElement("DELETE", (nAccess & 1024) != 0 ? 1 : 0), new XElement("BROWSE", (nAccess & 2048) != 0 ? 1 : 0));
							return result;
						}
					case "put-observer-objects":
						{
							List<Observed> observed = new List<Observed>();
							foreach (XElement member in p.Elements("item"))
							{
								string stFolder = Arg(member, "folder-path");
								Observed o = stFolder != null ? new Observed { Path = Path(stFolder) } : new Observed { Path = Path(Arg(member, "object-path")), Type = Required(member, "object-type") };
								o.State = State(o);
								observed.Add(o);
							}
							_observed[stUser.ToLowerInvariant()] = observed;
							return result;
						}
					case "get-observer-objects":
						{
							List<Observed> observed;
							_observed.TryGetValue(stUser.ToLowerInvariant(), out observed);
							foreach (Observed o in observed ?? new List<Observed>())
							{
								string[] now = State(o);
								int nChange = o.State == null ? (now == null ? 1 : 256) : now == null ? 4096
									: (o.State[0] != now[0] ? 16 : 0) | (o.State[1] != now[1] ? 32 : 0) | (o.State[2] != now[2] ? 64 : 0);
								Item item;
								XElement info = new XElement("item");
								if (o.Type == null)
									info.Add(new XElement("folder-path", o.Path), new XElement("access", FOLDER_ACCESS));
								else if (_items.TryGetValue(Key(o.Path, o.Type), out item))
									Info(info, item, stUser);
								else
									info.Add(new XElement("object-path", o.Path), new XElement("object-type", o.Type), new XElement("deleted", "true"));
								info.Add(new XElement("change", nChange == 0 ? 1 : nChange));
								result.Add(info);
								o.State = now;
							}
							return result;
						}
					case "register-object-types":
						foreach (XElement member in p.Elements("object-type"))
						{
							string stGuid = Required(member, "guid");
							_types[stGuid.ToLowerInvariant()] = new[] { stGuid, Arg(member, "extension-list"), Arg(member, "description") };
						}
						return result;
					case "get-object-type-list":
						foreach (string[] type in _types.Values)
							result.Add(new XElement("guid", type[0]));
						return result;
					case "get-object-type":
						{
							string[] type;
							if (!_types.TryGetValue(Required(p, "guid").ToLowerInvariant(), out type))
								throw new EniError(ERR_NOTFOUND, "The object type '" + Arg(p, "guid") + "' is not registered.");
							result.Add(new XElement("guid", type[0]), new XElement("extension", type[1]), new XElement("description", type[2]));
							return result;
						}
					default:
						throw new EniError(Server.ERR_PARAMETER, "Unknown command '" + stCommand + "'.");
				}
			}
		}

		public static string Hex(byte[] aby)
		{
			StringBuilder sb = new StringBuilder();
			foreach (byte b in aby)
				sb.Append(b.ToString("x2", CultureInfo.InvariantCulture));
			return sb.ToString();
		}

		private void Dir(XElement result, string stUser, string stRoot, bool bRecursive, bool bFoldersOnly, bool bNoChangeDate)
		{
			foreach (string stFolder in _folders.Values.Where(f => f.Length > 0 && (bRecursive ? Below(f, stRoot) : string.Equals(Parent(f), stRoot, StringComparison.OrdinalIgnoreCase))).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
				result.Add(new XElement("object-info", new XElement("folder-path", stFolder), new XElement("access", FOLDER_ACCESS), new XElement("deleted", "false")));
			if (bFoldersOnly)
				return;
			foreach (Item item in _items.Values.Where(i => bRecursive ? Below(i.Path, stRoot) : string.Equals(Parent(i.Path), stRoot, StringComparison.OrdinalIgnoreCase)).OrderBy(i => i.Path, StringComparer.OrdinalIgnoreCase))
			{
				XElement info = Info(new XElement("object-info"), item, stUser);
				if (bNoChangeDate)
					info.Element("change-date").Remove();
				result.Add(info);
			}
		}

		private static XElement Info(XElement target, Item item, string stUser)
		{
			target.Add(new XElement("object-path", item.Path), new XElement("object-type", item.Type),
				new XElement("access", Access(item, stUser)), new XElement("change-date", Time(item.Latest.Date)), new XElement("deleted", "false"));
			if (item.CheckedOutBy != null)
				target.Add(new XElement("checked-out-by", item.CheckedOutBy), new XElement("check-out-comment", item.CheckOutComment ?? string.Empty));
			return target;
		}

		/// <summary>All rights, less writing and deleting while another user has the object checked out.</summary>
		private static int Access(Item item, string stUser)
		{
			bool bOthers = item.CheckedOutBy != null && !string.Equals(item.CheckedOutBy, stUser, StringComparison.OrdinalIgnoreCase);
			return bOthers ? OBJECT_ACCESS & ~(512 | 1024) : OBJECT_ACCESS;
		}

		/// <summary>Null while the observed object or folder does not exist; else its change date, holder and comment.</summary>
		private string[] State(Observed o)
		{
			Item item;
			if (o.Type == null)
				return _folders.ContainsKey(o.Path.ToLowerInvariant()) ? new string[3] : null;
			if (!_items.TryGetValue(Key(o.Path, o.Type), out item))
				return null;
			return new[] { item.Latest.Date.Ticks.ToString(CultureInfo.InvariantCulture), item.CheckedOutBy, item.CheckOutComment };
		}

		/// <summary>
		/// The version that the request names by "version" or "label", the latest without either; with
		/// bLabelRow the label's own history row.
		/// </summary>
		private static Row Version(Item item, XElement p, bool bLabelRow = false)
		{
			string stNumber = Arg(p, "version");
			string stLabel = Arg(p, "label");
			int nNumber = item.Latest.Number;
			if (stLabel != null)
			{
				Row label = item.Rows.LastOrDefault(r => string.Equals(r.Label, stLabel, StringComparison.OrdinalIgnoreCase));
				if (label == null)
					throw new EniError(ERR_NOTFOUND, "The object '" + item.Path + "' has no label '" + stLabel + "'.");
				if (bLabelRow)
					return label;
				nNumber = label.Number;
			}
			else if (stNumber != null && !int.TryParse(stNumber, NumberStyles.None, CultureInfo.InvariantCulture, out nNumber))
				throw new EniError(Server.ERR_PARAMETER, "'" + stNumber + "' is no version number.");
			Row row = item.Rows.FirstOrDefault(r => r.Number == nNumber && r.Label == null);
			if (row == null)
				throw new EniError(ERR_NOTFOUND, "The object '" + item.Path + "' has no version " + nNumber + ".");
			return row;
		}

		private Item Get(XElement p, string stPathParam, string stTypeParam)
		{
			string stPath = Path(Arg(p, stPathParam));
			string stType = Required(p, stTypeParam);
			Item item;
			if (!_items.TryGetValue(Key(stPath, stType), out item))
				throw new EniError(ERR_NOTFOUND, "The object '" + stPath + "' (" + stType + ") does not exist.");
			return item;
		}

		/// <summary>The folder's path as it was created; the root "" only where it is allowed.</summary>
		private string Folder(string stPath, bool bRootAllowed)
		{
			string stFolder;
			stPath = Path(stPath);
			if ((stPath.Length == 0 && !bRootAllowed) || !_folders.TryGetValue(stPath.ToLowerInvariant(), out stFolder))
				throw new EniError(ERR_NOTFOUND, "The folder '" + stPath + "' does not exist.");
			return stFolder;
		}

		private static void CheckNotOthers(Item item, string stUser)
		{
			if (item.CheckedOutBy != null && !string.Equals(item.CheckedOutBy, stUser, StringComparison.OrdinalIgnoreCase))
				throw new EniError(ERR_CHECKEDOUT, "The object '" + item.Path + "' is checked out by '" + item.CheckedOutBy + "'.");
		}

		private static void CheckMine(Item item, string stUser)
		{
			if (item.CheckedOutBy == null || !string.Equals(item.CheckedOutBy, stUser, StringComparison.OrdinalIgnoreCase))
				throw new EniError(ERR_NOTCHECKEDOUT, "The object '" + item.Path + "' is not checked out by '" + stUser + "'.");
		}

		private static string Arg(XElement p, string stName)
		{
			XElement member = p.Element(stName);
			return member == null ? null : member.Value;
		}

		private static string Required(XElement p, string stName)
		{
			string st = Arg(p, stName);
			if (string.IsNullOrEmpty(st))
				throw new EniError(Server.ERR_PARAMETER, "The parameter '" + stName + "' is missing.");
			return st;
		}

		/// <summary>Paths use '\' between their parts, with none at the start or end; the root is "".</summary>
		private static string Path(string stPath)
		{
			return (stPath ?? string.Empty).Replace('/', '\\').Trim('\\');
		}

		private static string Parent(string stPath)
		{
			int n = stPath.LastIndexOf('\\');
			return n < 0 ? string.Empty : stPath.Substring(0, n);
		}

		/// <summary>Whether the path lies anywhere below the folder (the root holds everything).</summary>
		private static bool Below(string stPath, string stFolder)
		{
			return stFolder.Length == 0 ? stPath.Length > 0 : stPath.StartsWith(stFolder + "\\", StringComparison.OrdinalIgnoreCase);
		}

		private static string Key(string stPath, string stType)
		{
			return stPath.ToLowerInvariant() + "|" + stType.ToLowerInvariant();
		}

		private static string Time(DateTime dt)
		{
			return dt.ToString("R", CultureInfo.InvariantCulture);
		}
	}

	public class EniError : Exception
	{
		public EniError(int nCode, string stText) : base(stText)
		{
			Code = nCode;
		}

		public int Code { get; private set; }
	}
}
