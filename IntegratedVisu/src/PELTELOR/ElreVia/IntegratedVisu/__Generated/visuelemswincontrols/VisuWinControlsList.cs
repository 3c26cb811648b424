namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    /// <summary>
    /// The win controls library's shared point buffer, the second class that the global context's
    /// constructor creates in its holder (callers name it Pwk). The slider writes the two ends of each
    /// scale tick into Handlers[0] and [1] and draws them as a two-point polygon; the meter's buffers
    /// name their point array the same way (mcx).
    /// </summary>
    public class VisuWinControlsList
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] Handlers;

        public VisuWinControlsList(IGlobalContext GlobalContext)
        {
        }

        public void __Init(IGlobalContext GlobalContext)
        {
            this.Handlers = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[1] { 2 }, GlobalContext);
            for (int i = 0; i < 2; i = i + 1)
            {
                this.Handlers[i] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            }
        }
    }
}
