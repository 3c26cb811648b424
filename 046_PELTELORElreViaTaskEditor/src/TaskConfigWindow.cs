using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TaskConfig;

namespace PELTELOR.ElreVia.TaskEditor
{
    /// <summary>The editor window of one task: reads and changes the task in its project.</summary>
    internal class TaskConfigWindow : UserControl
    {
        private readonly int _nProjectHandle;
        private readonly Guid _objectGuid;

        public TaskConfigWindow(int nProjectHandle, Guid objectGuid)
        {
            _nProjectHandle = nProjectHandle;
            _objectGuid = objectGuid;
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
    }
}
