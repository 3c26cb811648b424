/*
 * Declares a single method that takes two objects of the same IAlarmMetaObjectStub3 type, plus the
 * global context, and returns a short.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public interface Syj
    {
        short syk(global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 syl, global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 sym, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
