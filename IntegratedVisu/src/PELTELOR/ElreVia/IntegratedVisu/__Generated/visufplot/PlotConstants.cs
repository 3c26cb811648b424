namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    /// <summary>
    /// minPointDistance is compared against VectorLength of the difference between two screen points, so it
    /// is in the same units as those screen points.
    /// </summary>
    public class PlotConstants {
        public float minPointDistance;
        public float pi;
        public PlotConstants(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            minPointDistance = 4f;
            pi = 3.1415927f;
        }
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
    }
}
