// Stand-in for the IDE platform: a command-line switch (--name) that a program or plug-in understands.
namespace PELTELOR.ElreVia.Core.Commands
{
    public interface ICommandLineSwitchDescription
    {
        string Name { get; }

        string Description { get; }
    }
}
