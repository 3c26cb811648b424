// Stand-in for the IDE platform: a category of commands (a menu); its class carries a [TypeGuid].
namespace PELTELOR.ElreVia.Core.Commands
{
    public interface ICommandCategory
    {
        string Text { get; }

        string Description { get; }
    }
}
