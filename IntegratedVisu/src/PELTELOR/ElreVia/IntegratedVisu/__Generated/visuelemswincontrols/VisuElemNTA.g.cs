namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    using __GlobalContext = PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext;
    using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using __ConversionFunctions = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
    public class WinControlState
    {
        public bool IsModified;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[] Items;
        public short Index;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable[] PrimaryElements;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable[] SecondaryElements;
        public WinControlState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            Activate(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            IsModified = false;
            Items = null;
            Index = 0;
            PrimaryElements = null;
            SecondaryElements = null;
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            WinControlState copy = new WinControlState(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            WinControlState source = (WinControlState)obj;
            IsModified = source.IsModified;
            Items = source.Items;
            Index = source.Index;
            PrimaryElements = source.PrimaryElements;
            SecondaryElements = source.SecondaryElements;
        }
        public virtual bool Activate(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
