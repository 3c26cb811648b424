/*
 * Shows a small form titled with the event's name, filled by a read-only multiline box that gives
 * name, description, parameter structure and library on separate lines joined with CRLF.
 */
using System.Windows.Forms;
using PELTELOR.ElreVia.TaskConfig;

namespace PELTELOR.ElreVia.TaskConfigEditor
{
    /// <summary>Shows what the target says about a system event.</summary>
    internal class EventInfoDialog : Form
    {
        public EventInfoDialog(ISysEvent sysEvent)
        {
            Text = sysEvent.Eventname;
            Width = 400;
            Height = 200;
            Controls.Add(new TextBox
            {
                Dock = DockStyle.Fill, Multiline = true, ReadOnly = true,
                Text = string.Join("\r\n", sysEvent.Eventname, sysEvent.Description, "Parameter: " + sysEvent.ParameterStruct, "Library: " + sysEvent.Library),
            });
        }
    }
}
