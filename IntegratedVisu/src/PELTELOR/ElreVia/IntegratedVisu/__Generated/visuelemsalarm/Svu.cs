/*
 * Holds an int svv that nothing here sets, and a string svx that only __Init sets, from a fixed
 * name. The constructor does nothing, so svx stays null until __Init has been called.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public class Svu
    {
        public int svv;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString svx;
        public Svu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            svx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("VisuElemsAlarm.TL_AlarmTableColumnTitles");
        }
    }
}
