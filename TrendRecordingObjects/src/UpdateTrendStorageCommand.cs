/*
 * Upgrades a SQLite trend storage file from an older version. It first reads the highest stored
 * version and the current width of TblTrendData, then closes the file and runs four storage
 * updaters in a fixed order, with the version table updater last. Files already at version 4 or
 * above are left unchanged and only reported. Both outcomes are written to the script message
 * category.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.TrendRecordingObjects.StorageUpdater;

namespace PELTELOR.ElreVia.TrendRecordingObjects
{
	/// <summary>
	/// Brings a trend storage file of an older version to version 4 with the storage updaters:
	/// batch "trend updatestorage FILE COLUMNS", COLUMNS the width of the new TblTrendData.
	/// </summary>
	[TypeGuid("{6D2B8E47-3A1C-4F95-B0E8-7C4D2A9F1E53}")]
	public class UpdateTrendStorageCommand : IStandardCommand
	{
		public Guid Category => TypeGuidAttribute.FromType(typeof(TrendRecordingCommandCategory)).Guid;

		public string Name => "Update trend storage";

		public string Description => "Updates a trend storage file to version 4";

		public string ToolTipText => Description;

		public Icon SmallIcon => null;

		public Icon LargeIcon => null;

		public bool Enabled => true;

		public string[] BatchCommand => new[] { "trend", "updatestorage" };

		/// <summary>
		/// Shown in menus but never in context menus.
		/// </summary>
		public bool IsVisible(bool bContextMenu) => !bContextMenu;

		public void AddedToUI() { }

		public void RemovedFromUI() { }

		public string[] CreateBatchArguments()
		{
			using (System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog())
				return dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK ? new[] { dlg.FileName, "0" } : null;
		}

		public void ExecuteBatch(string[] arguments)
		{
			// Exactly two arguments are required: the file and the column count.
			if (arguments == null || arguments.Length != 2)
				throw new BatchTooManyArgumentsException(BatchCommand, arguments == null ? 0 : arguments.Length, 2);
			string stFile = arguments[0];
			long lVersion;
			int iCountColumnsCurr;
			// FailIfMissing makes Open fail for a nonexistent file instead of creating a new empty
			// database.
			using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + stFile + ";FailIfMissing=True"))
			{
				connection.Open();
				using (SQLiteCommand command = new SQLiteCommand("SELECT MAX(Version) FROM TblVersion", connection))
					lVersion = Convert.ToInt64(command.ExecuteScalar(), CultureInfo.InvariantCulture);
				// LIMIT 0 reads no rows; only the result's field count is used.
				using (SQLiteCommand command = new SQLiteCommand("SELECT * FROM TblTrendData LIMIT 0", connection))
				using (SQLiteDataReader reader = command.ExecuteReader())
					iCountColumnsCurr = reader.FieldCount + 1;
			}
			int iCountColumnsMax = int.Parse(arguments[1], CultureInfo.InvariantCulture);
			// A count of 0 means a maximum of iCountColumnsCurr - 1, which is the current field
			// count. For example, a table of 12 columns gives iCountColumnsCurr 13 and a maximum
			// of 12.
			if (iCountColumnsMax == 0)
				iCountColumnsMax = iCountColumnsCurr - 1;
			IMessageStorage storage = SystemInstances.MessageStorage;
			// The version is checked only after the connection is closed, so nothing has been
			// changed when the file is already current.
			if (lVersion >= 4)
			{
				storage.AddMessage(ScriptMessageCategory.Instance, new Message(string.Format("{0} is at version {1} already", stFile, lVersion), Severity.Information));
				return;
			}
			ITrendStorageUpdater[] updaters =
			{
				new TblDiagramConfigurationCreator(stFile),
				new TblTrendConfigurationEnhancer(stFile),
				new TblTrendDataEnlarger(stFile, iCountColumnsCurr, iCountColumnsMax),
				new TblVersionUpdater(stFile)
			};
			// The updaters run one after another. An exception from one stops the loop, so the
			// later ones, including the version updater, do not run.
			foreach (ITrendStorageUpdater updater in updaters)
				updater.PerformUpdate();
			storage.AddMessage(ScriptMessageCategory.Instance, new Message(string.Format("{0} updated from version {1} to 4", stFile, lVersion), Severity.Information));
		}
	}
}
