namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>The client's input members.</summary>
    public partial class GlobalData
    {
        /// <summary>
        /// The key code (a DINT) on which the input step of HandleInputEvent hands the step to PositionTracker.Dispatch
        /// (MatchesDintValue compares it with the event's Flags). It stays -1, which no key code takes.
        /// </summary>
        public int ffm = -1;

        /// <summary>
        /// The mark that ProcessEvent sets when it invalidates the event's area.
        /// Nothing reads it.
        /// </summary>
        public AreaMark enl = new AreaMark();

        /// <summary>The holder of enl (see there).</summary>
        public class AreaMark
        {
            public bool enr;
        }
    }
}
