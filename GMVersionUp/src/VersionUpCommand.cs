/*
 * Runs the controller firmware update of the active application as separate batch steps.
 * ExecuteBatch checks the arguments and that a device can be reached, then sends the verb to one
 * OnlineCommunications call and reports the outcome as text through Show. The shared status list
 * links the steps: start clears it, and status passes it back on each query.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Lorvolin.GMProgrammer.GMCommon;
using Lorvolin.GMProgrammer.GMCommon.Properties;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;

namespace Lorvolin.GMProgrammer.GMVersionUp
{
    /// <summary>
    /// "GM > Version up": the firmware update of the controller of the active application, one step
    /// a verb (batch "gm versionup VERB"): state | mode | list | download FILE [FOLDER] |
    /// start UNITCODE=VERSION... | status | reboot | end. Each step connects first.
    /// </summary>
    [TypeGuid("{5E2C8A41-7B93-4D06-9F1A-3C6D8E2B4F17}")]
    public class VersionUpCommand : IStandardCommand
    {
        /// <summary>The answers to the status questions of the update that runs.</summary>
        private static readonly List<UpdateStatus> s_status = new List<UpdateStatus>();

        public Guid Category => GMProgrammerGuidDefine.GMCATEGORY;

        public string[] BatchCommand => GMProgrammerDefine.COMMANDVERSIONUP;

        public string Name => Resources.VersionUp_CommandName;

        public string Description => Resources.VersionUp_CommandDescription;

        public string ToolTipText => Name;

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        public bool Enabled => SystemInstances.Engine.Projects.PrimaryProject != null;

        public bool IsVisible(bool bContextMenu) => !bContextMenu;

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        public string[] CreateBatchArguments() => new[] { "state" };

        public void ExecuteBatch(string[] arguments)
        {
            // An empty argument list fails before the device check, reporting 0 arguments given
            // and 1 needed.
            if (arguments.Length == 0)
                throw new BatchTooFewArgumentsException(BatchCommand, 0, 1);
            if (!OnlineCommunications.CanConnectDevice())
                throw new InvalidOperationException(Resources.VersionUp_NoDevice);
            // Verbs match in any case; an unknown verb is only reported once a device is
            // reachable.
            switch (arguments[0].ToLowerInvariant())
            {
                case "state":
                    ExcuteCommandResult state = OnlineCommunications.GetGMRunOrStopCommand();
                    // The device's message is appended only when the query succeeded.
                    Show(string.Format(Resources.VersionUp_State, state.ResultUint) + (state.Result ? " " + state.Message : string.Empty));
                    break;
                case "mode":
                    ExcuteCommandResult mode = OnlineCommunications.UpdateModeChangeCommand();
                    Show(mode.Result ? Resources.VersionUp_ModeChanged : mode.Message);
                    break;
                case "list":
                    foreach (DeviceInfo unit in OnlineCommunications.GetConnectedDeviceinfo())
                        Show(unit.UnitName + "  " + unit.ProductNo + "  " + unit.ProductVersion + "  (" + unit.UnitCode + ")");
                    break;
                case "download":
                    if (arguments.Length < 2)
                        throw new BatchTooFewArgumentsException(BatchCommand, arguments.Length, 2);
                    // Without a third argument the file goes to the "firmware" folder;
                    // File.OpenRead throws if the file cannot be opened, before anything is sent.
                    bool bDownloaded = OnlineCommunications.TriggerFileDownload(File.OpenRead(arguments[1]), arguments.Length > 2 ? arguments[2] : "firmware");
                    Show(string.Format(bDownloaded ? Resources.VersionUp_Downloaded : Resources.VersionUp_NotDownloaded, Path.GetFileName(arguments[1])));
                    break;
                case "start":
                    // Each argument after the verb is UNITCODE=VERSION; the code is upper-cased
                    // and any text after a second '=' is dropped. Example: "a1=2.0" gives A1 ->
                    // "2.0", and "B2" alone gives B2 -> empty. Two arguments for the same code
                    // make ToDictionary throw.
                    Dictionary<string, string> versions = arguments.Skip(1).Select(a => a.Split('=')).ToDictionary(a => a[0].ToUpperInvariant(), a => a.Length > 1 ? a[1] : string.Empty);
                    List<DeviceInfo> units = OnlineCommunications.GetConnectedDeviceinfo();
                    foreach (DeviceInfo unit in units)
                        unit.UpdateVersion = versions.ContainsKey(unit.UnitCode) ? versions[unit.UnitCode] : Resources.VersionUp_NoChange;
                    // Emptied so that the status answers of an earlier update do not carry into
                    // this one.
                    s_status.Clear();
                    Show(OnlineCommunications.UpdateStartCommand(units) ? Resources.VersionUp_Started : Resources.VersionUp_NotStarted);
                    break;
                case "status":
                    foreach (UpdateStatus status in OnlineCommunications.GetUpdateStatusCommand(s_status))
                        Show(string.Format(Resources.VersionUp_Status, status.DeviceStatus?.Item1.ToString("X8"), status.DeviceStatus?.Item2, status.ErrorCode));
                    break;
                case "reboot":
                    ExcuteCommandResult reboot = OnlineCommunications.RebootCommand(OnlineCommunications.GetConnectedDeviceinfo());
                    Show(reboot.Result ? Resources.VersionUp_Rebooted : reboot.Message);
                    break;
                case "end":
                    OnlineCommunications.EndAsync();
                    break;
                default:
                    throw new ArgumentException(string.Format(Resources.VersionUp_UnknownVerb, arguments[0]));
            }
        }

        private static void Show(string stText)
        {
            // Every report goes to the script message category at text severity.
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message(stText, Severity.Text));
        }
    }
}
