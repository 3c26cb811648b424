/*
 * Extends both AlarmTable data-block interfaces, so an implementer must satisfy IAlarmDataBlock2
 * and IAlarmDataBlockBase2 together. It also adds two int-returning methods; tfc takes an
 * IAlarmScrollingHelper3 and an int as well.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public interface Tfa : global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlock2, global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2
    {
        int tfb(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        int tfc(global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper3 tfd, int phu, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
