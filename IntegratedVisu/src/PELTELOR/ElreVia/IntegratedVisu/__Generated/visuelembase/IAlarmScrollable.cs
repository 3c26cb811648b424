namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Named in the base lists of the scroll list (the table's base) and the alarm element. It stood
    /// nowhere; no caller reads a member through it.
    /// </summary>
    public interface IAlarmScrollable
    {
    }
}
