/*
 * Creates trace objects for placement under application objects, either empty or filled from batch
 * arguments. The batch form sets the trigger variable, the condition and the recorded variables on
 * the new trace's record, and keeps the given name for ObjectBaseName.
 */
using System;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.TraceObject
{
    /// <summary>
    /// "Add object" for traces, below an application. Batch arguments: the name, the trigger, the
    /// condition (either may be ""), then the recorded variables.
    /// </summary>
    [TypeGuid("{A3F7C2E9-5B18-4D60-9E47-2C8B1D0F6A34}")]
    public class TraceObjectFactory : IObjectFactory
    {
        /// <summary>
        /// Starts as "Trace". Each batch Create overwrites it, and it keeps the last batch name
        /// afterwards, including for the plain Create.
        /// </summary>
        private string _stName = "Trace";

        public string Name => "Trace";

        public string Description => "A trace of variables of an application.";

        public string ObjectBaseName => _stName;

        public Type ObjectType => typeof(TraceObject);

        public bool AcceptsParentObject(IObject parentObject) => parentObject is IApplicationObject;

        public IObject Create() => new TraceObject();

        public IObject Create(string[] stBatchArguments)
        {
            // Three arguments is the minimum; for example "T1", "", "" gives a trace with no
            // variables.
            if (stBatchArguments.Length < 3)
                throw new ArgumentException("Give the name of the trace, its trigger, its condition, then the variables it records.");
            _stName = stBatchArguments[0];
            TraceObject trace = new TraceObject();
            trace.Record.stTriggerVariable = stBatchArguments[1];
            trace.Record.stCondition = stBatchArguments[2];
            for (int i = 3; i < stBatchArguments.Length; i++)
                trace.Record.VariableList.Add(new TraceVariable(stBatchArguments[i]));
            return trace;
        }

        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
        }
    }
}
