namespace PELTELOR.ElreVia.Composer
{
    /// <summary>What a generator gets for one run: the project, the log and its settings.</summary>
    public interface IGeneratorArgs
    {
        int ProjectHandle { get; }

        ILogger Logger { get; }

        IGeneratorSettings Settings { get; }

        /// <summary>Where the generator's undoable changes of the project go.</summary>
        PELTELOR.ElreVia.Core.Objects.IUndoManager UndoManager { get; }
    }
}
