// Stand-in for the IDE platform: a command of the menus and toolbars.
namespace PELTELOR.ElreVia.Core.Commands
{
    public interface IStandardCommand : ICommand
    {
        /// <summary>The arguments that ExecuteBatch gets when the command is chosen in the UI.</summary>
        string[] CreateBatchArguments();
    }
}
