/*
 * Shows the target's task limits as a list, one line for each string that
 * TaskConfigEditor.CollectTargetTaskInfoStrings builds from the target's task information.
 */
using System.Windows.Forms;
using PELTELOR.ElreVia.TaskConfig;

namespace PELTELOR.ElreVia.TaskConfigEditor
{
    /// <summary>The properties tab: what the target allows for tasks.</summary>
    internal class TaskRootWindow : UserControl
    {
        private readonly ListBox _lines = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };

        public TaskRootWindow()
        {
            Controls.Add(_lines);
        }

        internal ListBox.ObjectCollection Lines => _lines.Items;

        public void SetEditor(TaskConfigEditor editor)
        {
            // Clearing first lets SetEditor be called again without duplicating lines.
            _lines.Items.Clear();
            // Both casts are checked: if the configuration object is not an ITaskConfigObject2, or
            // its info is not an ITargetTaskInfo4, the list stays empty and nothing fails.
            ITargetTaskInfo4 tti = (editor.GetTaskConfigObject(false) as ITaskConfigObject2)?.GetITargetTaskInfo() as ITargetTaskInfo4;
            if (tti != null)
                foreach (string stLine in TaskConfigEditor.CollectTargetTaskInfoStrings(tti))
                    _lines.Items.Add(stLine);
        }
    }
}
