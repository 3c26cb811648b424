// Stand-in for the IDE platform: a service to send to a controller: its group, command and tags.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface ITaggedServiceWriter : IComplexNodeWriter
    {
        long ServiceGroup { get; }

        int Command { get; }
    }
}
