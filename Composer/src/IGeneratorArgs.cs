namespace PELTELOR.ElreVia.Composer
{
    /// <summary>What a generator gets for one run: the project, the log and its settings.</summary>
    public interface IGeneratorArgs
    {
        int ProjectHandle { get; }

        ILogger Logger { get; }

        IGeneratorSettings Settings { get; }
    }
}
