/*
 * Creates task objects under any parent. Without batch arguments the task calls PLC_PRG and the
 * base name stays "Task". With arguments, the first becomes the base name that ObjectBaseName
 * reports from then on, and the rest become the POUs the task calls.
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.TaskObject
{
    /// <summary>"Add object" for tasks. Batch arguments: the name of the task, then the POUs it calls.</summary>
    [TypeGuid("{C7E05A3B-2D91-4F68-A4B0-1E9F8D6C5B73}")]
    public class TaskObjectFactory : IObjectFactory
    {
        private string _stName = "Task";

        public string Name => "Task";

        public string Description => "A task that calls POUs.";

        public string ObjectBaseName => _stName;

        public Type ObjectType => typeof(TaskObject);

        public bool AcceptsParentObject(IObject parentObject) => true;

        public IObject Create() => new TaskObject(new[] { "PLC_PRG" });

        public IObject Create(string[] stBatchArguments)
        {
            if (stBatchArguments.Length < 1)
                throw new ArgumentException("Give the name of the task, then the POUs it calls.");
            _stName = stBatchArguments[0];
            // Copies the arguments after the name: {"Fast", "A", "B"} gives a task Fast calling A
            // and B, and {"Fast"} alone gives an empty array, so a task calling nothing.
            string[] pous = new string[stBatchArguments.Length - 1];
            Array.Copy(stBatchArguments, 1, pous, 0, pous.Length);
            return new TaskObject(pous);
        }

        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
        }
    }
}
