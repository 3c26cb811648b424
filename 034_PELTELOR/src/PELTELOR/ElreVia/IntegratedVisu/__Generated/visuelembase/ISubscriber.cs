namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// An interface of the frame, alarm table, combo box and list elements. It stood nowhere; its callers read no member
    /// through it and assign it nothing but null (PlcProgram.subscriber).
    /// </summary>
    public interface ISubscriber
    {
    }
}
