namespace PELTELOR.ElreVia.Trace
{
    /// <summary>A recorded value of a signal at its time stamp (µs since the controller started).</summary>
    public struct TraceSample
    {
        public TraceSample(ulong ulTimeStamp, double value)
        {
            TimeStamp = ulTimeStamp;
            Value = value;
        }

        public ulong TimeStamp { get; }

        public double Value { get; }
    }
}
