// Stand-in for the IDE platform: an editor whose selection may hold several positions.

namespace PELTELOR.ElreVia.Core.Views
{
    public interface ISupportsMultiSelection
    {
    }
}
