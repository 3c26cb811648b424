// Stand-in for the IDE platform: the messages of all categories.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Core.Messages
{
    public interface IMessageStorage
    {
        event MessageEventHandler MessageAdded;

        void AddMessage(IMessageCategory category, IMessage message);

        IMessage[] GetMessages(IMessageCategory category);

        void ClearMessages(IMessageCategory category);
    }
}
