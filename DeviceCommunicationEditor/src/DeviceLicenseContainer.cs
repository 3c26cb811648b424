/*
 * Binds one dongle on a connected device to the license manager's container interface, so licenses
 * on that device can be activated, returned, backed up and restored. Each device operation opens a
 * short-lived communication manager on the stored online device, asks it for a context file or has
 * it apply an update file, and disposes it when the call ends. Returns and activations also talk
 * to a web endpoint built from a caller-supplied URL. Restore first looks for a local backup named
 * after the device serial, and only falls back to downloading the update again from the server
 * when none exists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.CodeMeter;
using PELTELOR.ElreVia.LicenseManagement;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
	public class DeviceLicenseContainer : PELTELOR.ElreVia.LicenseManagement.ILicenseContainer
	{
		//-------------------------------------------------------------------------
		#region public operations

		/// <exception cref="System.ArgumentNullException">DongleItem, IOnlineDevice</exception>
		public DeviceLicenseContainer(DongleItem item, IOnlineDevice5 onlineDevice)
		{
			// Both arguments are required up front, because every later operation reads the dongle
			// handle or opens a communication manager on the device.
			if (null == item)
				throw new ArgumentNullException(nameof(item));

			if (null == onlineDevice)
				throw new ArgumentNullException(nameof(onlineDevice));

			_item = item;
            _onlineDevice = onlineDevice;
        }

		#endregion

		//-------------------------------------------------------------------------
		#region ILicenseContainer Members

		public bool CanBlink
			{ get { return false; } }

		public bool CanUpdateLicenses
			{ get { return true; } }

		public string DisplayName
			{ get { return _item.InfoText; } }

		public long Handle
			{ get { return _item.Handle; } }

        public string SerialNumber
            { get { return _item.SerialNumber; } }

        public bool CanReturnLicense
        {
            get
            {
                // True only when the item reports itself as a hard dongle; each read also
                // overwrites _bAvailable with the availability value that call returns.
                return _item.IsHardDongle(out _bAvailable);
            }
        }
        public bool CanRestoreLicense
        {
            get
            {
                return true;
            }
        }
        public bool CanBorrowLicense
        {
            get
            {
                return false;
            }
        }

        public bool Activate(string stUrl, string stTicketId, IEnumerable<uint> firmCodes, IEnumerable<int> licenseIds)
        {
            // The device manager is disposed as soon as the performer returns, and this method
            // returns true whenever the performer does not throw.
            using (RTSCommunicationManager cm = new RTSCommunicationManager(_onlineDevice))
            {
                CmCommunicationManager webCm = new CmCommunicationManager(stUrl);
                AutomaticRuntimeLicenseActivationPerformer.ActiveRegularTicket(_item.Handle, stTicketId, licenseIds, firmCodes, cm, webCm, _onlineDevice, this);
            }
            return true;
        }

        public void Blink()
        {
            throw new NotSupportedException();
        }

        public void CreateContextFile(IEnumerable<uint> firmCodes, string stFileName)
        {
            using (RTSCommunicationManager cm = new RTSCommunicationManager(_onlineDevice))
            {
                Boolean bUpdateAvailable;
                string tmpFilename = String.Empty;
                // The temporary file produced by the device is copied over any existing target,
                // and the finally block deletes it even if the copy fails.
                try
                {
                    tmpFilename = cm.CreateContextFile(Handle, new HashSet<uint>(firmCodes), out bUpdateAvailable);
                    AuthFile.Copy(tmpFilename, stFileName, true);
                }
                finally
                {
                    if (AuthFile.Exists(tmpFilename))
                        AuthFile.Delete(tmpFilename);
                }
            }
        }

        public bool InstallUpdateFile(string stFilename)
        {
            using (RTSCommunicationManager cm = new RTSCommunicationManager(_onlineDevice))
            {
                Boolean bUpdateRelevant;
                // The return value says whether the device judged the update relevant, not merely
                // whether it was applied.
                cm.ActivateUpdatedContextFile(stFilename, Handle, out bUpdateRelevant);
                return bUpdateRelevant;
            }
        }

        /// <summary>
        /// Runs in three steps: the current context for the firm code is sent with the return
        /// request, the feedback file is applied to the dongle, and a fresh context taken after
        /// that is sent as confirmation. Returns false, without contacting the server, when the
        /// device produced no context file.
        /// </summary>
        public bool ReturnLicense(String stTicketId, UInt32 nFirmCode, String stUrl, IEnumerable<int> licenseIds)
        {
            CmCommunicationManager webCM = new CmCommunicationManager(stUrl);
            using (RTSCommunicationManager cm = new RTSCommunicationManager(_onlineDevice))
            {
                Boolean bUpdateAvailable;
                string tmpFile = cm.CreateContextFile(_item.Handle, new uint[] { nFirmCode }, out bUpdateAvailable);
                if (AuthFile.Exists(tmpFile))
                {
                    string content = AuthFile.ReadAllText(tmpFile, Encoding.ASCII);
                    string stUpdateFeedbackFileName;
                    webCM.ReturnLicense(stTicketId, nFirmCode, licenseIds.ToList(), content, out stUpdateFeedbackFileName);

                    cm.ActivateUpdatedContextFile(stUpdateFeedbackFileName, _item.Handle, out bUpdateAvailable);

                    // The context is read again because the confirmation has to reflect the dongle
                    // state after the feedback has been applied.
                    tmpFile = cm.CreateContextFile(_item.Handle, new uint[] { nFirmCode }, out bUpdateAvailable);
                    if (AuthFile.Exists(tmpFile))
                    {
                        content = AuthFile.ReadAllText(tmpFile, Encoding.ASCII);
                        webCM.Confirm(stTicketId, nFirmCode, licenseIds.ToList(), content);
                    }
                    return true;
                }
            }
            return false;
        }

        private string NormaliseString(string s)
        {
            if (string.IsNullOrEmpty(s))
                return string.Empty;

            // Strips the characters that Windows forbids in file names, so a serial such as
            // "AB/12:3" becomes "AB123".
            var r = new Regex(@"[\\\/:*?""<>|]");
            return r.Replace(s, "");
        }

        public void CreateLicenseBackup(string lizensePath, string ticketId, IOnlineDevice device)
        {
            if (!AuthFile.Exists(lizensePath))
                return;

            // Without the newer device and target description interfaces the serial is null, and
            // the normalised name then ends the method with no backup made.
            var serial = (device as IOnlineDevice21)?.TargetDescription as ITargetDescription4;
            var deviceSerial = serial?.SerialNumber;

            var normSeial = NormaliseString(deviceSerial);
            if (string.IsNullOrEmpty(normSeial))
                return;

            var targetFolder = GetBackupFolderPath(ticketId);
            var destinationName = Path.Combine(targetFolder, normSeial + @".WibuCmRau");
            if (!Directory.Exists(targetFolder))
                Directory.CreateDirectory(targetFolder);

            // Backups are keyed by ticket folder and device serial, so a second backup for the
            // same pair overwrites the first.
            AuthFile.Copy(lizensePath, destinationName, true);
        }

        public void RestoreLicense(string deviceSerial, string ticketId)
        {
            var backupFolder = GetBackupFolderPath(ticketId);
            var filename = NormaliseString(deviceSerial);

            var lizenseFile = Path.Combine(backupFolder, filename + @".WibuCmRau");
            // A local backup always wins over the server, and install failures are ignored so that
            // restoring never interrupts the caller.
            if (AuthFile.Exists(lizenseFile))
            {
                try
                {
                    InstallUpdateFile(lizenseFile);
                }
                catch
                {
                    //transform exception to nothing (if user not have to change out of this file)
                }
            }
            else
            {
                TryReloadLicenseFileFromServer(ticketId, deviceSerial);
            }
        }

        private void TryReloadLicenseFileFromServer(string ticketId, string deviceSerial)
        {
            try
            {
                _stUrl = @"http://licensing.example/gateways_173/";
                _stUrlInfo = @"http://licensing.example/gateways/";
                // The ticket is read through the info endpoint; the account used for the download
                // is the box serial of the first activation of the first ticket license.
                CodeMeterWebCommunicationManager.Initialize(_stUrlInfo, LicenseHelper.GetTemporaryAbsoluteFilename);
                var ticket = CodeMeterWebCommunicationManager.GetTicketInformation(ticketId);
                var activationList = ticket.TicketLicenses.First().Activations;
                var account = activationList.First().CmBoxSerial;
                string nomSeial = NormaliseString(deviceSerial);
                string defaultLicenseFile = @"C:\Temp\" + nomSeial + ".WibuCmRau";

                if (string.IsNullOrEmpty(account))
                    return;

                // The manager is re-initialised against the gateway endpoint because the context
                // update is fetched from there, not from the info endpoint.
                CodeMeterWebCommunicationManager.Initialize(_stUrl, LicenseHelper.GetTemporaryAbsoluteFilename);
                string contextUpdateFile = null;
                CodeMeterWebCommunicationManager.GetContextUpdateFileAgain(ticketId, account, _stUrl, out contextUpdateFile);
                // An empty download is reported to the user with the same message as an exception
                // in the outer block.
                if (string.IsNullOrEmpty(contextUpdateFile))
                {
                    APEnvironment.MessageService.Information(Strings.ReloadLicenseFromServerError, "ReloadLicenseFromServerError");
                    return;
                }

                var fileNameToInstall = defaultLicenseFile;
                try
                {
                    AuthFile.WriteAllText(fileNameToInstall, contextUpdateFile);
                    // Backing up the downloaded file before installing it means the next restore
                    // for this ticket and serial finds it locally.
                    CreateLicenseBackup(fileNameToInstall, ticketId, _onlineDevice);
                    if (AuthFile.Exists(fileNameToInstall))
                    {
                        try
                        {
                            InstallUpdateFile(fileNameToInstall);
                        }
                        catch
                        {
                            //transform exception to nothing (if user not have to change out of this file)
                        }
                    }
                }
                catch
                {
                    // Failures while writing or backing up the file get the restore message; all
                    // earlier failures fall through to the reload message below.
                    APEnvironment.MessageService.Information(Strings.RestoreLicenseError, "RestoreLicenseError");
                }
            }
            catch
            {
                APEnvironment.MessageService.Information(Strings.ReloadLicenseFromServerError, "ReloadLicenseFromServerError");
            }
        }

        internal string GetBackupFolderPath(string ticketId)
        {
            // For example, with a root folder of "D:\Tools\App" the backups go under that folder's
            // Licenses\ticketId, while an installation under Program Files uses the common
            // application data folder.
            if (IsSandbox())
                return Path.Combine(ComponentManager.Singleton.RootFolder, "Licenses", ticketId);
            else
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), APEnvironment.Engine.OEMCustomization.ProductPathComponent, "Licenses", ticketId);
        }

        private bool IsSandbox()
        {
            // The patterns are not anchored, so any drive-letter path into Program Files (x86) or
            // Program Files anywhere in the root folder counts as an installed copy.
            var r = new Regex(@"[a-zA-Z][:][\\](Program Files \(x86\))");
            if (r.IsMatch(ComponentManager.Singleton.RootFolder))
                return false;

            r = new Regex(@"[a-zA-Z][:][\\](Program Files)");
            if (r.IsMatch(ComponentManager.Singleton.RootFolder))
                return false;

            return true;
        }

        public override string ToString()
        {
            return _item.ToString();
        }

        public bool ActivateMixedTicket(IEnumerable<ILicenseActivationContext> activationContexts, IEnumerable<int> uncheckedLicenseIds)
        {
            foreach (var activationContext in activationContexts)
            {
                // For license IDs {1,2,3} and unchecked {2}, the loop leaves {1,3}; walking
                // backwards keeps RemoveAt from shifting indices that are still to be visited.
                IEnumerable<int> temp = activationContext.LicenseIds.Where(p => uncheckedLicenseIds.Any(x => x == p));
                LList<int> SortedByLicenseList = new LList<int>(activationContext.LicenseIds);
                for (int i = SortedByLicenseList.Count; i-- > 0; )
                {
                    if (temp.Contains(SortedByLicenseList[i]))
                    {
                        SortedByLicenseList.RemoveAt(i);
                    }
                }
                // The filtered list is written back into the caller's context, so the caller sees
                // which IDs were actually activated.
                activationContext.LicenseIds = SortedByLicenseList;
                // A context whose IDs were all unchecked is skipped; the method returns true
                // regardless of how many contexts were activated.
                if (activationContext.LicenseIds != null && activationContext.LicenseIds.Any())
                {
                    var firmCode = new HashSet<uint>();
                    firmCode.Add(activationContext.FirmCode);
                    this.Activate(activationContext.Url, activationContext.TicketId, firmCode, activationContext.LicenseIds);
                }
            }
            return true;
        }
        #endregion

        //-------------------------------------------------------------------------
        #region private members

        private readonly DongleItem _item;
        private readonly IOnlineDevice5 _onlineDevice;
        /// <summary>
        /// Written only as a side effect of reading CanReturnLicense.
        /// </summary>
        private bool _bAvailable = false;
        /// <summary>
        /// Both endpoint fields stay empty until a server reload sets them.
        /// </summary>
        private String _stUrl = String.Empty;
        private String _stUrlInfo = String.Empty;
        #endregion
    }
}
