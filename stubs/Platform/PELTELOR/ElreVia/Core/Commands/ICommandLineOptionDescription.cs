// Stand-in for the IDE platform: a command-line option (--name=value) that a program or plug-in understands.
namespace PELTELOR.ElreVia.Core.Commands
{
    public interface ICommandLineOptionDescription
    {
        string Name { get; }

        string Description { get; }
    }
}
