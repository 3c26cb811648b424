/*
 * Carries out batch "trace" commands. The first argument picks a verb, each verb checks its own
 * argument count with Need, and text output goes to the script message category through Print. The
 * "set" verb runs before the editor lookup, so it goes straight to the device trace manager even
 * when no trace editor is active. Every other verb needs the active view to be a TraceEditor. The
 * verbs that read values ("cursor", "list") load the samples first, so the printed values come
 * from the recorded buffers.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Drawing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.Trace.Plotter;

namespace PELTELOR.ElreVia.Trace
{
    /// <summary>
    /// What the trace editor's panes do, for the open editor (editor open TRACE), in batch mode:
    /// "trace diagram NAME" (a new diagram), "trace add EXPRESSION [DIAGRAM]" (a signal, as one
    /// dropped on the signal pane), "trace set VARIABLE VALUE" (a value on the stand-in controller,
    /// a BOOL's TRUE/FALSE as 1/0: one cycle of its task), "trace cursor TIME [TIME]" (the cursors, µs; the values at them),
    /// "trace scroll PIXELS" (a mouse drag in scroll mode), "trace export config|data FILE" and
    /// "trace list" (diagrams, signals and samples).
    /// </summary>
    [TypeGuid("{E8A4C1D7-2F60-4B39-95DE-3C71B0A8F246}")]
    public class TraceCommand : IStandardCommand
    {
        public Guid Category => TypeGuidAttribute.FromType(typeof(TraceCommandCategory)).Guid;

        public string Name => "Trace";

        public string Description => "Adds diagrams and signals, sets values, cursors, scrolls, exports and lists in the open trace editor";

        public string ToolTipText => Description;

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        /// <summary>
        /// The command is offered only while a trace editor is the active view, but ExecuteBatch
        /// still checks the view itself for every verb except "set".
        /// </summary>
        public bool Enabled => EditorViews.ActiveView is TraceEditor;

        public string[] BatchCommand => new[] { "trace" };

        /// <summary>
        /// Never shown in menus, so the command is reached only through batch.
        /// </summary>
        public bool IsVisible(bool bContextMenu) => false;

        public void AddedToUI() { }

        public void RemovedFromUI() { }

        public string[] CreateBatchArguments() => null;

        public void ExecuteBatch(string[] arguments)
        {
            // At least the verb is required; a null array is reported as a count of 0.
            if (arguments == null || arguments.Length < 1)
                throw new BatchTooFewArgumentsException(BatchCommand, arguments == null ? 0 : arguments.Length, 1);
            // Verbs are case-insensitive: "LIST" and "list" take the same branch.
            string stVerb = arguments[0].ToLowerInvariant();
            if (stVerb == "set")
            {
                Need(arguments, 3);
                bool bValue;
                ((DeviceTraceManager)APEnvironment.TraceMgr).SetValue(arguments[1], bool.TryParse(arguments[2], out bValue) ? (bValue ? 1 : 0) : double.Parse(arguments[2], CultureInfo.InvariantCulture));
                return;
            }
            TraceEditor editor = EditorViews.ActiveView as TraceEditor;
            if (editor == null)
                throw new InvalidOperationException(Strings.Err_NoTraceEditor);
            switch (stVerb)
            {
                case "diagram":
                    Need(arguments, 2);
                    editor.AddDiagram(arguments[1]);
                    break;
                case "add":
                    Need(arguments, 2);
                    // The new signal's index is the current signal count, which puts it at the end
                    // of the record's list. The optional third argument names the diagram,
                    // otherwise null is passed.
                    editor.AddSignal(arguments[1], editor.Record.Signals.Count, arguments.Length > 2 ? arguments[2] : null);
                    break;
                case "cursor":
                    Need(arguments, 2);
                    // Samples are loaded and cursor mode is set before the cursors are placed, so
                    // the draw info read below refers to those samples.
                    editor.LoadSamples();
                    editor.InteractionMode = EMode.Cursor;
                    // Only the first two times are used: "trace cursor 100 250" puts cursor 0 at
                    // 100 and cursor 1 at 250, and any later arguments are ignored.
                    for (int i = 1; i < arguments.Length && i <= 2; i++)
                        editor.SetCursor(i - 1, double.Parse(arguments[i], CultureInfo.InvariantCulture));
                    foreach (TraceSignal ts in editor.Record.Signals)
                    {
                        FCursorsDrawInfo info = editor.GetCursorsDrawInfo(ts);
                        // The second value and the difference are printed only when this command
                        // gave a second time. With one time a line reads "NAME: value".
                        Print(string.Format("{0}: {1}{2}", ts.VariableName, info.FirstCursor?.Value,
                            info.SecondCursor != null && arguments.Length > 2 ? " | " + info.SecondCursor.Value + " | diff " + info.DiffString : string.Empty));
                    }
                    // The time difference is nullable and is printed only when the editor has one.
                    if (editor.CursorTimeDifference != null)
                        Print("time: " + editor.CursorTimeDifference.Value.ToString(CultureInfo.InvariantCulture) + " µs");
                    break;
                case "scroll":
                    Need(arguments, 2);
                    // The pixel count is parsed with the invariant culture; its sign is passed on
                    // to ScrollBy unchanged.
                    editor.ScrollBy(int.Parse(arguments[1], CultureInfo.InvariantCulture));
                    // Reports the X axis range visible after the scroll, in µs.
                    Print(string.Format(CultureInfo.InvariantCulture, "view: {0} .. {1} µs", editor.XAxis.Minimum, editor.XAxis.Maximum));
                    break;
                case "export":
                    Need(arguments, 3);
                    // The word "data", in any case, exports the samples; any other word exports
                    // the configuration. A non-empty error text becomes a warning instead of an
                    // exception, so the batch goes on.
                    string stErrors = editor.ExportCsv(arguments[2], arguments[1].ToLowerInvariant() == "data");
                    if (stErrors != string.Empty)
                        APEnvironment.Engine.MessageService.Warning(stErrors);
                    break;
                case "list":
                    editor.LoadSamples();
                    // Header line: the editor caption and whether the trace is running.
                    Print(string.Format("{0}: {1}", editor.Caption, editor.IsRunning() ? "running" : "stopped"));
                    foreach (TraceDiag td in editor.Record.Diagrams)
                    {
                        Print(td.Diagram.Name);
                        foreach (TraceSignal ts in td.Signals)
                            Print("  " + ts.VariableName + ": " + string.Join(" ", ts.Buffer.Samples.Select(s => s.TimeStamp.ToString(CultureInfo.InvariantCulture) + "=" + s.Value.ToString(CultureInfo.InvariantCulture))));
                    }
                    break;
                default:
                    // Reached only for an unknown verb, since "set" has returned before the
                    // switch.
                    throw new ArgumentException("Give diagram, add, set, cursor, scroll, export or list.");
            }
        }

        /// <summary>
        /// Counts include the verb: "trace add" alone has 1 argument, fewer than 2, and throws.
        /// </summary>
        private void Need(string[] arguments, int nCount)
        {
            if (arguments.Length < nCount)
                throw new BatchTooFewArgumentsException(BatchCommand, arguments.Length, nCount);
        }

        /// <summary>
        /// Writes the text as a message of severity Text.
        /// </summary>
        private static void Print(string stText)
        {
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message(stText, Severity.Text));
        }
    }
}
