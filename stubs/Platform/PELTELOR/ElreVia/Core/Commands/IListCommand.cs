// Stand-in for the IDE platform: a command whose menu item holds a list of subcommands.
namespace PELTELOR.ElreVia.Core.Commands
{
    public interface IListCommand : ICommand
    {
        string[] Subcommands { get; }

        string[] CreateBatchArguments(int nIndex);
    }
}
