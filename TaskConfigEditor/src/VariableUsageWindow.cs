/*
 * Lists each task below the editor's object with the names of the POUs it calls, one line per
 * task. The list fills when the editor is set, and again after each compile of that same
 * application; compiles of other applications are ignored.
 */
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TaskConfig;

namespace PELTELOR.ElreVia.TaskConfigEditor
{
    /// <summary>The variable usage tab: which POUs each task calls, as of the last compile.</summary>
    internal class VariableUsageWindow : UserControl
    {
        private readonly ListBox _lines = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private TaskConfigEditor _editor;

        public VariableUsageWindow()
        {
            Controls.Add(_lines);
        }

        public void SetEditor(TaskConfigEditor editor)
        {
            _editor = editor;
            Refill();
        }

        public void OnAfterCompile(CompileEventArgs e)
        {
            // The _editor check keeps a compile event that arrives before SetEditor from reaching
            // Refill, which reads through the editor.
            if (_editor != null && e.ApplicationGuid == _editor.ApplicationGuid)
                Refill();
        }

        private void Refill()
        {
            _lines.Items.Clear();
            IMetaObject mo = _editor.GetObjectToRead();
            foreach (IMetaObjectStub stub in APEnvironment.ObjectMgrUtilities.GetAllMetaObjectStubs(mo.ProjectHandle, typeof(ITaskObject), mo.ObjectGuid))
            {
                ITaskObject task = (ITaskObject)APEnvironment.ObjectMgr.GetObjectToRead(stub.ProjectHandle, stub.ObjectGuid).Object;
                // Uses the stub's name: a task MainTask calling PLC_PRG and Init gives "MainTask:
                // PLC_PRG, Init", and a task calling nothing gives "MainTask: ".
                _lines.Items.Add(stub.Name + ": " + string.Join(", ", task.POUs.Select(p => p.Name)));
            }
        }
    }
}
