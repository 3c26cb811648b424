namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// An interface of the element base library (CommandManager names it as a base; VisuContext.ParentContext and the converted program hold one).
    /// The callers run ExecuteByTag through VisuContext.ParentContext (the dialog managers'
    /// CommandExecutor.Executor), which the registry sets to its CommandManager, and the visu manager hands it to the host.
    /// </summary>
    public interface ICommandManager : PELTELOR.ElreVia.VisuGenerated.IInternCommandManagerBase
    {
        long ExecuteByTag(short tag, PELTELOR.ElreVia.VisuGenerated.IVisu_InternCommandParameters parameters, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
