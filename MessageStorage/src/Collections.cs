/*
 * Typed wrappers over the non-generic CollectionBase and DictionaryBase hold messages, message
 * categories, and message lists keyed by Guid, so callers get typed results without casting. Each
 * member forwards to the base List or Dictionary. The dictionary maps each key to a
 * MessageCollection.
 */
using System.Collections;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.MessageStorage
{
    internal class MessageCollection : CollectionBase
    {
        public IMessage this[int nIndex]
        {
            get { return (IMessage)this.List[nIndex]; }
            set { this.List[nIndex] = value; }
        }

        #region Methodsnee

        /// <summary>
        /// Returns the index where the message was appended. A null message is rejected by the base
        /// validation.
        /// </summary>
        public int Add(IMessage value)
        {
            return this.List.Add(value);
        }

        public bool Contains(IMessage value)
        {
            return this.List.Contains(value);
        }

        public int IndexOf(IMessage value)
        {
            // Matches by Equals and returns -1 when the message is absent.
            return this.List.IndexOf(value);
        }

        /// <summary>
        /// The index may range from 0 to Count; inserting at Count appends.
        /// </summary>
        public void Insert(int nIndex, IMessage value)
        {
            this.List.Insert(nIndex, value);
        }

        /// <summary>
        /// Throws ArgumentException when the message is not in the list.
        /// </summary>
        public void Remove(IMessage value)
        {
            this.List.Remove(value);
        }

        #endregion
    }

    internal class MessageCategoryCollection : CollectionBase
    {
        public IMessageCategory this[int nIndex]
        {
            get { return (IMessageCategory)this.List[nIndex]; }
            set { this.List[nIndex] = value; }
        }

        #region Methodsnee

        public int Add(IMessageCategory value)
        {
            return this.List.Add(value);
        }

        public bool Contains(IMessageCategory value)
        {
            return this.List.Contains(value);
        }

        public int IndexOf(IMessageCategory value)
        {
            return this.List.IndexOf(value);
        }

        public void Insert(int nIndex, IMessageCategory value)
        {
            this.List.Insert(nIndex, value);
        }

        public void Remove(IMessageCategory value)
        {
            this.List.Remove(value);
        }

        #endregion
    }

    internal class GuidToMessageCollectionDictionary : DictionaryBase
    {
        public MessageCollection this[System.Guid key]
        {
            // A missing key returns null rather than throwing.
            get { return (MessageCollection)this.Dictionary[key]; }
            // Setting adds the key if absent, otherwise replaces its collection.
            set { this.Dictionary[key] = value; }
        }

        #region Methods

        public void Add(System.Guid key, MessageCollection value)
        {
            // Throws ArgumentException if the key already exists.
            this.Dictionary.Add(key, value);
        }

        public bool Contains(System.Guid key)
        {
            return this.Dictionary.Contains(key);
        }

        public void Remove(System.Guid key)
        {
            // Removing an absent key does nothing.
            this.Dictionary.Remove(key);
        }
        #endregion
    }
}
