/*
 * Runs the external CANchkEDS.exe on a file, turns each error or warning line of its standard
 * output into an EDSCheckMessage, and later publishes the collected list under the EDS check
 * message category. CheckEDS resets and fills the list, records the device GUID and reports counts
 * to an optional progress callback. ShowErrors must follow it to show that list, or a single
 * information message when nothing was collected. ParseStandardOutput decides for each line
 * whether it becomes a message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.EDS_Check
{
    using PELTELOR.ElreVia.Core.Objects;
    using PELTELOR.ElreVia.Core.Messages;
    using PELTELOR.ElreVia.Core.Components;
    using PELTELOR.ElreVia.Core.OnlineHelp;
    using PELTELOR.ElreVia.Core;

    class EDSChecker
    {
        /// <summary>
        /// Replaced on every CheckEDS run, so ShowErrors shows only the most recent run.
        /// </summary>
        private List<EDSCheckMessage> _lEDSMessages = new List<EDSCheckMessage>();
        private Guid _DeviceGuid;


        /// <summary>
        /// Returns true when the tool's exit code is nonzero or when any step throws, because the
        /// exit code then stays at -1; false means the tool ran to the end with exit code 0.
        /// </summary>
        public bool CheckEDS(string EDSPath, Guid DeviceGuid, IProgressCallback2 cb)
        {
            _DeviceGuid = DeviceGuid;
            if (cb != null)
                cb.NextTask("Preparing...", -1, string.Empty);

            int iExitCode = -1;

            try
            {
                string folder = Path.Combine(ComponentManager.Singleton.RootFolder, "CANopenEDSTools");
                string ExecPath = Path.Combine(folder, "CANchkEDS.exe");
                // The tool gets its own folder after -a and the checked file after -e, both
                // quoted.
                string CheckArgument = "-a " + QuoteArgument(folder) + " -e " + QuoteArgument(EDSPath);
                _lEDSMessages = new List<EDSCheckMessage>();
                ProcessStartInfo processStartInfo = new ProcessStartInfo();
                processStartInfo.Arguments = CheckArgument;
                processStartInfo.FileName = ExecPath;
                processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                processStartInfo.CreateNoWindow = true;
                processStartInfo.RedirectStandardOutput = true;
                processStartInfo.UseShellExecute = false;
                processStartInfo.RedirectStandardError = true;
                processStartInfo.ErrorDialog = true;
                // Needs an active view in the engine frame; if getting its handle throws, the
                // catch below leaves the result true with an empty message list.
                processStartInfo.ErrorDialogParentHandle = APEnvironment.Engine.Frame.ActiveView.Control.Handle;
                using (Process process = new Process())
                {
                    int iErrors = 0, iWarnings = 0;
                    bool bCheckPhase = false;
                    process.StartInfo = processStartInfo;
                    process.Start();
                    using (StreamReader srStdOutput = process.StandardOutput)
                    {
                        while (!srStdOutput.EndOfStream)
                        {
                            EDSCheckMessage msg = ParseStandardOutput(srStdOutput.ReadLine(), DeviceGuid);
                            // The phase text switches on the first output line, whether or not
                            // that line yields a message.
                            if (!bCheckPhase)
                            {
                                if (cb != null)
                                    cb.NextTask("Checking Object Dictionary... ", -1, string.Empty);
                                bCheckPhase = true;
                            }
                            if (msg != null)
                            {
                                _lEDSMessages.Add(msg);
                                if (msg.Severity == Severity.Warning)
                                    iWarnings++;
                                else if (msg.Severity == Severity.Error)
                                    iErrors++;
                            }
                            // Counts are refreshed after every line, including lines that yield no
                            // message.
                            if (cb != null)
                                cb.TaskProgress(iWarnings.ToString() + " Warnings, " + iErrors.ToString() + " Errors");
                            if (cb != null && cb.Aborting)
                            {
                                // On abort the tool is killed and a warning without project or
                                // device is appended, so the shown list states that it is
                                // incomplete.
                                process.Kill();
                                _lEDSMessages.Add(new EDSCheckMessage(Severity.Warning, -1, Guid.Empty, "Check aborted by user. List incomplete."));
                                break;
                            }                                
                        }
                    }

                    using (StreamReader srStdError = process.StandardError)
                    {
                        // Error output is read to its end and discarded before waiting for the
                        // exit.
                        srStdError.ReadToEnd();
                    }
                    process.WaitForExit();
                    iExitCode = process.ExitCode;
                }
            }
            catch
            {
            }

            return iExitCode != 0;
        }

        /// <summary>
        /// Puts a path in quotes for the command line of the check tool
        /// </summary>
        private static string QuoteArgument(string value)
        {
            // Embedded quotes are removed and a trailing backslash is doubled so that it cannot
            // escape the closing quote in Windows argument parsing: C:\Tools\ becomes
            // "C:\Tools\\". Null gives an empty quoted string.
            string arg = (value ?? string.Empty).Replace("\"", string.Empty);
            if (arg.EndsWith("\\"))
                arg += "\\";
            return "\"" + arg + "\"";
        }

        public void ShowErrors()
        {
            // Old entries of the category are cleared first, so repeated calls do not pile up
            // messages.
            APEnvironment.MessageStorage.ClearMessages(EDSErrorCategory.Instance);
            if (_lEDSMessages.Count > 0)
            {
                foreach (EDSCheckMessage msg in _lEDSMessages)
                {
                    APEnvironment.MessageStorage.AddMessage(EDSErrorCategory.Instance, msg);
                }
            }
            else
            {
                // Uses the GUID stored by the last CheckEDS call.
                APEnvironment.MessageStorage.AddMessage(EDSErrorCategory.Instance, new EDSCheckMessage(Severity.Information, APEnvironment.Engine.Projects.PrimaryProject.Handle, _DeviceGuid, "No errors!"));
            }
        }


        /// <summary>
        /// Parses one line of the standard output and generates an EDS check message
        /// </summary>
        /// <param name="stLine">one line of the standard output of the process</param>
        private EDSCheckMessage ParseStandardOutput(string stLine, Guid DeviceGuid)
        {
            EDSCheckMessage Message = null;
            // A line needs at least three colons. In a line such as "x.eds:12: error: [1000]
            // text", the first two fields are skipped, "error" is the severity and "[1000] text"
            // is the message. A colon at position 0 of any remaining part stops parsing.
            if (stLine != null && stLine.Length > 2)
            {
                int i = stLine.IndexOf(':');
                if (i > 0)
                {
                    string st2 = stLine.Substring(i + 1).Trim();
                    i = st2.IndexOf(':');
                    if (i > 0)
                    {
                        st2 = st2.Substring(i + 1).Trim();
                        i = st2.IndexOf(':');
                        if (i > 0)
                        {
                            string stSeverity = st2.Substring(0, i).Trim();
                            string stText = st2.Substring(i + 1).Trim();
                            // The severity match is a case-sensitive substring test; any other
                            // severity, and any line failing the checks above, returns null, so
                            // CheckEDS adds nothing for it.
                            if (stSeverity.Contains("error"))
                            {
                                Message = new EDSCheckMessage(Severity.Error, APEnvironment.Engine.Projects.PrimaryProject.Handle, DeviceGuid, stText);
                            }
                            else if (stSeverity.Contains("warning"))
                            {
                                Message = new EDSCheckMessage(Severity.Warning, APEnvironment.Engine.Projects.PrimaryProject.Handle, DeviceGuid, stText);
                            }
                        }
                    }
                }
            }            
            return Message;
        }
    }
}
