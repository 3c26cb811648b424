namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    using __GlobalContext = PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext;
    using __SfcVariantNames = PELTELOR.ElreVia.IntegratedVisu.__Generated.__SfcVariantNames;
    using __CalleeInfo = PELTELOR.ElreVia.IntegratedVisu.__Generated.__CalleeInfo;
    using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using __ConversionFunctions = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
    using __CommonFunctions = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__CommonFunctions;
    public class ButtonStates
    {
        public const short Normal = 0;
        public const short Pressed = 1;
    }
}
