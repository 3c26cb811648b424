namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    using __GlobalContext = PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext;
    using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using __ConversionFunctions = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
    public class ElementList
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.TableColumnControl[] Children;
        public short Level;
        public ElementList(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            Activate(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            Children = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.TableColumnControl[])globals.Visuelembase.Constants2.NullObject;
            Level = 0;
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            ElementList copy = new ElementList(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            ElementList source = (ElementList)obj;
            Children = source.Children;
            Level = source.Level;
        }
        public virtual bool Activate(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
