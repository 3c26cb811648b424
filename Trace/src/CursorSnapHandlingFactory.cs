using System;
using System.Linq;
using PELTELOR.ElreVia.FPlot;

namespace PELTELOR.ElreVia.Trace
{
    /// <summary>Makes the snap handling of the cursors: a cursor bound to a signal jumps to its samples.</summary>
    internal class CursorSnapHandlingFactory
    {
        public static CursorSnapHandlingFactory Instance { get; } = new CursorSnapHandlingFactory();

        public IFCursorSnapHandling CreateFCursorSnapHandling()
        {
            return new SnapToSamples();
        }

        /// <summary>
        /// The time axis is in µs. Without a bound signal the cursor stays where it was put;
        /// with one, Snap puts it on the nearest sample and the moves go from sample to sample.
        /// </summary>
        private class SnapToSamples : IFCursorSnapHandling
        {
            public TraceSignal SelectedSignal { get; set; }

            public bool SampleTimeInMicroseconds => true;

            public bool MoveToNextSample(FCursor cursor)
            {
                if (SelectedSignal == null)
                    return false;
                double x = cursor.GetXValue();
                var next = SelectedSignal.Buffer.Samples.Where(s => s.TimeStamp > x + 0.5).Cast<TraceSample?>().FirstOrDefault();
                return next != null && MoveTo(cursor, next.Value);
            }

            public bool MoveToPrevSample(FCursor cursor)
            {
                if (SelectedSignal == null)
                    return false;
                double x = cursor.GetXValue();
                var prev = SelectedSignal.Buffer.Samples.Where(s => s.TimeStamp < x - 0.5).Cast<TraceSample?>().LastOrDefault();
                return prev != null && MoveTo(cursor, prev.Value);
            }

            /// <summary>The last sample at or before the cursor; null before the first sample.</summary>
            public TraceSample? CalculatePrevSample(TraceSignal signal, FCursor cursor)
            {
                double x = cursor.GetXValue();
                return signal.Buffer.Samples.Where(s => s.TimeStamp <= x + 0.5).Cast<TraceSample?>().LastOrDefault();
            }

            public TraceSample? CalculateNearestSample(FCursor cursor)
            {
                if (SelectedSignal == null || SelectedSignal.Buffer.Samples.Count == 0)
                    return null;
                double x = cursor.GetXValue();
                return SelectedSignal.Buffer.Samples.OrderBy(s => Math.Abs(s.TimeStamp - x)).First();
            }

            public bool SnapToNearestSample(FCursor cursor)
            {
                TraceSample? nearest = CalculateNearestSample(cursor);
                return nearest != null && MoveTo(cursor, nearest.Value);
            }

            public void Snap(FCursor cursor)
            {
                SnapToNearestSample(cursor);
            }

            private static bool MoveTo(FCursor cursor, TraceSample sample)
            {
                int iX = (int)Math.Round(cursor.PlotAxis.AxisToGlobal(sample.TimeStamp));
                cursor.MoveCursor(iX);
                return true;
            }
        }
    }
}
