namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
    /// <summary>
    /// The alarm manager's change stamp, as AlarmElement.Navigation's NotifyStateChanged reads it
    /// (Alarmmanager.AlarmChangeStamp.wus). The element repeats its first call
    /// (AlarmTableCallCodes.njs, which Initialize makes) whenever the stamp differs from the one it stored last (LastAlarmStamp,
    /// 0 at start). The stamp stays 0, LastAlarmStamp's
    /// start, since nothing in this build changes the alarm configuration after that first call.
    /// </summary>
    public class AlarmChangeStamp
    {
        public short wus;
    }
}
