// Stand-in for the IDE platform: the messages of all categories.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Core.Messages
{
    public interface IMessageStorage
    {
        event MessageEventHandler MessageAdded;

        void AddMessage(IMessageCategory category, IMessage message);

        IMessage[] GetMessages(IMessageCategory category);

        /// <summary>The categories that have had messages, in the order of their first.</summary>
        IMessageCategory[] Categories { get; }

        /// <summary>Removes the messages of the category that match, and tells it.</summary>
        void RemoveMessages(IMessageCategory category, System.Predicate<IMessage> match);

        /// <summary>Removes all messages of the category, and tells it.</summary>
        void ClearMessages(IMessageCategory category);

        event System.EventHandler<MessagesRemovedEventArgs> MessagesRemoved;

        event MessagesClearedEventHandler MessagesCleared;
    }
}
