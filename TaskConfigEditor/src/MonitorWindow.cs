/*
 * Lists the tasks below the editor's object, one row each with name, current status value,
 * interval or kind, and the POUs it calls. StartMonitoring creates one online watch per task on
 * the application's "__<task name>.wTaskStatus" variable, keyed by task name. Any change of any
 * watch rebuilds the whole list, and StopMonitoring unsubscribes and releases every watch.
 * SetEditor must come before StartMonitoring, because both the task lookup and the refill read
 * through the editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.TaskConfig;

namespace PELTELOR.ElreVia.TaskConfigEditor
{
    /// <summary>The monitor tab: the tasks of the configuration with their status word while the
    /// application is logged in (watches of "__TASK.wTaskStatus").</summary>
    internal class MonitorWindow : UserControl
    {
        private readonly ListView _list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };
        private readonly Dictionary<string, IOnlineVarRef> _watches = new Dictionary<string, IOnlineVarRef>();
        private TaskConfigEditor _editor;

        public MonitorWindow()
        {
            _list.Columns.Add(Helper.I18N("TaskName"), 150);
            _list.Columns.Add(Helper.I18N("TaskStatus"), 100);
            _list.Columns.Add(Helper.I18N("TaskInterval"), 100);
            _list.Columns.Add(Helper.I18N("TaskPOUs"), 300);
            Controls.Add(_list);
        }

        internal ListView.ListViewItemCollection Rows => _list.Items;

        public void SetEditor(TaskConfigEditor editor)
        {
            _editor = editor;
            Refill();
        }

        /// <summary>
        /// Looks the tasks up anew on every call: it reads each task stub below the editor's object
        /// and casts the stub's object to ITaskObject.
        /// </summary>
        private IEnumerable<ITaskObject> Tasks()
        {
            IMetaObject mo = _editor.GetObjectToRead();
            return APEnvironment.ObjectMgrUtilities.GetAllMetaObjectStubs(mo.ProjectHandle, typeof(ITaskObject), mo.ObjectGuid)
                .Select(stub => (ITaskObject)APEnvironment.ObjectMgr.GetObjectToRead(stub.ProjectHandle, stub.ObjectGuid).Object);
        }

        private void Refill()
        {
            _list.Items.Clear();
            foreach (ITaskObject task in Tasks())
            {
                string stName = task.MetaObject.Name;
                IOnlineVarRef watch;
                // A status shows only when a watch exists for that name and its state is OK.
                // Otherwise the cell stays empty, for example before monitoring starts or for a
                // task whose watch could not be created.
                string stStatus = _watches.TryGetValue(stName, out watch) && watch.State == VarRefState.OK ? Convert.ToString(watch.Value) : string.Empty;
                // A cyclic task shows its interval and unit, so Interval "10" with unit "ms" gives
                // "10 ms"; other kinds show the name of the kind.
                _list.Items.Add(new ListViewItem(new[] { stName, stStatus, task.KindOf == KindOfTask.Cyclic ? task.Interval + " " + task.IntervalUnit : task.KindOf.ToString(),
                    string.Join(", ", task.POUs.Select(p => p.Name)) }));
            }
        }

        public void StartMonitoring(Guid guidApplication)
        {
            // Earlier watches are released first, so a second start leaves no duplicate
            // subscriptions.
            StopMonitoring();
            foreach (ITaskObject task in Tasks())
            {
                IVarRef varRef = APEnvironment.LanguageModelMgr.GetVarReference(guidApplication, string.Format("__{0}.wTaskStatus", task.MetaObject.Name));
                // A task whose status variable does not resolve to a typed watch expression is
                // skipped and keeps an empty status.
                if (varRef?.WatchExpression?.Type == null)
                    continue;
                IOnlineVarRef watch = APEnvironment.OnlineMgr.CreateWatch(varRef);
                if (watch == null)
                    continue;
                watch.Changed += OnChanged;
                // Keyed by task name, which is the key Refill uses for its lookup.
                _watches[task.MetaObject.Name] = watch;
            }
            Refill();
        }

        public void StopMonitoring()
        {
            foreach (IOnlineVarRef watch in _watches.Values)
            {
                watch.Changed -= OnChanged;
                watch.Release();
            }
            _watches.Clear();
            // Refill needs the editor, so a stop before SetEditor only releases the watches.
            if (_editor != null)
                Refill();
        }

        /// <summary>
        /// Any change rebuilds every row, not only the row of the task that changed.
        /// </summary>
        private void OnChanged(IOnlineVarRef varRef) => Refill();
    }
}
