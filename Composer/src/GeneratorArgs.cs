/*
 * Holds the project handle, logger and settings of one generator run; the undo manager is looked
 * up from the project handle each time it is read.
 */
namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The arguments of one generator's run.</summary>
    public class GeneratorArgs : IGeneratorArgs
    {
        public GeneratorArgs(int nProj, ILogger logger, IGeneratorSettings settings)
        {
            ProjectHandle = nProj;
            Logger = logger;
            Settings = settings;
        }

        public int ProjectHandle { get; }

        public ILogger Logger { get; }

        public IGeneratorSettings Settings { get; }

        public PELTELOR.ElreVia.Core.Objects.IUndoManager UndoManager => PELTELOR.ElreVia.Core.SystemInstances.ObjectMgr.GetUndoManager(ProjectHandle);
    }
}
