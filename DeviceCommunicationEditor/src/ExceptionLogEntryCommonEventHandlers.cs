using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    /// <summary>
    /// The log view's handlers for exception entries: a double-click or the context menu would open
    /// the source position of the exception in the application of the controller (PLCGuid). The
    /// tree has no call stack service that resolves a position, so they show the entry's text.
    /// </summary>
    internal class ExceptionLogEntryCommonEventHandlers
    {
        internal Guid PLCGuid { get; set; }

        internal void OnTreeTableViewMouseUp(object sender, MouseEventArgs e)
        {
        }

        internal void OnOpenSourcePositionForException(object sender, EventArgs e)
        {
            TreeTableView view = sender as TreeTableView;
            if (view == null || view.SelectedNodes.Count == 0)
                return;
            LoggerOnlineDataNode node = view.GetModelNode(view.SelectedNodes[0]) as LoggerOnlineDataNode;
            if (node != null && node.LoggerEntry.GetSeverity() == Core.Online.LogSeverity.Exception)
                APEnvironment.MessageService.Information(node.Description);
        }
    }
}
