namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>The client's input members that no piece held, under their old names (no line gives readable ones).</summary>
    public partial class GlobalData
    {
        /// <summary>
        /// The key code (a DINT) on which the input step of HandleInputEvent hands the step to bkc.Dispatch (old name ffm;
        /// MatchesDintValue compares it with the event's Flags). No line sets it or gives its value: -1, this build's own,
        /// which no key code takes.
        /// </summary>
        public int ffm = -1;

        /// <summary>
        /// The mark that ProcessEvent sets when it invalidates the event's area (old name enl with its flag enr; the _3S copy's
        /// fhx.fid on the same line). No line reads it or gives a readable name.
        /// </summary>
        public AreaMark enl = new AreaMark();

        /// <summary>The holder of enl (see there).</summary>
        public class AreaMark
        {
            public bool enr;
        }
    }
}
