namespace PELTELOR.ElreVia.Trace
{
    /// <summary>How a cursor follows the samples of the signal it is bound to.</summary>
    internal interface IFCursorSnapHandling
    {
        TraceSignal SelectedSignal { get; set; }

        bool SampleTimeInMicroseconds { get; }

        bool MoveToNextSample(FCursor cursor);

        bool MoveToPrevSample(FCursor cursor);

        TraceSample? CalculatePrevSample(TraceSignal signal, FCursor cursor);

        TraceSample? CalculateNearestSample(FCursor cursor);

        bool SnapToNearestSample(FCursor cursor);

        void Snap(FCursor cursor);
    }
}
