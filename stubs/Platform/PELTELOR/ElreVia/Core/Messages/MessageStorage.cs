// Stand-in for the IDE platform: the message storage system instance.
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Messages
{
    [TypeGuid("{0F0E1C43-6C1B-4E7C-9E3A-3B1F5C2D7A10}")]
    [SystemInterface("PELTELOR.ElreVia.Core.Messages.IMessageStorage")]
    public class MessageStorage : IMessageStorage, IMessageStorage2
    {
        private readonly Dictionary<IMessageCategory, List<IMessage>> _messages = new Dictionary<IMessageCategory, List<IMessage>>();

        public event MessageEventHandler MessageAdded;

        public void AddMessage(IMessageCategory category, IMessage message)
        {
            lock (_messages)
            {
                List<IMessage> list;
                if (!_messages.TryGetValue(category, out list))
                    _messages[category] = list = new List<IMessage>();
                list.Add(message);
            }
            MessageAdded?.Invoke(category, message);
        }

        public event System.EventHandler<MessagesRemovedEventArgs> MessagesRemoved;

        public event MessagesClearedEventHandler MessagesCleared;

        public IMessageCategory[] Categories
        {
            get
            {
                lock (_messages)
                    return new List<IMessageCategory>(_messages.Keys).ToArray();
            }
        }

        public void RemoveMessages(IMessageCategory category, System.Predicate<IMessage> match)
        {
            lock (_messages)
            {
                List<IMessage> list;
                if (_messages.TryGetValue(category, out list))
                    list.RemoveAll(match);
            }
            MessagesRemoved?.Invoke(this, new MessagesRemovedEventArgs(category, match));
        }

        public void ClearMessages(IMessageCategory category)
        {
            lock (_messages)
                _messages.Remove(category);
            MessagesCleared?.Invoke(category);
        }

        public IMessage[] GetMessages(IMessageCategory category)
        {
            lock (_messages)
            {
                List<IMessage> list;
                return _messages.TryGetValue(category, out list) ? list.ToArray() : new IMessage[0];
            }
        }
    }
}
