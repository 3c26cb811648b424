namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
    /// <summary>
    /// The alarm manager's change stamp, under the old names by which AlarmElement.7's NotifyStateChanged reads it
    /// (Alarmmanager.Wkd.wus; the type stands nowhere in either tree). The element repeats its first call
    /// (Sxq.njs, which Initialize makes) whenever the stamp differs from the one it stored last (LastAlarmStamp,
    /// 0 at start). No line gives the stamp a value or changes it: this build's own value is 0, LastAlarmStamp's
    /// start, since nothing in this build changes the alarm configuration after that first call.
    /// </summary>
    public class Wkd
    {
        public short wus;
    }
}
