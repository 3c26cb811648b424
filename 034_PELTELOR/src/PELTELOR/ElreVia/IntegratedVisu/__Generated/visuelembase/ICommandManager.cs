namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// An interface of the element base library (CommandManager names it as a base; VisuContext.ParentContext and the converted program hold one).
    /// It stood nowhere; no caller reads a member through it.
    /// </summary>
    public interface ICommandManager
    {
    }
}
