using System;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.TaskConfigEditor.TaskGroups
{
    /// <summary>The task groups tab. The target's task groups are not editable
    /// (ITargetTaskInfo9.TaskGroupsEditable), so the editor never shows it; it handles no command.</summary>
    internal class TaskGroupsWindow : UserControl
    {
        private TaskConfigEditor _editor;

        public void SetEditor(TaskConfigEditor editor) => _editor = editor;

        public void SetOwningTabControlAndTagePage(TabControl tabControl, TabPage page)
        {
        }

        public bool CanExecuteStandardCommand(Guid commandGuid) => false;

        public void ExecuteStandardCommand(Guid commandGuid)
        {
        }

        public void DoAfterLogin()
        {
        }

        public void DoAfterLogout()
        {
        }
    }
}
