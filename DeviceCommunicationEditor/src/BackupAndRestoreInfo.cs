/*
 * Holds one device's backup and restore settings: the mode exposed through
 * IBackupAndRestoreInformation, an internal list of backup file entries, and a device
 * identification built from three numbers by SetDeviceIdentification.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core.Nodes;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Core.Event;
using PELTELOR.ElreVia.Automation;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Utilities;


namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
	class BackupAndRestoreInfo : IBackupAndRestoreInformation
	{
		private BackupAndRestoreMode _mode;
		private DeviceIdentification _deviceident;
		/// <summary>
		/// Starts empty, but the FileEntries setter replaces the whole list with whatever the
		/// caller passes.
		/// </summary>
		private List<BackupFileEntry> _fileEntries = new List<BackupFileEntry>();

		public BackupAndRestoreInfo()
		{
		}

		#region IBackupAndRestoreInfo Members

		public BackupAndRestoreMode Mode
		{
			get { return _mode; }
			set { _mode = value; }
		}
		#endregion

		internal List<BackupFileEntry> FileEntries
		{
			get
			{
				return _fileEntries;
			}
			set
			{
				_fileEntries = value;
			}
		}

		internal DeviceIdentification DeviceIdentification
		{
			get { return _deviceident; }
		}

		/// <summary>
		/// If constructing the identification throws, the exception is swallowed and 0, 0, 0 is
		/// stored, so the field is set after every call.
		/// </summary>
		internal void SetDeviceIdentification(uint uiType, uint uiID, uint uiVersion)
		{
			try
			{
				_deviceident = new DeviceIdentification(uiType, uiID, uiVersion);
			}
			catch
			{
				_deviceident = new DeviceIdentification(0, 0, 0);
			}
		}
	}
}
