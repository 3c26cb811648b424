namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    using __GlobalContext = PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext;
    using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using __ConversionFunctions = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
    public class ButtonStates
    {
        public const short Normal = 0;
        public const short Pressed = 1;
    }
}
