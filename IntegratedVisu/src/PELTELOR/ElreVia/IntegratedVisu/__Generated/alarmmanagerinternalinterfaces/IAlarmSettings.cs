/*
 * Declares an alarm settings contract: queries for readiness, open state, size and limit, and
 * setters for enabled, limit, visible and count. Each setter returns a bool, and every member
 * takes the global context.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces
{
    public interface IAlarmSettings
    {
        bool IsReady(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        int GetSize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool IsOpen(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool SetEnabled(bool enabled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool SetLimit(int limit, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        int GetLimit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool SetVisible(bool visible, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool SetCount(int count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
