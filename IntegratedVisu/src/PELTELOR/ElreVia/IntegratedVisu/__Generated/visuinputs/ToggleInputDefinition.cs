/*
 * Holds the name, toggle element and mouse point that describe a toggle input. The constructor
 * sets nothing, so all three fields stay null until __Init runs.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    public class ToggleInputDefinition
    {
        public __IecString InputName;
        public ToggleInputElement ToggleElement;
        public VisuPoint MousePoint;
        public ToggleInputDefinition(IGlobalContext GlobalContext)
        {
            return;
        }
        /// <summary>
        /// Must run after construction before any field is read. Each call replaces all three
        /// fields with new objects, and the name text is built from the literal with 15 passed
        /// alongside it.
        /// </summary>
        public void __Init(IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            this.InputName = new __IecString(15,"Toggle_Input");
            this.ToggleElement = new ToggleInputElement(GlobalContext);
            this.MousePoint = new VisuPoint(GlobalContext);
            return;
        }
    }
}
