namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    using __GlobalContext = PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext;
    using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using __ConversionFunctions = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
    public class Nop : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase
    {
        public Nop(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            : base(GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            this.Activate(false, false, GlobalContext);
        }
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext globals = (__GlobalContext)GlobalContext;
        }
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            Nop copy = new Nop(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Nop source = (Nop)obj;
            this.hasPendingInput = source.hasPendingInput;
        }
        public override bool Activate(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
        public override long GetElementInfo(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, int elementId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long info = 0;
            info = 1;
            return info;
        }
        public override void OnReset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
    }
}
