using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.FPlot;
using PELTELOR.ElreVia.Trace.Configuration.Common;
using PELTELOR.ElreVia.Trace.Plotter;
using PELTELOR.ElreVia.Trace.SignalPane;
using PELTELOR.ElreVia.TraceObject;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Trace
{
    /// <summary>
    /// The editor of a trace object: the signal pane (the diagrams and their signals; in cursor mode
    /// the values at the cursors) beside the plot. Start and Stop run the trace's record on the
    /// controller's trace manager; while it runs, the samples are loaded every 200 ms.
    /// </summary>
    public class TraceEditor : UserControl, IEditorView, IEditor, ITraceEditor
    {
        private readonly SignalPane.SignalPane _signalPane = new SignalPane.SignalPane();
        private readonly PlotPane _plot;
        private readonly Timer _timer = new Timer { Interval = 200 };
        private readonly FCursor[] _cursors = new FCursor[2];
        private EMode _mode = EMode.Cursor;

        public TraceEditor()
        {
            Size = new System.Drawing.Size(800, 400);
            _plot = new PlotPane(this) { Dock = DockStyle.Fill };
            _signalPane.Dock = DockStyle.Left;
            _signalPane.Width = 200;
            _signalPane.ViewControl.Dock = DockStyle.Fill;
            _signalPane.AddSignalRequested += (s, e) => AddSignal(e.Expression, e.DestIndex, null);
            _signalPane.AddSignalNodeRequested += (s, e) => AddSignal(e.Signal.VariableName, e.DestIndex, e.Diagram?.Name);
            _signalPane.AddSignalVariableRequested += (s, e) => AddSignal(e.Variable.VariableName, e.Index, e.Diagram?.Name);
            _signalPane.MoveSignalRequested += (s, e) => MoveSignal(e.SourceIndex, e.DestIndex, e.ParentNodeIndexSrc, e.ParentNodeIndexDst, e.Copy);
            _timer.Tick += (s, e) => LoadSamples();
            Controls.Add(_plot);
            Controls.Add(_signalPane);
        }

        public IEditor Editor => this;

        public Control Control => this;

        public string Caption { get; private set; }

        public int ProjectHandle { get; private set; }

        public Guid ObjectGuid { get; private set; }

        public TraceRec Record { get; private set; }

        internal FCursor[] Cursors => _cursors;

        internal PlotAxis XAxis => _plot.XAxis;

        public EMode InteractionMode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        public void SetObject(int nProjectHandle, Guid objectGuid)
        {
            ProjectHandle = nProjectHandle;
            ObjectGuid = objectGuid;
            Reload();
        }

        public void Reload()
        {
            IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(ProjectHandle, ObjectGuid);
            Caption = mo.Name;
            Record = new TraceRec(((TraceObject.TraceObject)mo.Object).Record);
            Record.Status.tsTriggerState = APEnvironment.TraceMgr.IsConnected ? APEnvironment.TraceMgr.GetState(Record.Record) : TriggerState.CAN_NOT_CONNECT;
            _plot.LayoutAxis();
            RefillSignals();
        }

        public void Save(bool bCommit)
        {
            IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToModify(ProjectHandle, ObjectGuid);
            APEnvironment.ObjectMgr.SetObject(mo, bCommit, null);
        }

        private void RefillSignals()
        {
            bool bCursorMode = _cursors.Any(c => c != null);
            _signalPane.Refill(ObjectGuid, Record, GetCursorsDrawInfo, bCursorMode, true, Guid.Empty);
            _plot.Invalidate();
        }

        public bool IsLoggedIn() => APEnvironment.TraceMgr.IsConnected;

        public bool IsRunning() => Record != null && Record.Status.tsTriggerState == TriggerState.RUNNING;

        /// <summary>A new recording: the old samples go, the controller runs the record.</summary>
        public void Start()
        {
            Record.ClearSamples();
            APEnvironment.TraceMgr.StartPacket(Record.Record);
            Record.Status.tsTriggerState = APEnvironment.TraceMgr.GetState(Record.Record);
            _timer.Start();
        }

        /// <summary>Stops the recording and takes the samples that the controller kept.</summary>
        public void Stop()
        {
            _timer.Stop();
            APEnvironment.TraceMgr.StopPacket(Record.Record);
            LoadSamples();
            Record.Status.tsTriggerState = APEnvironment.TraceMgr.GetState(Record.Record);
        }

        /// <summary>Takes the samples newer than the last one, and shows the time they span.</summary>
        internal void LoadSamples()
        {
            if (!APEnvironment.TraceMgr.ReadPacketAsync(Record.Record, Record.LastTimeStamp).Result)
                return;
            Record.TakeSamples();
            var samples = Record.Signals.SelectMany(s => s.Buffer.Samples).ToArray();
            _plot.XAxis.Minimum = samples.Min(s => s.TimeStamp);
            _plot.XAxis.Maximum = Math.Max(_plot.XAxis.Minimum + 1, samples.Max(s => s.TimeStamp));
            _plot.Invalidate();
            _signalPane.InvalidateValues();
        }

        /// <summary>Adds a variable of the application to the diagram (null: the first); refused when it is none that a trace records.</summary>
        internal TraceSignal AddSignal(string stExpression, int iIndex, string stDiagram)
        {
            IMetaObject moTrace = APEnvironment.ObjectMgr.GetObjectToRead(ProjectHandle, ObjectGuid);
            IType type;
            string stNormalized;
            if (!ConfH.IsTraceVariable(moTrace, stExpression, true, out type, out stNormalized))
                throw new ArgumentException(type == null ? ConfH.DetermineType(moTrace, stExpression).second : stExpression + ": " + Strings.NotATraceVariable);
            TraceSignal signal = Record.AddSignal(stNormalized, iIndex, FindDiagram(stDiagram)?.Diagram);
            Save(true);
            RefillSignals();
            return signal;
        }

        internal TraceDiag AddDiagram(string stName)
        {
            TraceDiag td = Record.AddDiagram(stName);
            Save(true);
            RefillSignals();
            return td;
        }

        internal TraceDiag FindDiagram(string stName)
        {
            if (stName == null)
                return null;
            return Record.Diagrams.FirstOrDefault(d => string.Equals(d.Diagram.Name, stName, StringComparison.OrdinalIgnoreCase))
                ?? throw new ArgumentException(string.Format(Strings.Err_NoDiagram_1, stName));
        }

        /// <summary>
        /// A move in one list (flat, or within a diagram) reorders; a move to another diagram takes
        /// the signal from the source diagram into the destination; a copy only adds it there.
        /// </summary>
        private void MoveSignal(int iSrc, int iDst, int iDiagramSrc, int iDiagramDst, bool bCopy)
        {
            if (iDiagramSrc < 0)
                Record.MoveSignal(iSrc, iDst);
            else if (iDiagramSrc == iDiagramDst)
                Record.Diagrams[iDiagramSrc].ReorderReference(iSrc, iDst);
            else
            {
                TraceSignal signal = Record.Signals[iSrc];
                if (!bCopy)
                    Record.Diagrams[iDiagramSrc].RemoveReference(signal);
                Record.Diagrams[iDiagramDst].InsertReference(signal, iDst);
            }
            Save(true);
            RefillSignals();
        }

        /// <summary>Puts cursor 0 or 1 at the time (µs), on the nearest sample of the selected signal when one is.</summary>
        internal FCursor SetCursor(int iCursor, double dTime)
        {
            FCursor cursor = new FCursor((int)Math.Round(_plot.XAxis.AxisToGlobal(dTime)), _plot.XAxis, _plot.Invalidate);
            cursor.SelectedSignal = _signalPane.GetSelectedSignal();
            cursor.Snap();
            _cursors[iCursor] = cursor;
            for (int i = 0; i < _cursors.Length; i++)
                _cursors[i]?.SetSelected(i == iCursor);
            CursorsChanged();
            return cursor;
        }

        internal void CursorsChanged()
        {
            RefillSignals();
        }

        /// <summary>The values of the signal at the cursors (the last sample at or before each) and the second less the first.</summary>
        internal FCursorsDrawInfo GetCursorsDrawInfo(TraceSignal ts)
        {
            FCursorDrawInfo[] infos = new FCursorDrawInfo[2];
            TraceSample?[] samples = new TraceSample?[2];
            for (int i = 0; i < 2; i++)
            {
                if (_cursors[i] == null)
                    continue;
                samples[i] = _cursors[i].CalculatePrevSample(ts);
                infos[i] = new FCursorDrawInfo(samples[i] == null ? "-" : samples[i].Value.Value.ToString(CultureInfo.InvariantCulture), _cursors[i].Selected);
            }
            string stDiff = samples[0] != null && samples[1] != null ? (samples[1].Value.Value - samples[0].Value.Value).ToString(CultureInfo.InvariantCulture) : string.Empty;
            if (infos[0] == null && infos[1] == null)
                return new FCursorsDrawInfo(null, stDiff);
            return new FCursorsDrawInfo(new Pair<FCursorDrawInfo, FCursorDrawInfo>(infos[0], infos[1]), stDiff);
        }

        /// <summary>The time between the cursors (µs); null without two cursors.</summary>
        internal double? CursorTimeDifference => _cursors[0] != null && _cursors[1] != null ? _cursors[1].GetXValue() - _cursors[0].GetXValue() : (double?)null;

        internal void ScrollBy(int iPixels)
        {
            if (_mode != EMode.Scroll)
                throw new InvalidOperationException(Strings.Err_NotScrollMode);
            _plot.ScrollBy(iPixels);
        }

        /// <summary>
        /// Writes the trace's configuration (and with bValues its samples) as CSV. The error texts of
        /// variables that are not traceable are returned; a variable unknown to the application's last
        /// build is refused before anything is written.
        /// </summary>
        internal string ExportCsv(string stFile, bool bValues)
        {
            IMetaObject moTrace = APEnvironment.ObjectMgr.GetObjectToRead(ProjectHandle, ObjectGuid);
            DetermineTypeT detType = st => ConfH.DetermineType(moTrace, st);
            string[] astUnknown = Record.Signals.Where(s => Utils.IsEnabled(s.Variable) && !string.IsNullOrWhiteSpace(s.VariableName) && ParamLoc.Parse(s.VariableName) == null && detType(s.VariableName).first == null)
                .Select(s => detType(s.VariableName).second).ToArray();
            if (astUnknown.Length > 0)
                throw new ArgumentException(string.Join(" ", astUnknown));
            IMetaObjectStub app = APEnvironment.ObjectMgr.GetMetaObjectStub(ProjectHandle, moTrace.ParentObjectGuid);
            using (StreamWriter sw = new StreamWriter(stFile))
            {
                return bValues ? WriteCSV.SaveDummyConfigWithValues(sw, app.Name, moTrace.Name, Record, detType)
                    : WriteCSV.SaveSymbolicConfig(sw, app.Name, moTrace.Name, Record, detType);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
