using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Controls;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.FdtIntegration
{
    #region "Class DtmParameterTransferManager"

    /// <summary>
    /// Manages the transfer of parameters between the FDT device and the DTM
    /// using non-modal progress and allows
    /// the user to abort the transfer process
    /// </summary>
    internal class DtmParameterTransferMgr
    {
        // The object guid to be sent or recieved
        private static Guid _objectGuid;
        // True if parameters will be written to the DTM, false if the transfer is from DTM to the device
        private static bool _bDownload;
        // Progress implementation instance, if available
        private static IProgressCallback _progress = null;
        // Defines whether this manager is busy transferring parameters
        private static bool _bIsBusy = false;

        /// <summary>
        /// Starts the progress info and sets the GUID for the transfered object
        /// </summary>
        /// <param name="objectGuid"></param>
        /// <param name="bDownload"></param>
        internal static void Start(System.Guid objectGuid, bool bDownload)
        {
            // All state is static, so only one transfer can be tracked at a time; a second Start
            // overwrites the guid and direction of the first.
            _bDownload = bDownload;
            _objectGuid = objectGuid;
            // Busy is set even when no frame exists, so IsBusy stays true until Finish is called,
            // with or without a progress UI.
            _bIsBusy = true;

            // Start the progress info
            if (SystemInstances.Engine.Frame != null)
            {
                // Without a frame no progress object is created, and later Progress calls do
                // nothing because _progress stays null.
                _progress = SystemInstances.Engine.Frame.StartLengthyOperation();
                _progress.Abortable = true;
                if (_bDownload)
                    _progress.NextTask(Strings.DownloadingParameters, 100, "%");
                else
                    _progress.NextTask(Strings.UploadingParameters, 100, "%");
            }
        }

        /// <summary>
        /// Called from the GUI in case of any progress message from FdtIntegration. If abort is pending, this 
        /// method takes care about a possibly abort or whether to resume a start the process from the beginning 
        /// when the user rejects the abort.
        /// </summary>
        /// <param name="stDtmID"></param>
        /// <param name="nProgress"></param>
        /// <param name="stMessage"></param>
        internal static void Progress(string stDtmID, int nProgress, string stMessage)
        {
            // Progress reports that arrive before Start or after Finish are ignored here.
            if (_progress != null)
            {
                // If an abort has became pending, send the abort acknowledge to DTMs
                if (_progress.Aborting)
                {
                    // Reset progress ui
                    _progress.Finish();
                    // Cleared before asking the user, so the null check further down skips the
                    // update when the abort is confirmed.
                    _progress = null;

                    // Get user confirm and tell DTMs, if ok, send ok. If no ok, restart and continue transfer
                    FdtIntegration fdtIntegration = FdtHelper.GetFdtIntegration();
                    // A false result means the user rejected the abort; a fresh progress UI is
                    // opened and the current report is shown on it.
                    if (!fdtIntegration.ParameterCancelTransferChecked(fdtIntegration.FdtProjectHandle, _objectGuid))
                    {
                        // Frame is not null-checked here; it is only reached when _progress was
                        // created earlier, which required a frame.
                        _progress = SystemInstances.Engine.Frame.StartLengthyOperation();
                        _progress.Abortable = true;
                        _progress.NextTask(Strings.ParameterTransferContinuingAfterAbort, 100, "%");
                    }
                    else
                        return;
                }

                // Checked again because the abort branch above may have replaced or cleared the
                // progress object.
                if (_progress != null)
                {
                    string stPercApp = string.Empty;
                    // Trim throws if stMessage is null, so callers must pass an empty string
                    // rather than null. Example: "Reading" and 40 give "Reading: 40%"; a blank
                    // message gives "40%".
                    if (stMessage.Trim() != string.Empty)
                        stPercApp = stMessage + ": " + nProgress.ToString() + "%";
                    else
                        stPercApp = nProgress.ToString() + "%";
                    // The absolute form moves the bar to nProgress out of the 100 set in NextTask;
                    // the plain callback only gets the text.
                    if (_progress is IProgressCallback2)
                        (_progress as IProgressCallback2).TaskProgressAbsolute(stPercApp, nProgress);
                    else
                        _progress.TaskProgress(stPercApp);
                }
            }
        }

        /// <summary>
        /// Finish the progress UI
        /// </summary>
        internal static void Finish()
        {
            // Busy is cleared first so that parameter changes are allowed again even when no
            // progress UI was shown.
            _bIsBusy = false;
            if (_progress != null)
            {
                _progress.Finish();
                _progress = null;
            }
        }

        /// <summary>
        /// True while a transfer is active; changing parameters is prohibited then
        /// </summary>
        internal static bool IsBusy
        {
            get { return _bIsBusy; }
        }
    }

    #endregion
}
