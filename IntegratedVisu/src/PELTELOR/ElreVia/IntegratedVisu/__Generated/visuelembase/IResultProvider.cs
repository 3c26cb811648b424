namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    /// <summary>
    /// A command handler of the command manager's table (CommandManager.Elements, VisuRegistry.Elements): it computes a
    /// command's result from its parameters. It has the one member that the callers call, in the form
    /// of its implementers (VisuSlot, StringEqualsElement, NullElement, the element groups).
    /// </summary>
    public interface IResultProvider
    {
        long ComputeResult(CommandParameters parameters, IGlobalContext GlobalContext);
    }
}
