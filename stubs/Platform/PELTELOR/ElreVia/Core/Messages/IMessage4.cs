// Stand-in for the IDE platform: a message with a prefix and a number (for example "C42").
namespace PELTELOR.ElreVia.Core.Messages
{
    public interface IMessage4 : IMessage
    {
        string Prefix { get; }

        uint? Number { get; }
    }
}
