// Stand-in for the IDE platform: a category of messages; its class carries a [TypeGuid].
namespace PELTELOR.ElreVia.Core.Messages
{
    public interface IMessageCategory
    {
        string Text { get; }
    }
}
