using System;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.TaskConfig;

namespace PELTELOR.ElreVia.TaskEditor
{
    /// <summary>
    /// The editor window of one task: its type, its interval (cyclic tasks only; within the cycle
    /// times that the target of its task configuration allows), its priority and the table of the
    /// POUs it calls. It reads and changes the task in its project; each change is stored at once.
    /// </summary>
    internal class TaskConfigWindow : UserControl, IEditorView, IEditor
    {
        private int _nProjectHandle;
        private Guid _objectGuid;
        private readonly TextBox _kind = new TextBox { Left = 100, Top = 10, Width = 150, ReadOnly = true };
        private readonly TextBox _interval = new TextBox { Left = 100, Top = 40, Width = 150 };
        private readonly Label _unit = new Label { Left = 255, Top = 43, Width = 40 };
        private readonly TextBox _priority = new TextBox { Left = 100, Top = 70, Width = 150 };
        private readonly TreeTableView _calls = new TreeTableView { Dock = DockStyle.Fill };
        private readonly POUModel _model = new POUModel();
        private readonly ControlSwitch _switch = new ControlSwitch();

        public TaskConfigWindow()
        {
            Func<string, string> text = st => SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), st);
            Button add = new Button { Text = text("AddCall"), Left = 10, Top = 5, Width = 120 };
            Button remove = new Button { Text = text("RemoveCall"), Left = 140, Top = 5, Width = 120 };
            Panel fields = new Panel { Dock = DockStyle.Top, Height = 100 };
            fields.Controls.AddRange(new Control[] { new Label { Text = text("TextKind"), Left = 10, Top = 13, Width = 85 }, _kind,
                new Label { Text = text("TextInterval"), Left = 10, Top = 43, Width = 85 }, _interval, _unit,
                new Label { Text = text("TextPriority"), Left = 10, Top = 73, Width = 85 }, _priority });
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 35 };
            buttons.Controls.AddRange(new Control[] { add, remove });
            Controls.AddRange(new Control[] { _calls, fields, buttons });
            _model.taskConfigWindow = this;
            _calls.Model = _model;
            _switch.AddControl(_interval);
            _interval.Leave += (s, e) => ApplyInterval(_interval.Text);
            _interval.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    ApplyInterval(_interval.Text);
            };
            _priority.Leave += (s, e) => Change(task => task.Priority = _priority.Text.Trim());
            add.Click += (s, e) => AddCall(string.Empty);
            remove.Click += (s, e) =>
            {
                if (_calls.SelectedNodes.Count > 0)
                    RemoveCall(_model.Sentinel.GetIndex(_calls.GetModelNode(_calls.SelectedNodes[0])));
            };
        }

        public TaskConfigWindow(int nProjectHandle, Guid objectGuid)
            : this()
        {
            SetObject(nProjectHandle, objectGuid);
        }

        public ITaskObject GetTaskToRead()
        {
            return SystemInstances.ObjectMgr.GetObjectToRead(_nProjectHandle, _objectGuid).Object as ITaskObject;
        }

        public ITaskObject GetTaskToModify()
        {
            return SystemInstances.ObjectMgr.GetObjectToModify(_nProjectHandle, _objectGuid).Object as ITaskObject;
        }

        /// <summary>A call of the task was renamed: the change is stored and told.</summary>
        public void TaskNameChanged()
        {
            SystemInstances.ObjectMgr.SetObject(SystemInstances.ObjectMgr.GetObjectToModify(_nProjectHandle, _objectGuid), true, null);
        }

        private void Change(Action<ITaskObject> change)
        {
            change(GetTaskToModify());
            TaskNameChanged();
        }

        /// <summary>
        /// Sets the interval of the task (whole units of its IntervalUnit, milliseconds) when it lies
        /// within the target's cycle times; else tells the user so and shows the interval as it was.
        /// </summary>
        public bool ApplyInterval(string stInterval)
        {
            ITaskObject task = GetTaskToRead();
            ITargetTaskInfo4 tti = GetTargetTaskInfo();
            uint nMinMs = tti == null ? 1 : Math.Max(1, tti.CycleTimeMin / 1000), nMaxMs = tti == null ? uint.MaxValue / 1000 : tti.CycleTimeMax / 1000;
            uint nMs;
            if (!uint.TryParse(stInterval.Trim(), out nMs) || nMs < nMinMs || nMs > nMaxMs)
            {
                SystemInstances.MessageService.Error(string.Format(SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), "InvalidInterval"), nMinMs, nMaxMs));
                _interval.Text = task.Interval;
                return false;
            }
            Change(t => t.Interval = nMs.ToString());
            return true;
        }

        /// <summary>The target's task limits, from the task configuration above the task; null when there is none.</summary>
        private ITargetTaskInfo4 GetTargetTaskInfo()
        {
            Guid parent = SystemInstances.ObjectMgr.GetMetaObjectStub(_nProjectHandle, _objectGuid).ParentObjectGuid;
            ITaskConfigObject2 config = parent == Guid.Empty ? null : SystemInstances.ObjectMgr.GetObjectToRead(_nProjectHandle, parent).Object as ITaskConfigObject2;
            return config?.GetITargetTaskInfo() as ITargetTaskInfo4;
        }

        /// <summary>Adds a call of the POU at the end of the task's calls.</summary>
        public void AddCall(string stPou)
        {
            Change(task => task.POUs.Add(task.CreatePOU(stPou)));
            _model.Refill();
        }

        public void RemoveCall(int nIndex)
        {
            Change(task => task.POUs.RemoveAt(nIndex));
            _model.Refill();
        }

        internal POUModel Model => _model;

        #region IEditor, IEditorView
        public int ProjectHandle => _nProjectHandle;

        public Guid ObjectGuid => _objectGuid;

        public void SetObject(int nProjectHandle, Guid objectGuid)
        {
            _nProjectHandle = nProjectHandle;
            _objectGuid = objectGuid;
            Reload();
        }

        public void Reload()
        {
            ITaskObject task = GetTaskToRead();
            _kind.Text = new CBTypeItem(task.KindOf).ToString();
            _interval.Text = task.Interval;
            _unit.Text = task.IntervalUnit;
            _priority.Text = task.Priority;
            _switch.Enable(task.KindOf == KindOfTask.Cyclic ? _interval : null);
            _model.Refill();
        }

        /// <summary>Each change is stored when it is made.</summary>
        public void Save(bool bCommit)
        {
        }

        public IEditor Editor => this;

        public Control Control => this;

        public string Caption => SystemInstances.ObjectMgr.GetMetaObjectStub(_nProjectHandle, _objectGuid).Name;
        #endregion
    }
}
