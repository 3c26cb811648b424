// Stand-in for the IDE platform: the header of a service reply: its service group and command.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IServiceHeader
    {
        int CommandGroup { get; }

        int Command { get; }
    }
}
