/*
 * Keeps messages grouped by category, keyed by the GUID from the category's TypeGuid attribute,
 * and raises events when messages are added, removed or cleared. A single lock on the message
 * dictionary guards both the dictionary and the category list, so the two always change together.
 * Every event is raised after that lock is released. Readers receive array copies rather than the
 * live collections.
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.MessageStorage
{
    /// <summary>
    /// The message storage system instance: the messages of each category, kept under the category's
    /// type GUID, and the categories in the order of their first message.
    /// </summary>
    [TypeGuid("{6B2F0A4D-91C3-4E58-B7D6-3A8E5C1F2D90}")]
    [SystemInterface("PELTELOR.ElreVia.Core.Messages.IMessageStorage")]
    public class MessageStorage : IMessageStorage
    {
        /// <summary>
        /// A category is listed once, when its first message arrives; a later category object with
        /// the same GUID is not added again.
        /// </summary>
        private readonly MessageCategoryCollection _categories = new MessageCategoryCollection();
        private readonly GuidToMessageCollectionDictionary _messages = new GuidToMessageCollectionDictionary();

        public event MessageEventHandler MessageAdded;

        /// <summary>
        /// A category without a TypeGuid attribute throws ArgumentException, so it can be neither
        /// stored nor queried.
        /// </summary>
        private static Guid GetGuid(IMessageCategory category)
        {
            TypeGuidAttribute attr = TypeGuidAttribute.FromObject(category);
            if (attr == null)
                throw new ArgumentException("A message category needs a type GUID.", nameof(category));
            return attr.Guid;
        }

        public void AddMessage(IMessageCategory category, IMessage message)
        {
            Guid guid = GetGuid(category);
            lock (_messages)
            {
                if (!_messages.Contains(guid))
                {
                    _categories.Add(category);
                    _messages.Add(guid, new MessageCollection());
                }
                _messages[guid].Add(message);
            }
            MessageAdded?.Invoke(category, message);
        }

        public event EventHandler<MessagesRemovedEventArgs> MessagesRemoved;

        public event MessagesClearedEventHandler MessagesCleared;

        public IMessageCategory[] Categories
        {
            get
            {
                lock (_messages)
                {
                    IMessageCategory[] result = new IMessageCategory[_categories.Count];
                    for (int i = 0; i < result.Length; i++)
                        result[i] = _categories[i];
                    return result;
                }
            }
        }

        public void RemoveMessages(IMessageCategory category, Predicate<IMessage> match)
        {
            lock (_messages)
            {
                MessageCollection messages = _messages[GetGuid(category)];
                // Walking backwards keeps RemoveAt from shifting indices not yet visited; a null
                // collection, as for an unknown category, gives no iterations.
                for (int i = messages == null ? -1 : messages.Count - 1; i >= 0; i--)
                    if (match(messages[i]))
                        messages.RemoveAt(i);
            }
            // The event fires even when the category was unknown or nothing matched.
            MessagesRemoved?.Invoke(this, new MessagesRemovedEventArgs(category, match));
        }

        public void ClearMessages(IMessageCategory category)
        {
            lock (_messages)
                _messages[GetGuid(category)]?.Clear();
            MessagesCleared?.Invoke(category);
        }

        public IMessage[] GetMessages(IMessageCategory category)
        {
            lock (_messages)
            {
                MessageCollection messages = _messages[GetGuid(category)];
                // An unknown category gives an empty array, not null.
                IMessage[] result = new IMessage[messages == null ? 0 : messages.Count];
                for (int i = 0; i < result.Length; i++)
                    result[i] = messages[i];
                return result;
            }
        }
    }
}
