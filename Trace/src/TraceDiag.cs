/*
 * Wraps one ITraceDiagram together with the full sequence of trace signals and keeps a set of the
 * guids that the diagram's variables point to. Signals filters the full sequence through that set,
 * while InsertReference and RemoveReference change the set and the diagram's variable list
 * together so the two stay in step. The Y-axis view settings are created once from the diagram's
 * appearance and kept between calls; ResetViewSettings reloads them, and YAxisConfig combines them
 * with the appearance each time it is read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using PELTELOR.ElreVia.FPlot;
using PELTELOR.ElreVia.TraceObject;
using PELTELOR.ElreVia.Trace.Configuration.Appearance;
using PELTELOR.ElreVia.Trace.SignalPane;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Trace
{
    /// <summary>
    /// Represents a trace diagram.
    /// Adapts the view of trace diagrams to the view required for signals.
    /// </summary>
    internal class TraceDiag
    {
        private readonly ITraceDiagram _diag;
        private readonly bool _microSeconds;

        private readonly IEnumerable<TraceSignal> _signals;
        /// <summary>
        /// Mirrors the RelatedVariableIdentification values in _diag.Variables, so membership tests
        /// use this set instead of scanning the diagram.
        /// </summary>
        private readonly HashSet<Guid> _referencedVars = new HashSet<Guid>();

        private readonly AxisViewSettings _viewSettings;

        internal TraceDiag(ITraceDiagram diag, bool microSeconds, IEnumerable<TraceSignal> signals)
        {
            Debug.Assert(diag != null, "diag != null");
            Debug.Assert(signals != null, "signals != null");
            _diag = diag;
            _microSeconds = microSeconds;
            _signals = signals;
            _viewSettings = CnfH.CreateViewSettings(_diag.Appearance.YAxisDefault, false);
            foreach (ITraceDiagramVariable var in diag.Variables)
                _referencedVars.Add(var.RelatedVariableIdentification);
        }

        internal void ResetViewSettings()
        {
            // Copies into the existing settings object, so anyone holding the reference from
            // AxisViewSettings sees the reset values.
            CnfH.CopyViewSettings(_viewSettings, _diag.Appearance.YAxisDefault, false);
        }

        internal PlotDiagramConfig PlotDiagramConfig
        {
            get
            {
                return CnfH.CnvtDiagSettings(_diag.Appearance.DiagramSettings);
            }
        }

        internal PlotAxisConfig YAxisConfig
        {
            get
            {
                PlotAxisConfig axc = CnfH.CnvtAxisSettings(_diag.Appearance.YAxisDefault, PlotAxisConfig.EType.Y, _viewSettings, _microSeconds);
                return axc;
            }
        }

        internal AxisViewSettings AxisViewSettings
        {
            get
            {
                return _viewSettings;
            }
        }

        internal ITraceDiagram Diagram
        {
            get
            {
                return _diag;
            }
        }

        /// <summary>
        /// The sequence of all used signals in the specified order.
        /// </summary>
        internal IEnumerable<TraceSignal> Signals
        {
            get
            {
                // The order follows the signal sequence given to the constructor, not the order of
                // the diagram's variables.
                foreach (TraceSignal ts in _signals)
                {
                    if (_referencedVars.Contains(ts.guid))
                    {
                        yield return ts;
                    }
                }
            }
        }

        internal bool References(TraceSignal signal)
        {
            return _referencedVars.Contains(signal.guid);
        }

        /// <summary>
        /// Does nothing when the guid is not referenced; otherwise drops the guid and removes only
        /// the first diagram variable that points to it.
        /// </summary>
        internal void RemoveReference(TraceSignal signal)
        {
            if (References(signal))
            {
                _referencedVars.Remove(signal.guid);
                ITraceDiagramVariable tdv = _diag.Variables.FirstOrDefault((ITraceDiagramVariable t) => t.RelatedVariableIdentification == signal.guid);
                if (tdv != null)
                    _diag.Variables.Remove(tdv);
            }
        }

        internal void InsertReference(TraceSignal signal, int iInsertPosition)
        {
            if (!References(signal))
            {
                _referencedVars.Add(signal.guid);
                ITraceDiagramVariable var = _diag.Variables.CreateVar(signal.Variable);
                // Positions outside 0..Count-1 append; for example, with three variables position
                // 1 inserts before the second one, while position 3 or -1 adds at the end.
                if (0 <= iInsertPosition && iInsertPosition < _diag.Variables.Count)
                    _diag.Variables.Insert(iInsertPosition, var);
                else
                    _diag.Variables.Add(var);
            }
        }

        internal void ReorderReference(int iRemovePosition, int iInsertPosition)
        {
            ITraceDiagramVariableCollection vars = Diagram.Variables;
            // Both positions are checked against the count before the removal; with three
            // variables, moving 0 to 2 puts the first at the end. Out-of-range positions leave the
            // list as it is, and the guid set needs no update because membership does not change.
            if (0 <= iRemovePosition && iRemovePosition < vars.Count && 0 <= iInsertPosition && iInsertPosition < vars.Count)
            {
                ITraceDiagramVariable item = vars[iRemovePosition];
                vars.RemoveAt(iRemovePosition);
                vars.Insert(iInsertPosition, item);
            }
        }

        /// <summary>
        /// Diagrams that do not implement ITraceDiagram2 always report visible, and setting the
        /// value on them has no effect.
        /// </summary>
        internal bool Visible
        {
            get
            {
                bool bVisible = true;
                ITraceDiagram2 diag2 = _diag as ITraceDiagram2;
                if (diag2 != null)
                    bVisible = diag2.Visible;
                return bVisible;
            }

            set
            {
                ITraceDiagram2 diag2 = _diag as ITraceDiagram2;
                if (diag2 != null)
                    diag2.Visible = value;
            }
        }
    }
}
