/*
 * Declares the lookup of one alarm's meta object by group id and alarm id within a global context.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces
{
    public interface IAlarmBase
    {
        PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 GetAlarmAt(int groupId, int alarmId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
