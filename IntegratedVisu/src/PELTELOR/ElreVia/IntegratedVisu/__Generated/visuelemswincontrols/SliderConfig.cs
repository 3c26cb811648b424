namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    /// <summary>
    /// The slider's configuration switches, set by SliderElement's generic setters in this order and
    /// compared there with 0, 1 and 2. It has what SliderElement, its one
    /// user, reads: the five INT fields, the constructor and the deep copy.
    /// </summary>
    public class SliderConfig
    {
        public short pti;
        public short ptl;
        public short bbs;
        public short bbt;
        public short bbu;

        public SliderConfig(IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            pti = 0;
            ptl = 0;
            bbs = 0;
            bbt = 0;
            bbu = 0;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            SliderConfig copy = new SliderConfig(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            SliderConfig source = (SliderConfig)obj;
            pti = source.pti;
            ptl = source.ptl;
            bbs = source.bbs;
            bbt = source.bbt;
            bbu = source.bbu;
        }
    }
}
