/*
 * A tools command that exports the bus of an EtherCAT master to an XML file, from the UI and in
 * batch mode. In the UI, CreateBatchArguments turns the project-tree selection and a save dialog
 * into two batch arguments: the master's object path and the file. ExecuteBatch then resolves the
 * path in the primary project, checks that it is a device and hands it to EtherCATExportXML.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>
    /// "ethercat export MASTER FILE" (or Tools > Export EtherCAT configuration... on the master
    /// selected in the project tree) writes the master's bus with its process image as XML
    /// (EtherCATExportXML).
    /// </summary>
    [TypeGuid("{D2A4F6B8-3C5E-4A71-8E9F-0B1C2D3E4F50}")]
    public class EtherCATExportCommand : IStandardCommand
    {
        public Guid Category => TypeGuidAttribute.FromType(typeof(ToolsCommandCategory)).Guid;

        public string[] BatchCommand => new[] { "ethercat", "export" };

        public string Name => "Export EtherCAT configuration...";

        public string Description => "Writes the bus of an EtherCAT master with its process image as XML.";

        public string ToolTipText => Description;

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        public bool Enabled => true;

        public bool IsVisible(bool bContextMenu) => true;

        /// <summary>The path of the master selected in the project tree and the file chosen to write.</summary>
        public string[] CreateBatchArguments()
        {
            Frame frame = SystemInstances.Engine.Frame as Frame;
            // The selected node's Tag must hold an object Guid; otherwise the command stops with a
            // message.
            if (!(frame?.ProjectTree.SelectedNode?.Tag is Guid))
                throw new InvalidOperationException("Select the EtherCAT master in the project tree.");
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "EtherCAT configuration (*.xml)|*.xml" })
                return dialog.ShowDialog() == DialogResult.OK ? new[] { ObjectPaths.PathOf((Guid)frame.ProjectTree.SelectedNode.Tag), dialog.FileName } : null;
        }

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        public void ExecuteBatch(string[] arguments)
        {
            if (arguments == null)
                return;
            // Exactly two arguments are needed: the master's path and the output file.
            if (arguments.Length != 2)
                throw new ArgumentException("Give the EtherCAT master and the file to write.");
            // The object is opened for reading in the primary project only. An object that is not
            // a device becomes null after the cast and is rejected below.
            IDeviceObject master = SystemInstances.ObjectMgr.GetObjectToRead(SystemInstances.Engine.Projects.PrimaryProject.Handle, ObjectPaths.Find(arguments[0])).Object as IDeviceObject;
            if (master == null)
                throw new ArgumentException("'" + arguments[0] + "' is no device.");
            new EtherCATExportXML().Export(master, arguments[1]);
            // The success message names the master and the target file.
            SystemInstances.MessageService.Information("Exported the bus of '" + master.MetaObject.Name + "' to " + arguments[1] + ".");
        }
    }
}
