namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
    /// <summary>
    /// The alarm class that Sza.szw (GetEntryAlarmClass) returns. No caller reads a
    /// member of it.
    /// </summary>
    public interface Szx
    {
    }
}
