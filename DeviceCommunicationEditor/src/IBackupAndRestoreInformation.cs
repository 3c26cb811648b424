using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
	/// <summary>
	/// describes what kind of data shall be stored in the backup; the Project-IDs are stored for Application and Firmware
	/// </summary>
	public enum BackupAndRestoreMode : int
	{
		/// <summary>This mode allows no data (neither application nor firmware) to be selected to be read or written. It is the 
		/// default of Mode of the structure.</summary>
		NotSupported = 0,
		/// <summary>This mode allows only the selection and reading/writing of an application (but no Firmware).</summary>
		Application = 1,
		/// <summary>This mode allows only the selection and reading/writing of Firmware (but no Application).</summary>
		Firmware = 2,
		/// <summary>This mode allows the selection and reading/writing of both the Firmware and the application.</summary>
		ApplicationAndFirmware = 3
	}

	/// <summary>
	/// describes what is special about the backup at hand; especially it describes what can be backed up and restored
	/// </summary>
    public interface IBackupAndRestoreInformation
	{
		/// <summary>Describes what kind of data id supported by the Backup and Restore</summary>
		BackupAndRestoreMode Mode { get;  set; }
	}

	/// <summary>
	/// Runs backup and restore for an online device. It offers a UI path through Invoke and
	/// Control, and a no-UI path through the NoUI methods.
	/// </summary>
	public interface IBackupAndRestoreService
	{
		/// <summary>Method is called when Backup And Restore command is invoked.
		/// </summary>
		/// <param name="bUserCanSelect">
		/// True: if user can select backup or restore in any context.</param>
		/// <param name="bUserCanForce">
		/// True: show 'force' checkbox</param>
		void Invoke(IOnlineDevice10 online, bool bRunNoUI, bool bUserCanSelect, bool bUserCanForce);
        void Shutdown();
        Control Control { get; }
        /// <summary>
        /// The returned Mode tells which of application and firmware can be backed up or restored.
        /// </summary>
        IBackupAndRestoreInformation ReadBackupInformationNoUI();
        void StartBackupNoUI(IBackupAndRestoreInformation info);
        void EndBackupNoUI(bool bAbort);
        /// <summary>
        /// bForce corresponds to the force option that Invoke can offer through bUserCanForce.
        /// </summary>
        void StartRestoreNoUI(bool bForce, IBackupAndRestoreInformation info);
        void EndRestoreNoUI(bool bAbort);

	}
}
