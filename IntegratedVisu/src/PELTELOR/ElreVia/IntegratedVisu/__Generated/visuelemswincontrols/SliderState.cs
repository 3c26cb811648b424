namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

    /// <summary>
    /// The slider's layout state (SliderElement.Geometry, shared by a copy rather than copied): the
    /// checksums of the last paint, the track, thumb and tick positions, the step width, the track,
    /// thumb and label rectangles and the flags that the layout sets. Each
    /// field is typed by what SliderElement, its one user, assigns to it or reads from it.
    /// </summary>
    public class SliderState
    {
        public long psh;
        public long psi;
        public cmpvisuhandler.VisuPoint psj;
        public bool psk;
        public bool psl;
        public short psm;
        public short psn;
        public short pso;
        public short psp;
        public float psq;
        public short psr;
        public short pss;
        public short pst;
        public short psu;
        public ChildSlots psv;
        public short psw;
        public ChildSlots psx;
        public ChildSlots psy;
        public short avh;
        public bool crg;
        public bool myc;

        public SliderState(IGlobalContext GlobalContext)
        {
            psj = new cmpvisuhandler.VisuPoint(GlobalContext);
            psv = new ChildSlots(GlobalContext);
            psx = new ChildSlots(GlobalContext);
            psy = new ChildSlots(GlobalContext);
        }
    }
}
