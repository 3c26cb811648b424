// Stand-in for the IDE platform: a command that is checked or not, shown with a check mark.

namespace PELTELOR.ElreVia.Core.Commands
{
    public interface IToggleCommand : IStandardCommand
    {
        bool RadioCheck { get; }

        bool Checked { get; }
    }
}
