// Stand-in for the IDE platform: an option key that the user may export, by area and path.
namespace PELTELOR.ElreVia.Core.Options
{
    public interface IExportableOption
    {
        OptionRoot Root { get; }

        string[] Path { get; }
    }
}
