// Stand-in for the IDE platform: a controller's reply to a service; it enumerates its tags
// (IServiceTagReader).
using System.Collections;

namespace PELTELOR.ElreVia.Core.Online
{
    public interface IServiceReader : IEnumerable
    {
        IServiceHeader Header { get; }
    }
}
