/*
 * Runs the batch command "canopen eds", whose first argument is either export or check, against
 * the primary project, which must be open. Export resolves the device path to an object GUID,
 * checks that the object is a CANopen device, and lets SlaveEdsFileBuilder write the EDS file into
 * a newly created file. Check runs EDSChecker on the full path of an existing file, always shows
 * its messages, and adds an error message when the check reports failure.
 */
using System;
using System.IO;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.IDeviceEditorCANBusDevice;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.EDS_Check
{
    /// <summary>
    /// The EDS file jobs of the CANopen device editor where no page can be clicked (batch mode):
    /// "canopen eds export DEVICE FILE" writes the configured device's EDS file (as the device
    /// is saved) through the stream export, "canopen eds check FILE" checks an EDS file as the
    /// object dictionary page's "Check" does and shows the messages.
    /// </summary>
    [TypeGuid("{4B7E2C90-1D3F-4A65-9E28-7C51D0A3F6B2}")]
    public class EDSFileCommand : BatchOnlyCommand
    {
        /// <summary>
        /// The command words that select this command; the remaining words reach ExecuteBatch as
        /// arguments.
        /// </summary>
        public override string[] BatchCommand => new[] { "canopen", "eds" };

        public override string Name => "CANopen EDS file";

        public override string Description => "Exports a CANopen device's EDS file or checks an EDS file";

        public override void ExecuteBatch(string[] arguments)
        {
            // Every form needs at least two arguments, for example "check a.eds". Export needs a
            // third, checked below.
            if (arguments.Length < 2)
                throw new BatchTooFewArgumentsException(BatchCommand, arguments.Length, 2);
            if (APEnvironment.Engine.Projects.PrimaryProject == null)
                throw new ArgumentException("No project is open.");
            int nProject = APEnvironment.Engine.Projects.PrimaryProject.Handle;
            // The sub-command is matched without regard to case.
            switch (arguments[0].ToLowerInvariant())
            {
                case "export":
                    if (arguments.Length < 3)
                        throw new BatchTooFewArgumentsException(BatchCommand, arguments.Length, 3);
                    // The second argument is an object path, which ObjectPaths.Find turns into the
                    // device's GUID.
                    Guid device = ObjectPaths.Find(arguments[1]);
                    if (!ConfigHelper.IsCANOpenDevice(nProject, device))
                        throw new ArgumentException("'" + arguments[1] + "' is no CANopen device.");
                    bool bWritten;
                    // The file is created, or emptied if it already exists, before the builder
                    // runs, so it exists even when the builder reports failure.
                    using (FileStream stream = File.Create(arguments[2]))
                        bWritten = new SlaveEdsFileBuilder().GetEDSFileStream(nProject, device, stream, arguments[2]);
                    if (!bWritten)
                        throw new InvalidOperationException("The EDS file of '" + arguments[1] + "' could not be written.");
                    APEnvironment.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message("Exported '" + arguments[2] + "'.", Severity.Text));
                    break;
                case "check":
                    if (!File.Exists(arguments[1]))
                        throw new FileNotFoundException("There is no file '" + arguments[1] + "'.", arguments[1]);
                    EDSChecker checker = new EDSChecker();
                    // A true result means failure. The check runs on the absolute path, with no
                    // object GUID and null as its last argument.
                    bool bFailed = checker.CheckEDS(Path.GetFullPath(arguments[1]), Guid.Empty, null);
                    // Messages are shown whether the check passed or failed.
                    checker.ShowErrors();
                    if (bFailed)
                        APEnvironment.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message("The check of '" + arguments[1] + "' failed: the file has errors or the check could not run.", Severity.Error));
                    break;
                default:
                    // Any other sub-command stops with the usage text.
                    throw new ArgumentException("Give export DEVICE FILE or check FILE.");
            }
        }
    }
}
