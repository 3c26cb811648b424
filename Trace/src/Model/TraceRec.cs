using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.TraceObject;

namespace PELTELOR.ElreVia.Trace
{
    /// <summary>
    /// A trace as the editor works on it: the signals of the trace object's variables, its diagrams,
    /// the record that the controller runs, and the state of the recording.
    /// </summary>
    public class TraceRec
    {
        private readonly TraceRecord _record;

        public TraceRec(TraceRecord record)
        {
            _record = record;
            foreach (TraceVariable variable in record.VariableList)
                Signals.Add(new TraceSignal(variable));
            if (record.Diagrams.Count == 0)
            {
                TraceDiagram diagram = new TraceDiagram("Diagram 1");
                foreach (TraceVariable variable in record.VariableList)
                    diagram.Variables.Add(diagram.Variables.CreateVar(variable));
                record.Diagrams.Add(diagram);
            }
            foreach (TraceDiagram diagram in record.Diagrams)
                Diagrams.Add(new TraceDiag(diagram, true, Signals));
        }

        public List<TraceSignal> Signals { get; } = new List<TraceSignal>();

        internal List<TraceDiag> Diagrams { get; } = new List<TraceDiag>();

        public ITraceRecord6 Record => _record;

        public TraceStatus Status { get; } = new TraceStatus();

        public string TaskName => _record.TaskName;

        public TriggerEdge TriggerEdge => _record.TriggerEdge;

        public string TriggerVariable => _record.stTriggerVariable;

        public string TriggerLevel => _record.TriggerLevel;

        public string Condition => _record.stCondition;

        /// <summary>The time stamp of the last sample taken; the next load asks for newer ones.</summary>
        public ulong LastTimeStamp { get; private set; }

        /// <summary>Adds a signal for the expression at the index of the trace's variables and shows it in the diagram (null: the first).</summary>
        internal TraceSignal AddSignal(string stExpression, int iIndex, ITraceDiagram diagram)
        {
            TraceVariable variable = new TraceVariable(stExpression.Trim());
            iIndex = Math.Max(0, Math.Min(iIndex, Signals.Count));
            _record.VariableList.Insert(iIndex, variable);
            TraceSignal signal = new TraceSignal(variable);
            Signals.Insert(iIndex, signal);
            TraceDiag td = Diagrams.FirstOrDefault(d => d.Diagram == diagram) ?? Diagrams[0];
            td.InsertReference(signal, -1);
            return signal;
        }

        internal TraceDiag AddDiagram(string stName)
        {
            TraceDiagram diagram = new TraceDiagram(stName);
            _record.Diagrams.Add(diagram);
            TraceDiag td = new TraceDiag(diagram, true, Signals);
            Diagrams.Add(td);
            return td;
        }

        /// <summary>Moves a signal, and its variable in the trace, to another index.</summary>
        internal void MoveSignal(int iSrc, int iDst)
        {
            TraceSignal signal = Signals[iSrc];
            Signals.RemoveAt(iSrc);
            _record.VariableList.RemoveAt(iSrc);
            iDst = Math.Min(iDst, Signals.Count);
            Signals.Insert(iDst, signal);
            _record.VariableList.Insert(iDst, (TraceVariable)signal.Variable);
        }

        /// <summary>A new recording: the samples of the last one are dropped.</summary>
        internal void ClearSamples()
        {
            _record.Samples.Clear();
            foreach (TraceSignal signal in Signals)
                signal.Buffer.Samples.Clear();
            LastTimeStamp = 0;
        }

        /// <summary>Hands the samples that the controller sent to the signals of the recorded (enabled) variables.</summary>
        internal void TakeSamples()
        {
            TraceSignal[] recorded = _record.VariableList.Where(v => v.Enabled).Select(v => Signals.First(s => s.Variable == v)).ToArray();
            foreach (var sample in _record.Samples)
            {
                for (int i = 0; i < recorded.Length && i < sample.Value.Length; i++)
                    recorded[i].Buffer.Samples.Add(new TraceSample(sample.Key, sample.Value[i]));
                LastTimeStamp = Math.Max(LastTimeStamp, sample.Key);
            }
            _record.Samples.Clear();
        }
    }
}
