/*
 * Keeps the record of installed packages behind one abstract interface with two implementations.
 * EffectivePackageDatabase passes almost every call on to a PackageDatabase. It also keeps two
 * extra facts per installation, hidden-in-UI and shop SKU, in its own INSTALLATION_FLAGS table of
 * the same SQLite file, and opens a short-lived connection for each flag query.
 * SimulatingPackageDatabase writes nothing to disk. It keeps reference counts in memory, reads
 * uncounted items through a temporary EffectivePackageDatabase, and answers every other read with
 * null, empty or false. IEnvironment hands the ComponentManager to PackageDatabase.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.PackageManagement
{
	/// <summary>The record of the installed packages, as the installer and the engine use it.</summary>
	internal abstract class AbstractPackageDatabase : IDisposable
	{
		/// <summary>
		/// Callers pick one implementation and use the same calls for a real or a simulated run.
		/// Reference counters and remembered checksums are keyed by an item kind together with an
		/// item data id; installation records are keyed by the text AddInstallation returns.
		/// </summary>
		internal abstract string AddInstallation(IPackageInstallationContext context);
		internal abstract void DeleteInstallation(string stKey);
		internal abstract string[] GetInstallationKeys();
		internal abstract string GetInstallationKey(Guid id, Version version);
		internal abstract IPackageInstallationInfo GetInstallationInfo(string stKey);
		internal abstract string GetPackageFile(string stKey);
		internal abstract int[] GetSelectedComponentIds(string stKey);
		internal abstract string[] GetSelectedTargetProfiles(string stKey);
		internal abstract IDictionary<int, string> GetTargetDirectories(string stKey);
		internal abstract int? GetReferenceCount(string stItemKind, string stItemDataId);
		internal abstract void InitializeReferenceCounter(string stItemKind, string stItemDataId, int nRefCount);
		internal abstract void DeleteReferenceCounter(string stItemKind, string stItemDataId);
		internal abstract void IncrementReferenceCounter(string stItemKind, string stItemDataId);
		internal abstract void DecrementReferenceCounter(string stItemKind, string stItemDataId);
		internal abstract void RememberItemChecksum(string stItemKind, string stItemDataId, string stChecksum);
		internal abstract string GetRememberedItemChecksum(string stItemKind, string stItemDataId);
		internal abstract void ForgetRememberedChecksum(string stItemKind, string stItemDataId);
		internal abstract void AddLog(string stKey, string stAction, DateTime dtTimestamp, string stLogInformation);
		internal abstract string GetLog(string stKey, string stAction);
		internal abstract bool GetHideInUI(string stKey);
		internal abstract void SetInstallationFlags(string stKey, bool bHideInUI, string stStoreSKU);
		internal abstract string GetLastInstalledStoreInstallationKey();
		internal abstract bool DoesRequireElevation();

		public abstract void Dispose();
	}

	/// <summary>
	/// The package database of this installation (PackageDB beside the program), over
	/// <see cref="PackageDatabase"/>; whether an installation is hidden and which shop article it
	/// was are kept in the table INSTALLATION_FLAGS beside the others.
	/// </summary>
	internal class EffectivePackageDatabase : AbstractPackageDatabase
	{
		/// <summary>
		/// All installation records, counters, checksums and logs go through this object; only the
		/// flags table is handled here directly.
		/// </summary>
		private readonly PackageDatabase _database;
		/// <summary>
		/// Full path of the SQLite file that the flag queries open; its folder is the one
		/// DoesRequireElevation probes.
		/// </summary>
		private readonly string _stDatabaseFile;

		internal EffectivePackageDatabase()
		{
			_database = new PackageDatabase(new Environment());
			// The file is named PackageDB inside a PackageDB folder under the root folder, so a
			// root R gives R/PackageDB/PackageDB.
			_stDatabaseFile = Path.Combine(ComponentManager.Singleton.RootFolder, "PackageDB", "PackageDB");
		}

		/// <summary>The package database of another installation, whose root folder is given.</summary>
		internal EffectivePackageDatabase(string stRootPath)
		{
			// Always throws, so an instance is only ever built over this installation, by the
			// parameterless constructor.
			throw new NotSupportedException(string.Format(Properties.Resources.OtherInstallationNotSupported, stRootPath));
		}

		/// <summary>
		/// Hands the process-wide ComponentManager singleton to PackageDatabase.
		/// </summary>
		private class Environment : IEnvironment
		{
			public ComponentManager ComponentManager => ComponentManager.Singleton;
		}

		internal override string AddInstallation(IPackageInstallationContext context) => _database.AddInstallation(context);
		internal override void DeleteInstallation(string stKey)
		{
			_database.DeleteInstallation(stKey);
			// The inner record is deleted first, then the flags row is removed by key; a key with
			// no flags row deletes nothing.
			Execute("DELETE FROM INSTALLATION_FLAGS WHERE package_installation_key = @key", stKey, null, null);
		}
		internal override string[] GetInstallationKeys() => _database.GetInstallationKeys();
		internal override string GetInstallationKey(Guid id, Version version) => _database.GetInstallationKey(id, version);
		internal override IPackageInstallationInfo GetInstallationInfo(string stKey)
		{
			// The inner result must be a PackageInstallationInfo or null, since any other type
			// makes this cast throw; File is set from the stored package file only when a record
			// exists.
			PackageInstallationInfo info = (PackageInstallationInfo)_database.GetInstallationInfo(stKey);
			if (info != null)
				info.File = _database.GetPackageFile(stKey);
			return info;
		}
		internal override string GetPackageFile(string stKey) => _database.GetPackageFile(stKey);
		internal override int[] GetSelectedComponentIds(string stKey) => _database.GetSelectedComponentIds(stKey);
		internal override string[] GetSelectedTargetProfiles(string stKey) => _database.GetSelectedTargetProfiles(stKey);
		internal override IDictionary<int, string> GetTargetDirectories(string stKey) => _database.GetTargetDirectories(stKey);
		internal override int? GetReferenceCount(string stItemKind, string stItemDataId) => _database.GetReferenceCount(stItemKind, stItemDataId);
		internal override void InitializeReferenceCounter(string stItemKind, string stItemDataId, int nRefCount) => _database.InitializeReferenceCounter(stItemKind, stItemDataId, nRefCount);
		internal override void DeleteReferenceCounter(string stItemKind, string stItemDataId) => _database.DeleteReferenceCounter(stItemKind, stItemDataId);
		internal override void IncrementReferenceCounter(string stItemKind, string stItemDataId) => _database.IncrementReferenceCounter(stItemKind, stItemDataId);
		internal override void DecrementReferenceCounter(string stItemKind, string stItemDataId) => _database.DecrementReferenceCounter(stItemKind, stItemDataId);
		internal override void RememberItemChecksum(string stItemKind, string stItemDataId, string stChecksum) => _database.RememberItemChecksum(stItemKind, stItemDataId, stChecksum);
		internal override string GetRememberedItemChecksum(string stItemKind, string stItemDataId) => _database.GetRememberedItemChecksum(stItemKind, stItemDataId);
		internal override void ForgetRememberedChecksum(string stItemKind, string stItemDataId) => _database.ForgetRememberedChecksum(stItemKind, stItemDataId);
		internal override void AddLog(string stKey, string stAction, DateTime dtTimestamp, string stLogInformation) => _database.AddLog(stKey, stAction, dtTimestamp, stLogInformation);
		internal override string GetLog(string stKey, string stAction) => _database.GetLog(stKey, stAction);

		internal override bool GetHideInUI(string stKey)
		{
			// No row gives null and therefore false; only the stored text "1" means hidden, so "0"
			// or any other value reads as shown.
			return Query("SELECT hide_in_ui FROM INSTALLATION_FLAGS WHERE package_installation_key = @key", stKey).FirstOrDefault() == "1";
		}

		internal override void SetInstallationFlags(string stKey, bool bHideInUI, string stStoreSKU)
		{
			// A plain INSERT on the primary key, so a second call for the same key fails with a
			// constraint error instead of replacing the row. A null SKU is stored as NULL, which
			// keeps the installation out of GetLastInstalledStoreInstallationKey.
			Execute("INSERT INTO INSTALLATION_FLAGS (package_installation_key, hide_in_ui, store_sku) VALUES (@key, @hide, @sku)", stKey, bHideInUI ? "1" : "0", stStoreSKU);
		}

		/// <summary>The installation of a package from the shop (with a SKU number) that was installed last.</summary>
		internal override string GetLastInstalledStoreInstallationKey()
		{
			// The join needs PACKAGE_INSTALLATIONS in the same database file. Only rows with a SKU
			// count; the newest timestamp wins, and equal timestamps go to the larger key. With no
			// such row the list is empty and the result null.
			return Query("SELECT f.package_installation_key FROM INSTALLATION_FLAGS f JOIN PACKAGE_INSTALLATIONS p ON p.key = f.package_installation_key WHERE f.store_sku IS NOT NULL ORDER BY p.timestamp DESC, p.key DESC", null).FirstOrDefault();
		}

		/// <summary>Whether this process may not write the database's folder.</summary>
		internal override bool DoesRequireElevation()
		{
			// A random, dash-free file name keeps the probe from clashing with any existing file
			// in the folder.
			string stProbe = Path.Combine(Path.GetDirectoryName(_stDatabaseFile), Guid.NewGuid().ToString("N"));
			try
			{
				// Creating and then deleting the probe proves write access; the probe is removed
				// again only on success.
				File.WriteAllText(stProbe, string.Empty);
				File.Delete(stProbe);
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				// A folder that denies writing counts as needing elevation.
				return true;
			}
			catch (IOException)
			{
				// Any other I/O failure counts too: a missing PackageDB folder raises
				// DirectoryNotFoundException, which is an IOException, and yields true.
				return true;
			}
		}

		private List<string> Query(string stSql, string stKey)
		{
			List<string> values = new List<string>();
			using (SQLiteConnection conn = Open())
			using (SQLiteCommand cmd = new SQLiteCommand(stSql, conn))
			{
				cmd.Parameters.AddWithValue("@key", stKey);
				using (SQLiteDataReader reader = cmd.ExecuteReader())
				{
					while (reader.Read())
						values.Add(Convert.ToString(reader.GetValue(0), System.Globalization.CultureInfo.InvariantCulture));
				}
			}
			return values;
		}

		/// <summary>
		/// Runs one statement on a fresh connection that is closed again before returning; the SKU
		/// is bound as DBNull when null.
		/// </summary>
		private void Execute(string stSql, string stKey, string stHide, string stSKU)
		{
			using (SQLiteConnection conn = Open())
			using (SQLiteCommand cmd = new SQLiteCommand(stSql, conn))
			{
				cmd.Parameters.AddWithValue("@key", stKey);
				cmd.Parameters.AddWithValue("@hide", stHide);
				cmd.Parameters.AddWithValue("@sku", (object)stSKU ?? DBNull.Value);
				cmd.ExecuteNonQuery();
			}
		}

		private SQLiteConnection Open()
		{
			// Opens a new connection on every call; the caller owns it and disposes it.
			SQLiteConnection conn = new SQLiteConnection("Data Source=" + _stDatabaseFile);
			conn.Open();
			// Creating the flags table on every open, if it is absent, lets the first read or
			// write work on a database that PackageDatabase created without this table.
			using (SQLiteCommand cmd = new SQLiteCommand("CREATE TABLE IF NOT EXISTS INSTALLATION_FLAGS (package_installation_key TEXT PRIMARY KEY, hide_in_ui TEXT, store_sku TEXT)", conn))
				cmd.ExecuteNonQuery();
			return conn;
		}

		public override void Dispose()
		{
			// Only the inner database needs disposing, because flag connections are closed after
			// each call.
			_database.Dispose();
		}
	}

	/// <summary>For a simulated installation: reads nothing that was not written in it, and writes nowhere.</summary>
	internal class SimulatingPackageDatabase : AbstractPackageDatabase
	{
		/// <summary>
		/// Counts changed during the simulation, keyed as kind + "|" + data id; an entry here hides
		/// the stored count.
		/// </summary>
		private readonly Dictionary<string, int> _counters = new Dictionary<string, int>();

		/// <summary>
		/// A fixed key; nothing is recorded, so later reads by this key find nothing.
		/// </summary>
		internal override string AddInstallation(IPackageInstallationContext context) => "simulated";
		internal override void DeleteInstallation(string stKey) { }
		internal override string[] GetInstallationKeys() => new string[0];
		internal override string GetInstallationKey(Guid id, Version version) => null;
		internal override IPackageInstallationInfo GetInstallationInfo(string stKey) => null;
		internal override string GetPackageFile(string stKey) => null;
		internal override int[] GetSelectedComponentIds(string stKey) => null;
		internal override string[] GetSelectedTargetProfiles(string stKey) => null;
		internal override IDictionary<int, string> GetTargetDirectories(string stKey) => null;

		/// <summary>The count of the effective database, as the simulation changed it.</summary>
		internal override int? GetReferenceCount(string stItemKind, string stItemDataId)
		{
			int n;
			// For example, if the stored count is 2 and nothing has been simulated yet, 2 is read
			// from a temporary effective database opened and disposed for this one call.
			if (_counters.TryGetValue(stItemKind + "|" + stItemDataId, out n))
				return n;
			using (EffectivePackageDatabase database = new EffectivePackageDatabase())
				return database.GetReferenceCount(stItemKind, stItemDataId);
		}
		/// <summary>
		/// Overrides the stored count only for the rest of the simulation.
		/// </summary>
		internal override void InitializeReferenceCounter(string stItemKind, string stItemDataId, int nRefCount) => _counters[stItemKind + "|" + stItemDataId] = nRefCount;
		/// <summary>
		/// Removing the entry makes later reads fall back to the stored count again, not to zero or
		/// null.
		/// </summary>
		internal override void DeleteReferenceCounter(string stItemKind, string stItemDataId) => _counters.Remove(stItemKind + "|" + stItemDataId);
		/// <summary>
		/// Reads through GetReferenceCount, so the first increment starts from the stored count: a
		/// stored 2 becomes 3 here, and later reads return 3. If neither place holds a count,
		/// .Value throws InvalidOperationException.
		/// </summary>
		internal override void IncrementReferenceCounter(string stItemKind, string stItemDataId) => _counters[stItemKind + "|" + stItemDataId] = GetReferenceCount(stItemKind, stItemDataId).Value + 1;
		internal override void DecrementReferenceCounter(string stItemKind, string stItemDataId) => _counters[stItemKind + "|" + stItemDataId] = GetReferenceCount(stItemKind, stItemDataId).Value - 1;
		internal override void RememberItemChecksum(string stItemKind, string stItemDataId, string stChecksum) { }
		internal override string GetRememberedItemChecksum(string stItemKind, string stItemDataId) => null;
		internal override void ForgetRememberedChecksum(string stItemKind, string stItemDataId) { }
		internal override void AddLog(string stKey, string stAction, DateTime dtTimestamp, string stLogInformation) { }
		internal override string GetLog(string stKey, string stAction) => null;
		internal override bool GetHideInUI(string stKey) => false;
		internal override void SetInstallationFlags(string stKey, bool bHideInUI, string stStoreSKU) { }
		internal override string GetLastInstalledStoreInstallationKey() => null;
		internal override bool DoesRequireElevation() => false;

		public override void Dispose()
		{
		}
	}

	/// <summary>Where the package database lies: the root folder of this installation.</summary>
	internal interface IEnvironment
	{
		ComponentManager ComponentManager { get; }
	}
}
