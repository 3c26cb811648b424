namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    /// <summary>
    /// The slider's scale settings (the type of SliderElement.RangeSettingsValue):
    /// whether the scale is drawn (pte), the value range and the major and minor step (the
    /// generic setters set them under the keys with which the meter sets MinValue, MaxValue, MajorStep
    /// and MinorStep), the scale's unit caption (lwe, set as text and characters like MeterCaption)
    /// and the label space in percent of the slider (ptg).
    /// </summary>
    public class SliderRangeSettings
    {
        public bool pte;

        public float MinValue;

        public float MaxValue;

        public float MajorStep;

        public float MinorStep;

        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterCaption lwe;

        public short ptg;

        public SliderRangeSettings(IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            this.lwe = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterCaption(GlobalContext);
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            SliderRangeSettings copy = new SliderRangeSettings(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            SliderRangeSettings source = (SliderRangeSettings)obj;
            this.pte = source.pte;
            this.MinValue = source.MinValue;
            this.MaxValue = source.MaxValue;
            this.MajorStep = source.MajorStep;
            this.MinorStep = source.MinorStep;
            this.lwe = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterCaption)source.lwe.__getDeepCopy(GlobalContext);
            this.ptg = source.ptg;
        }
    }
}
