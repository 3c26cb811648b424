/*
 * Keeps records of installed packages in a SQLite database under the component manager's root
 * folder. Bulky data (zipped package contents, icons and log texts) goes into GUID-named files in
 * a FileStorage subfolder, and the tables hold only those file names. Recording an installation
 * writes one PACKAGE_INSTALLATIONS row plus child rows for selected components, target profiles
 * and target directories, all linked by the generated key; DeleteInstallation removes these
 * together with the files and strings they reference. Localized texts live in STRINGS and
 * LOCALIZED_STRINGS and are referenced by key, while reference counters, item checksums and
 * per-action logs sit in their own tables. Values are turned into SQL text by the ToSql overloads
 * and read back by matching To* parsers.
 */
namespace PELTELOR.ElreVia.PackageManagement
{
	using System;
	using System.IO;
	using System.Diagnostics;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using PELTELOR.ElreVia.SQLite3;
	using PELTELOR.ElreVia.Compression;
	using PELTELOR.ElreVia.PackageManagement.Properties;
	
	/// <summary>
	/// Owns one SQLite connection from construction until Dispose; after disposal the instance
	/// cannot be used for queries.
	/// </summary>
	internal class PackageDatabase : IDisposable
	{
		#region Construction/Destruction	
		/// <summary>
		/// Creates PackageDB and its FileStorage subfolder when they are absent. The schema batch
		/// from Resources.SqlCreateDb runs only when the database file did not exist on entry, on a
		/// short-lived connection that is disposed before the long-lived _conn is opened; an
		/// existing file is opened as it is. A null env throws ArgumentNullException before
		/// anything is created.
		/// </summary>
		internal PackageDatabase(IEnvironment env)
		{
			if (env == null)
			{
				throw new ArgumentNullException("env");
			}
			
			string stDatabaseFolder = Path.Combine(env.ComponentManager.RootFolder, "PackageDB");
			if (!Directory.Exists(stDatabaseFolder))
			{
				Directory.CreateDirectory(stDatabaseFolder);
			}
			_stFileStorageFolder = Path.Combine(stDatabaseFolder, "FileStorage");
			if (!Directory.Exists(_stFileStorageFolder))
			{
				Directory.CreateDirectory(_stFileStorageFolder);
			}
			
			string stDatabaseFile = Path.Combine(stDatabaseFolder, "PackageDB");
			// The existence test comes before any connection opens the path, so fNewDatabase
			// reflects the state on entry.
			bool fNewDatabase = !File.Exists(stDatabaseFile);
			if (fNewDatabase)
			{
				using (SQLiteConnection connNew = new SQLiteConnection(stDatabaseFile))
				{
					connNew.ExecuteBatch(Resources.SqlCreateDb);
				}
			}
			_conn = new SQLiteConnection(stDatabaseFile);
		}
		
		/// <summary>
		/// Calling Dispose more than once is harmless: the second call finds _conn null and does
		/// nothing. Clearing _conn is the signal the other methods test to throw
		/// ObjectDisposedException.
		/// </summary>
		public void Dispose()
		{
			if (_conn != null)
			{
				_conn.Close();
				_conn = null;
			}
		}		
		#endregion
		
		/// <summary>
		/// Absolute path of the folder that holds the GUID-named storage files; the tables store
		/// only names relative to it.
		/// </summary>
		internal string FileStorageFolder
		{
			get 
			{
				return _stFileStorageFolder;
			}
		}
		
		#region Installations
		/// <summary>
		/// Records one installation and returns its database key. Order matters: the package base
		/// directory is zipped into storage, and the display strings and icon are stored first, so
		/// their keys can go into the PACKAGE_INSTALLATIONS row. The generated key is then read
		/// back and used for every child row in SELECTED_COMPONENTS, SELECTED_TARGET_PROFILES and
		/// TARGET_DIRECTORIES.
		/// </summary>
		internal string AddInstallation(IPackageInstallationContext context)
		{
			if (context == null)
			{
				throw new ArgumentNullException("context");
			}
			if (_conn == null)
			{
				throw new ObjectDisposedException("PackageDatabase");
			}

			// The cast needs the concrete Package type; any other implementation behind
			// context.Package throws InvalidCastException before anything is written.
			string stBaseDir = ((Package)context.Package).BaseDirectory;
			string stPackageFile = AddPackageFile(stBaseDir);
			
			string stSqlTimestamp = ToSql(context.Timestamp);
			string stSqlPkgId = ToSql(context.Package.Id);
			string stSqlPkgVersion = ToSql(context.Package.Version);
			// Each AddString call inserts rows and returns the new STRINGS key, or '0' when the
			// value is null. AddIcon returns a storage file name, or an empty text when there is
			// no icon.
			string stSqlName = AddString(context.Package.Name);
			string stSqlVendor = AddString(context.Package.Vendor);
			string stSqlCopyright = AddString(context.Package.Copyright);
			string stSqlDescription = AddString(context.Package.Description);
			string stSqlIcon = AddIcon(context.Package.Icon);
			string stSqlRIV = ToSql(context.Package.RequiredInstallerVersion);
			
			string stSql = String.Format("INSERT INTO PACKAGE_INSTALLATIONS (" +
			                                "package_file" +
			                                ", timestamp" +
			                                ", cached_id" +
			                                ", cached_version" +
			                                ", cached_name" +
			                                ", cached_vendor" +
			                                ", cached_copyright" +
			                                ", cached_description" +
			                                ", cached_icon" +
			                                ", cached_required_installer_version" +
			                             ") VALUES (" +
			                                "'{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}'" +
			                             ");",
			                             stPackageFile, stSqlTimestamp, stSqlPkgId, stSqlPkgVersion, stSqlName, stSqlVendor, stSqlCopyright, stSqlDescription, stSqlIcon, stSqlRIV);
			// An insert yields no rows of interest, so the returned result set is disposed at
			// once.
			_conn.ExecuteSql(stSql).Dispose();			
			
			// The insert does not return the new key, so the row is found again by package id and
			// version. This relies on that pair naming a single row; if several match, the first
			// one the query yields wins.
			stSql = String.Format("SELECT key FROM PACKAGE_INSTALLATIONS WHERE cached_id='{0}' AND cached_version='{1}';",
			                      stSqlPkgId, stSqlPkgVersion);
			string stKey = ExecuteSingleKeyQuery(stSql);
			Debug.Assert(stKey != null);
			
			// handle selected components
			int[] anSelected = context.GetSelectedComponents();
			foreach (int nTarget in anSelected)
			{
				// Component ids are stored as invariant-culture text, for example 12 becomes '12',
				// and GetSelectedComponentIds parses them back.
				string stSqlTargetId = ToSql(nTarget);
				stSql = String.Format("INSERT INTO SELECTED_COMPONENTS (" +
				                        "selected_component_id" +
				                        ", package_installation_key" +
				                      ") VALUES (" +
				                        "'{0}', '{1}'" +
				                      ");",
				                      stSqlTargetId, stKey);
				_conn.ExecuteSql(stSql).Dispose();
			}
			
			// handle selected target profiles
			string[] astrSelectedTargetProfiles = context.GetSelectedTargetProfiles();
			foreach (string stSelectedTargetProfile in astrSelectedTargetProfiles)
			{
				stSql = String.Format("INSERT INTO SELECTED_TARGET_PROFILES (" +
				                        "selected_target_profile" +
				                        ", package_installation_key" +
				                      ") VALUES (" +
				                        "'{0}', '{1}'" +
				                      ");",
				                      ToSql(stSelectedTargetProfile), stKey);
				_conn.ExecuteSql(stSql).Dispose();
			}
			
			// handle target directories
			ITargetDirectoryDefinition[] adTargetDirectories = context.Package.GetTargetDirectoryDefinitions();
			if (adTargetDirectories != null)
			{
				foreach (ITargetDirectoryDefinition dTargetDirectory in adTargetDirectories)
				{
					string stSqlTargetDir = context.GetTargetDirectory(dTargetDirectory.Id);
					// Definitions for which the context gives no directory (null) get no row, so
					// GetTargetDirectories later returns only the directories that were set.
					if (stSqlTargetDir != null)
					{
						stSqlTargetDir = ToSql(stSqlTargetDir);
						string stSqlTargetDirId = ToSql(dTargetDirectory.Id);
						stSql = String.Format("INSERT INTO TARGET_DIRECTORIES (" +
						                        "target_directory_id" +
						                        ", target_directory" +
						                        ", package_installation_key" +
						                      ") VALUES (" +
						                        "'{0}', '{1}', '{2}'" +
						                      ");",
						                      stSqlTargetDirId, stSqlTargetDir, stKey);
						_conn.ExecuteSql(stSql).Dispose();
					}
				}
			}
			
			return stKey;
		}
		
		/// <summary>
		/// Deletes an installation in this order: child rows first, then the storage files and
		/// string rows referenced by the main row, then the main row itself. The referenced keys
		/// must be read before the main row goes, because they are stored nowhere else. For an
		/// unknown key the deletes affect nothing and the cleanup loop does not run.
		/// </summary>
		internal void DeleteInstallation(string stKey)
		{
			if (stKey == null)
			{
				throw new ArgumentNullException("stKey");
			}
			if (_conn == null)
			{
				throw new ObjectDisposedException("PackageDatabase");
			}
			// Escaped once here; every query below embeds this escaped value.
			stKey = ToSql(stKey);
			
			// remove target directories
			string stSql = String.Format("DELETE FROM TARGET_DIRECTORIES WHERE package_installation_key='{0}';",
			                             stKey);
			_conn.ExecuteSql(stSql).Dispose();
			
			// remove selected target profiles
			stSql = String.Format("DELETE FROM SELECTED_TARGET_PROFILES WHERE package_installation_key='{0}';",
			                      stKey);
			_conn.ExecuteSql(stSql).Dispose();
			
			// remove selected components
			stSql = String.Format("DELETE FROM SELECTED_COMPONENTS WHERE package_installation_key='{0}';",
			                      stKey);
			_conn.ExecuteSql(stSql).Dispose();
			
			// remove base component data
			stSql = String.Format("SELECT package_file, cached_name, cached_vendor, cached_copyright, cached_description, cached_icon FROM PACKAGE_INSTALLATIONS WHERE key='{0}';",
			                        stKey);
			using (ISQLiteResultSet resSet = _conn.ExecuteSql(stSql))
			{
				foreach (SQLiteResultRow row in resSet)
				{
					string stPackageFile = row.GetValue(0);
					string stNameKey = row.GetValue(1);
					string stVendorKey = row.GetValue(2);
					string stCopyrightKey = row.GetValue(3);
					string stDescriptionKey = row.GetValue(4);
					string stIconKey = row.GetValue(5);
					
					// The package file and icon columns name storage files, and the four text
					// columns hold STRINGS keys. An empty icon name combines to the storage folder
					// itself, which File.Exists reports as absent, so nothing is deleted for it.
					DeleteFileStorageData(stPackageFile);
					DeleteString(stNameKey);
					DeleteString(stVendorKey);
					DeleteString(stCopyrightKey);
					DeleteString(stDescriptionKey);
					DeleteFileStorageData(stIconKey);
					
					// only one resultset loop!
					break;
				}
			}			
			stSql = String.Format("DELETE FROM PACKAGE_INSTALLATIONS WHERE key='{0}';",
			                      stKey);
			_conn.ExecuteSql(stSql).Dispose();
		}

		/// <summary>
		/// Returns the keys of all installations in the order the query yields them; an empty table
		/// gives an empty array.
		/// </summary>
		internal string[] GetInstallationKeys()
		{
			if (_conn == null)
			{
				throw new ObjectDisposedException("PackageDatabase");
			}
			return ExecuteMultipleKeysQuery("SELECT key FROM PACKAGE_INSTALLATIONS;");
		}

		/// <summary>
		/// Looks up an installation by package id and version. Both are formatted exactly as
		/// AddInstallation stored them (braced GUID and Version.ToString), so the text comparison
		/// matches. Returns null when no such installation is recorded.
		/// </summary>
		internal string GetInstallationKey(Guid id, Version version)
		{
			if (_conn == null)
			{
				throw new ObjectDisposedException("PackageDatabase");
			}
			if (version == null)
			{
				throw new ArgumentNullException("version");
			}
			
			string stSqlId = ToSql(id);
			string stSqlVersion = ToSql(version);
			string stSql = String.Format("SELECT key FROM PACKAGE_INSTALLATIONS WHERE cached_id='{0}' AND cached_version='{1}';",
			                             stSqlId, stSqlVersion);
			return ExecuteSingleKeyQuery(stSql);
		}
		
		internal IPackageInstallationInfo GetInstallationInfo(string stKey)
		{
			if (stKey == null)
			{
				throw new ArgumentNullException("stKey");
			}
			
			if (_conn == null)
			{
				throw new ObjectDisposedException("PackageDatabase");
			}
			
			string stSql = String.Format("SELECT timestamp, cached_id, cached_version, cached_name, cached_vendor, cached_copyright, cached_description, cached_icon, cached_required_installer_version FROM PACKAGE_INSTALLATIONS WHERE key='{0}';",
			                             ToSql(stKey));
			using (ISQLiteResultSet resSet = _conn.ExecuteSql(stSql))
			{
				foreach (SQLiteResultRow row in resSet)
				{
					DateTime dt = ToDateTime(row.GetValue(0));
					Guid id = ToGuid(row.GetValue(1));
					Version version = ToVersion(row.GetValue(2));
					ILocalizedString lstName = GetString(row.GetValue(3));
					ILocalizedString lstVendor = GetString(row.GetValue(4));
					ILocalizedString lstCopyright = GetString(row.GetValue(5));
					ILocalizedString lstDescription = GetString(row.GetValue(6));
					Icon icon = GetIcon(row.GetValue(7));
					Version rivVersion = ToVersion(row.GetValue(8));
					PackageInstallationInfo v  = new PackageInstallationInfo(id, version, lstName, lstVendor, lstCopyright, lstDescription, icon, rivVersion, dt);
					return v;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Returns the absolute path of the stored package zip, or null for an unknown key; the
		/// table holds only the file name.
		/// </summary>
		internal string GetPackageFile(string stKey)
		{
			if (stKey == null)
			{
				throw new ArgumentNullException("stKey");
			}
			if (_conn == null)
			{
				throw new ObjectDisposedException("PackageDatabase");
			}
			
			string stSql = String.Format("SELECT package_file FROM PACKAGE_INSTALLATIONS WHERE key='{0}';",
			                             ToSql(stKey));
			string stPackageFile = ExecuteSingleKeyQuery(stSql);
			if (stPackageFile == null)
			{
				return null;
			}
			
			stPackageFile = Path.Combine(_stFileStorageFolder, stPackageFile);
			return stPackageFile;
		}
		
		/// <summary>
		/// Parses each stored id back to an int. An installation without selected components gives
		/// an empty array.
		/// </summary>
		internal int[] GetSelectedComponentIds(string stKey)
		{
			if (stKey == null)
			{
				throw new ArgumentNullException("stKey");
			}
			if (_conn == null)
			{
				throw new ObjectDisposedException("PackageDatabase");
			}
			
			string stSql = String.Format("SELECT selected_component_id FROM SELECTED_COMPONENTS WHERE package_installation_key='{0}';",
			                             ToSql(stKey));
			string[] astrSelectedIdStrings = ExecuteMultipleKeysQuery(stSql);
			if (astrSelectedIdStrings == null)
			{
				return null;
			}
			
			int[] anSelectedIds = new int[astrSelectedIdStrings.Length];
			for (int i = 0; i < astrSelectedIdStrings.Length; ++i)
			{
				anSelectedIds[i] = int.Parse(astrSelectedIdStrings[i]);
			}
			return anSelectedIds;
		}
		
		internal string[] GetSelectedTargetProfiles(string stKey)
		{
			if (stKey == null)
			{
				throw new ArgumentNullException("stKey");
			}
			if (_conn == null)
			{
				throw new ObjectDisposedException("PackageDatabase");
			}
			
			string stSql = String.Format("SELECT selected_target_profile FROM SELECTED_TARGET_PROFILES WHERE package_installation_key='{0}';",
			                             ToSql(stKey));
			return ExecuteMultipleKeysQuery(stSql);
		}

		/// <summary>
		/// Maps each target directory id to the chosen path. If two rows share an id, the later row
		/// overwrites the earlier one, and an empty id column maps to -1 through ToInt.
		/// </summary>
		internal IDictionary<int, string> GetTargetDirectories(string stKey)
		{
			if (stKey == null)
			{
				throw new ArgumentNullException("stKey");
			}
			if (_conn == null)
			{
				throw new ObjectDisposedException("PackageDatabase");
			}
			
			Dictionary<int, string> dctTroagetDirectoryResults = new Dictionary<int, string>();
			string stSql = String.Format("SELECT target_directory_id, target_directory FROM TARGET_DIRECTORIES WHERE package_installation_key='{0}';",
			                             ToSql(stKey));
			using (ISQLiteResultSet resSet = _conn.ExecuteSql(stSql))
			{
				foreach (SQLiteResultRow row in resSet)
				{
					int nTargetDirectoryId = ToInt(row.GetValue(0));
					string stTargetDirectoryResult = row.GetValue(1);
					dctTroagetDirectoryResults[nTargetDirectoryId] = stTargetDirectoryResult;
				}
			}
			return dctTroagetDirectoryResults;
		}
		#endregion
		
		#region Reference counters
		/// <summary>
		/// Returns the stored count, or null when there is no counter row, so callers can tell an
		/// absent counter from a count of zero.
		/// </summary>
		internal int? GetReferenceCount(string stItemKind, string stItemDataId)
		{
			if (_conn == null)
			{
				throw new ObjectDisposedException("PackageDatabase");
			}

			Debug.Assert(stItemKind != null);
			Debug.Assert(stItemDataId != null);

			stItemKind = ToSql(stItemKind);
			stItemDataId = ToSql(stItemDataId);
			
			string stSql = String.Format("SELECT ref_count FROM REFERENCE_COUNTERS WHERE item_kind='{0}' AND item_data_id='{1}';",
			                             stItemKind, stItemDataId);
			string stRef = ExecuteSingleKeyQuery(stSql);
			if (stRef != null)
			{
				return int.Parse(stRef);
			}
			return null;
		}
		
		/// <summary>
		/// Inserts a new counter row without looking for an existing one; a null result from
		/// GetReferenceCount is how to tell that none exists yet.
		/// </summary>
		internal void InitializeReferenceCounter(string stItemKind, string stItemDataId, int nRefCount)
		{
			if (_conn == null)
			{
				throw new ObjectDisposedException("PackageDatabase");
			}

			Debug.Assert(stItemKind != null);
			Debug.Assert(stItemDataId != null);

			stItemKind = ToSql(stItemKind);
			stItemDataId = ToSql(stItemDataId);
			string stRefCount = ToSql(nRefCount);
			
			string stSql = String.Format("INSERT INTO REFERENCE_COUNTERS (item_kind, item_data_id, ref_count) VALUES ('{0}', '{1}', '{2}');",
			                             stItemKind, stItemDataId, stRefCount);
			_conn.ExecuteSql(stSql).Dispose();
		}
		
		internal void DeleteReferenceCounter(string stItemKind, string stItemDataId)
		{
			if (_conn == null)
			{
				throw new ObjectDisposedException("PackageDatabase");
			}

			Debug.Assert(stItemKind != null);
			Debug.Assert(stItemDataId != null);

			stItemKind = ToSql(stItemKind);
			stItemDataId = ToSql(stItemDataId);
			
			string stSql = String.Format("DELETE FROM REFERENCE_COUNTERS WHERE item_kind='{0}' AND item_data_id='{1}';",
			                             stItemKind, stItemDataId);
			_conn.ExecuteSql(stSql).Dispose();
		}

		/// <summary>
		/// Read-modify-write in two statements: the count is read as text, parsed, raised by one
		/// and written back, for example '3' becomes '4'. The row must already exist; without it
		/// the assert fires in debug builds and int.Parse(null) throws.
		/// </summary>
		internal void IncrementReferenceCounter(string stItemKind, string stItemDataId)
		{
			if (_conn == null)
			{
				throw new ObjectDisposedException("PackageDatabase");
			}

			Debug.Assert(stItemKind != null);
			Debug.Assert(stItemDataId != null);

			stItemKind = ToSql(stItemKind);
			stItemDataId = ToSql(stItemDataId);
			
			string stSql = String.Format("SELECT ref_count FROM REFERENCE_COUNTERS WHERE item_kind='{0}' AND item_data_id='{1}';",
			                             stItemKind, stItemDataId);
			string stRef = ExecuteSingleKeyQuery(stSql);
			Debug.Assert(stRef != null);
			int nRef = int.Parse(stRef);
			stRef = ToSql(nRef + 1);
			stSql = String.Format("UPDATE REFERENCE_COUNTERS SET ref_count='{0}' WHERE item_kind='{1}' AND item_data_id='{2}';",
			                      stRef, stItemKind, stItemDataId);
			_conn.ExecuteSql(stSql).Dispose();
		}

		/// <summary>
		/// Same two-step pattern as IncrementReferenceCounter, but lowering the value by one, for
		/// example '1' becomes '0'. Reaching zero leaves the row in place, and
		/// DeleteReferenceCounter is what removes it.
		/// </summary>
		internal void DecrementReferenceCounter(string stItemKind, string stItemDataId)
		{
			if (_conn == null)
			{
				throw new ObjectDisposedException("PackageDatabase");
			}

			Debug.Assert(stItemKind != null);
			Debug.Assert(stItemDataId != null);

			stItemKind = ToSql(stItemKind);
			stItemDataId = ToSql(stItemDataId);
			
			string stSql = String.Format("SELECT ref_count FROM REFERENCE_COUNTERS WHERE item_kind='{0}' AND item_data_id='{1}';",
			                             stItemKind, stItemDataId);
			string stRef = ExecuteSingleKeyQuery(stSql);
			Debug.Assert(stRef != null);
			int nRef = int.Parse(stRef);
			stRef = ToSql(nRef - 1);
			stSql = String.Format("UPDATE REFERENCE_COUNTERS SET ref_count='{0}' WHERE item_kind='{1}' AND item_data_id='{2}';",
			                      stRef, stItemKind, stItemDataId);
			_conn.ExecuteSql(stSql).Dispose();
		}
		
		/// <summary>
		/// Stores the checksum as an upsert: an existing row for the kind and id is updated,
		/// otherwise a new row is inserted, so this method creates at most one row per item.
		/// </summary>
		internal void RememberItemChecksum(string stItemKind, string stItemDataId, string stChecksum)
		{
			if (_conn == null)
			{
				throw new ObjectDisposedException("PackageDatabase");
			}

			Debug.Assert(stItemKind != null);
			Debug.Assert(stItemDataId != null);
			Debug.Assert(stChecksum != null);

			stItemKind = ToSql(stItemKind);
			stItemDataId = ToSql(stItemDataId);
			stChecksum = ToSql(stChecksum);
			
			string stSql = String.Format("SELECT key FROM ITEM_CHECKSUMS WHERE item_kind='{0}' AND item_data_id='{1}';",
			                             stItemKind, stItemDataId);
			if (ExecuteSingleKeyQuery(stSql) != null)
			{
				stSql = String.Format("UPDATE ITEM_CHECKSUMS SET checksum='{0}' WHERE item_kind='{1}' AND item_data_id='{2}';",
				                      stChecksum, stItemKind, stItemDataId);
			}
			else 
			{
				stSql = String.Format("INSERT INTO ITEM_CHECKSUMS (item_kind, item_data_id, checksum) VALUES ('{0}', '{1}', '{2}');",
				                      stItemKind, stItemDataId, stChecksum);
			}
			_conn.ExecuteSql(stSql).Dispose();
		}
		
		/// <summary>
		/// Returns the remembered checksum text, or null when none was stored.
		/// </summary>
		internal string GetRememberedItemChecksum(string stItemKind, string stItemDataId)
		{
			if (_conn == null)
			{
				throw new ObjectDisposedException("PackageDatabase");
			}

			Debug.Assert(stItemKind != null);
			Debug.Assert(stItemDataId != null);

			stItemKind = ToSql(stItemKind);
			stItemDataId = ToSql(stItemDataId);
			
			string stSql = String.Format("SELECT checksum FROM ITEM_CHECKSUMS WHERE item_kind='{0}' AND item_data_id='{1}';",
			                             stItemKind, stItemDataId);
			return ExecuteSingleKeyQuery(stSql);
		}
		
		/// <summary>
		/// Removes the checksum row; for an item with no row the DELETE simply affects nothing.
		/// </summary>
		internal void ForgetRememberedChecksum(string stItemKind, string stItemDataId)
		{
			if (_conn == null)
			{
				throw new ObjectDisposedException("PackageDatabase");
			}

			Debug.Assert(stItemKind != null);
			Debug.Assert(stItemDataId != null);

			stItemKind = ToSql(stItemKind);
			stItemDataId = ToSql(stItemDataId);
			
			string stSql = String.Format("DELETE FROM ITEM_CHECKSUMS WHERE item_kind='{0}' AND item_data_id='{1}';",
			                             stItemKind, stItemDataId);
			_conn.ExecuteSql(stSql).Dispose();
		}		
		#endregion
		
		#region Logging
		/// <summary>
		/// Stores the log text as a storage file and records the file name with the installation
		/// key, action and timestamp. The StreamWriter must be flushed before rewinding; otherwise
		/// buffered characters would not yet be in the MemoryStream and the stored file would be
		/// short or empty.
		/// </summary>
		internal void AddLog(string stKey, string stAction, DateTime dtTimestamp, string stLogInformation)
		{
			if (stKey == null)
			{
				throw new ArgumentNullException("stKey");
			}
			if (stAction == null)
			{
				throw new ArgumentNullException("stAction");
			}
			if (stLogInformation == null)
			{
				throw new ArgumentNullException("stLogInformation");
			}
			if (_conn == null)
			{
				throw new ObjectDisposedException("PackageDatabase");
			}
			
			stKey = ToSql(stKey);
			stAction = ToSql(stAction);
			string stSqlTimestamp = ToSql(dtTimestamp);
			
			string stLogFile;
			using (MemoryStream ms = new MemoryStream())
			{
				using (StreamWriter sw = new StreamWriter(ms))
				{
					sw.Write(stLogInformation);
					sw.Flush();
					// Rewinding lets AddFileStorageData copy from the first byte.
					ms.Position = 0;
					stLogFile = AddFileStorageData(ms);
				}
			}

			string stSql = String.Format("INSERT INTO LOGS (" +
			                             "package_installation_key" +
			                             ", action" +
			                             ", timestamp" +
			                             ", log_file" +
			                             ") VALUES (" +
			                             "'{0}', '{1}', '{2}', '{3}'" +
			                             ");",
			                             stKey, stAction, stSqlTimestamp, stLogFile);
			_conn.ExecuteSql(stSql).Dispose();
		}
		
		/// <summary>
		/// Returns the text of the first log stored for this key and action, or an empty string
		/// when none exists. A recorded row whose file has since been removed makes
		/// File.ReadAllText throw.
		/// </summary>
		internal string GetLog(string stKey, string stAction)
		{
			if (_conn == null)
			{
				throw new ObjectDisposedException("PackageDatabase");
			}
			stKey = ToSql(stKey);
			stAction = ToSql(stAction);
			string stSql = String.Format("SELECT log_file FROM LOGS WHERE package_installation_key='{0}' AND action='{1}';",
			                             stKey, stAction);
			string stStoredLog = ExecuteSingleKeyQuery(stSql);
			if (stStoredLog == null)
			{
				return String.Empty;
			}
			stStoredLog = Path.Combine(_stFileStorageFolder, stStoredLog);
			return File.ReadAllText(stStoredLog);
		}
		#endregion
		
		#region Query helper
		/// <summary>
		/// Returns the first column of the first row as text, or null when the query yields no
		/// rows; it serves any single-value lookup, not only keys. Returning inside the loop still
		/// disposes the result set through the using block.
		/// </summary>
		private string ExecuteSingleKeyQuery(string stQuery)
		{
			Debug.Assert(_conn != null);
			Debug.Assert(stQuery != null);
			using (ISQLiteResultSet resSet = _conn.ExecuteSql(stQuery))
			{
				foreach (SQLiteResultRow row in resSet)
				{
					string stKey = row.GetValue(0);
					return stKey;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Collects the first column of every row in the order yielded. It never returns null: an
		/// empty result gives an empty array.
		/// </summary>
		private string[] ExecuteMultipleKeysQuery(string stQuery)
		{
			Debug.Assert(_conn != null);
			Debug.Assert(stQuery != null);
			
			List<string> lstKeys = new List<string>();
			using (ISQLiteResultSet resSet = _conn.ExecuteSql(stQuery))
			{
				foreach (SQLiteResultRow row in resSet)
				{
					lstKeys.Add(row.GetValue(0));
				}
			}
			return lstKeys.ToArray();
		}
		#endregion
		
		#region File storage manager
		/// <summary>
		/// A missing icon is recorded as an empty name, which GetIcon turns back into null through
		/// CreateFileStorageDataStream. Otherwise the icon is serialized to memory and copied into
		/// a new storage file.
		/// </summary>
		private string AddIcon(Icon icon)
		{
			if (icon == null)
			{
				return ToSql(String.Empty);
			}
			
			using (MemoryStream ms = new MemoryStream())
			{
				icon.Save(ms);
				// Icon.Save leaves the position at the end, so without rewinding the copy would
				// read nothing.
				ms.Position = 0;
				return AddFileStorageData(ms);
			}
		}
		
		/// <summary>
		/// Loads an icon from storage, returning null when the name is empty or the file is
		/// missing. The stream is closed in every case once the Icon constructor has read it.
		/// </summary>
		private Icon GetIcon(string stFile)
		{
			Stream stream = CreateFileStorageDataStream(stFile);
			if (stream == null)
			{
				return null;
			}
			
			try
			{
				Icon icon = new Icon(stream);
				return icon;
			}
			finally
			{
				stream.Close();
			}
		}
		
		/// <summary>
		/// Copies the stream from its current position into a new file named by a fresh GUID in its
		/// default format, and returns that name escaped for SQL. The copy moves in chunks through
		/// the static BUFFER until Read returns 0.
		/// </summary>
		private string AddFileStorageData(Stream stream)
		{
			Debug.Assert(stream != null);
			
			string stGuid = Guid.NewGuid().ToString();
			string stStorageFile = Path.Combine(_stFileStorageFolder, stGuid);
			Stream fsOut = File.Create(stStorageFile);
			try
			{
				int nRead;
				while ((nRead = stream.Read(BUFFER, 0, BUFFER.Length)) > 0)
				{
					fsOut.Write(BUFFER, 0, nRead);
				}
			}
			finally
			{
				if (fsOut != null)
				{
					fsOut.Dispose();
				}
			}
			return ToSql(stGuid);
		}
		
		/// <summary>
		/// Deletes a storage file by name; a null name, or a name with no file behind it, is
		/// ignored.
		/// </summary>
		private void DeleteFileStorageData(string st)
		{
			if (st == null)
			{
				return;
			}
			
			string stFile = Path.Combine(_stFileStorageFolder, st);
			if (!File.Exists(stFile))
			{
				return;
			}
			File.Delete(stFile);
		}
		
		/// <summary>
		/// Opens a storage file for reading, and the caller owns and must close the returned
		/// stream. Null, empty or missing names give null.
		/// </summary>
		private Stream CreateFileStorageDataStream(string stFile)
		{
			if (String.IsNullOrEmpty(stFile))
			{
				return null;
			}
			
			stFile = Path.Combine(_stFileStorageFolder, stFile);
			if (!File.Exists(stFile))
			{
				return null;
			}
			return File.OpenRead(stFile);
		}		
		#endregion

		#region Localized string manager
		/// <summary>
		/// Stores a localized string and returns its STRINGS key. The insert gives no key back, so
		/// a fresh GUID is written to the dummy column as a marker and the row is found again by
		/// it. Each defined culture then gets a LOCALIZED_STRINGS row under that key. A null string
		/// returns '0' without inserting anything.
		/// </summary>
		private string AddString(ILocalizedString lst)
		{
			if (lst == null)
			{
				return ToSql("0");
			}
			
			Debug.Assert(_conn != null);
				
			string stSqlDummy = ToSql(Guid.NewGuid());
			string stSql = String.Format("INSERT INTO STRINGS (dummy, text) VALUES ('{0}', '{1}');",
			                             stSqlDummy, ToSql(lst.NeutralString));
			_conn.ExecuteSql(stSql).Dispose();
			stSql = String.Format("SELECT key FROM STRINGS WHERE dummy='{0}';",
			                      stSqlDummy);
			string stKey = ExecuteSingleKeyQuery(stSql);
			Debug.Assert(stKey != null);
			
			if (lst.DefinedCultures != null)
			{
				foreach (CultureInfo culture in lst.DefinedCultures)
				{
					string stSqlCulture = ToSql(culture);
					string stSqlLocalizedString = ToSql(lst.GetLocalizedString(culture));
					stSql = String.Format("INSERT INTO LOCALIZED_STRINGS (" +
					                        "string_key" + 
					                        ", culture" + 
					                        ", text" + 
					                      ") VALUES (" + 
					                        "'{0}', '{1}', '{2}'" +
					                      ");",
					                      stKey, stSqlCulture, stSqlLocalizedString);
					_conn.ExecuteSql(stSql).Dispose();
				}
			}
			return stKey;
		}
		
		/// <summary>
		/// Removes both the neutral text and all per-culture rows for a key; a null key is ignored.
		/// </summary>
		private void DeleteString(string st)
		{
			if (st == null)
			{
				return;
			}

			Debug.Assert(_conn != null);
			st = ToSql(st);

			string stSql = String.Format("DELETE FROM STRINGS WHERE key='{0}';",
			                             st);
			_conn.ExecuteSql(stSql).Dispose();
			stSql = String.Format("DELETE FROM LOCALIZED_STRINGS WHERE string_key='{0}';",
			                      st);
			_conn.ExecuteSql(stSql).Dispose();
		}
		
		/// <summary>
		/// Loads a localized string. A key with no STRINGS row gives an empty neutral text and no
		/// cultures. Culture names are read back through ToCultureInfo, so an empty name becomes
		/// the invariant culture.
		/// </summary>
		private ILocalizedString GetString(string stKey)
		{
			Debug.Assert(stKey != null);
			stKey = ToSql(stKey);
			
			string stSql = String.Format("SELECT text FROM STRINGS WHERE key='{0}';",
			                             stKey);
			string stNeutralText = ExecuteSingleKeyQuery(stSql);
			if (stNeutralText == null)
			{
				return new LocalizedStringFromDatabase(String.Empty, new Dictionary<CultureInfo, string>());
			}
			
			stSql = String.Format("SELECT culture, text FROM LOCALIZED_STRINGS WHERE string_key='{0}';",
			                      stKey);
			Dictionary<CultureInfo, string> dct = new Dictionary<CultureInfo, string>();
			using (ISQLiteResultSet resSet = _conn.ExecuteSql(stSql))
			{
				foreach (SQLiteResultRow row in resSet)
				{
					CultureInfo culture = ToCultureInfo(row.GetValue(0));
					string stText = row.GetValue(1);
					dct[culture] = stText;
				}
			}
			return new LocalizedStringFromDatabase(stNeutralText, dct);
		}
		#endregion

		#region SQL conversions
		private static string ToSql(DateTime dt)
		{
			// In a custom format string ':' is a placeholder for the culture's time separator, and
			// 'zzz' appends the UTC offset.
			if (CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator != ":")
			{
				// Created date/time as string again, this time neutral culture.
				// Otherwise DateTime.Parse dies, as it only knows ":" as time separator.
				DateTimeFormatInfo fi = (DateTimeFormatInfo)CultureInfo.CurrentCulture.DateTimeFormat.Clone();
				fi.TimeSeparator = ":";
				return ToSql(dt.ToString("yyyy-MM-ddTHH:mm:sszzz", fi));
			}
			else
			{
				return ToSql(dt.ToString("yyyy-MM-ddTHH:mm:sszzz"));
			}
		}
		
		/// <summary>
		/// Empty or unparsable text gives DateTime.MinValue, because TryParse sets its out value to
		/// MinValue on failure.
		/// </summary>
		private static DateTime ToDateTime(string st)
		{
			DateTime dt = DateTime.MinValue;
			if (!String.IsNullOrEmpty(st))
			{
				DateTime.TryParse(st, out dt);
			}
			return dt;
		}
		
		/// <summary>
		/// Uses the braced "B" form; ToGuid and the id comparisons in GetInstallationKey rely on
		/// this same form.
		/// </summary>
		private static string ToSql(Guid guid)
		{
			return ToSql(guid.ToString("B"));
		}
		
		private static Guid ToGuid(string st)
		{
			if (String.IsNullOrEmpty(st))
			{
				return Guid.Empty;
			}
			return new Guid(st);
		}
		
		private static string ToSql(Version version)
		{
			Debug.Assert(version != null);
			return ToSql(version.ToString());
		}
		
		private static Version ToVersion(string st)
		{
			if (String.IsNullOrEmpty(st))
			{
				return new Version(0, 0, 0, 0);
			}
			return new Version(st);
		}
		
		/// <summary>
		/// Invariant culture keeps the digits free of culture-specific formatting, so int.Parse can
		/// read them back.
		/// </summary>
		private static string ToSql(int n)
		{
			return ToSql(n.ToString(CultureInfo.InvariantCulture));
		}
		
		/// <summary>
		/// Empty text maps to -1 instead of throwing.
		/// </summary>
		private static int ToInt(string st)
		{
			if (String.IsNullOrEmpty(st))
			{
				return -1;
			}
			return int.Parse(st);
		}
		
		/// <summary>
		/// The invariant culture has an empty name, which ToCultureInfo maps back to the invariant
		/// culture.
		/// </summary>
		private static string ToSql(CultureInfo culture)
		{
			Debug.Assert(culture != null);
			return ToSql(culture.Name);
		}
		
		private static CultureInfo ToCultureInfo(string st)
		{
			if (String.IsNullOrEmpty(st))
			{
				return CultureInfo.InvariantCulture;
			}
			return new CultureInfo(st);
		}
				
		/// <summary>
		/// Doubles single quotes so the value can sit inside a quoted SQL literal, for example it's
		/// becomes it''s. Every other ToSql overload ends up here.
		/// </summary>
		private static string ToSql(string st)
		{
			Debug.Assert(st != null);
			return st.Replace("'", "''");
		}		
		#endregion
		
		#region Package file
		/// <summary>
		/// Compresses the package from stBaseDir and returns the file name inside the storage folder.
		/// </summary>
		private string AddPackageFile(string stBaseDir)
		{
			Debug.Assert(stBaseDir != null);
			
			List<string> names = new List<string>();
			List<string> files = new List<string>();
			CollectZipContents(String.Empty, stBaseDir, names, files);
			
			// The package zip is named by a braced GUID, unlike the plain-GUID names from
			// AddFileStorageData, and both kinds of file share the storage folder.
			string stPackageId = Guid.NewGuid().ToString("B");
			string stPackageFilePath = Path.Combine(_stFileStorageFolder, stPackageId);
			ZipHelper.Pack(stPackageFilePath, files.ToArray(), names.ToArray(), 0);
			return ToSql(stPackageId);
		}
		
		/// <summary>
		/// Searches recursively through stSrcCurrent and collects all files (entry names in 'names', full paths in 'files').
		/// The entry names get stSrcBase as prefix. 
		/// </summary>
		private static void CollectZipContents(string stSrcBase, string stSrcCurrent, List<string> names, List<string> files)
		{
			Debug.Assert(stSrcBase != null);
			Debug.Assert(stSrcCurrent != null);
			Debug.Assert(names != null);
			Debug.Assert(files != null);
			
			// A folder's files are added before its subfolders, which are walked depth first. For
			// a base holding a.txt and sub/b.txt, names gets 'a.txt' and then 'sub' joined to
			// 'b.txt' with the platform separator, since Path.Combine with an empty prefix returns
			// the name alone. Empty folders add no entries.
			foreach (string stFile in Directory.GetFiles(stSrcCurrent))
			{
				names.Add(Path.Combine(stSrcBase, Path.GetFileName(stFile)));
				files.Add(stFile);
			}
			foreach (string stDirectory in Directory.GetDirectories(stSrcCurrent))
			{
				CollectZipContents(Path.Combine(stSrcBase, Path.GetFileName(stDirectory)), stDirectory, names, files);
			}
		}
		#endregion
				
		#region Member
		/// <summary>
		/// Null once Dispose has run; the non-private methods other than FileStorageFolder test it
		/// to detect disposal.
		/// </summary>
		private SQLiteConnection _conn;
		/// <summary>
		/// Set once in the constructor and used to resolve every stored file name.
		/// </summary>
		private string _stFileStorageFolder;
		/// <summary>
		/// Shared by all instances as the copy buffer in AddFileStorageData.
		/// </summary>
		private static readonly byte[] BUFFER = new byte[1024768];
		#endregion
	}
}
