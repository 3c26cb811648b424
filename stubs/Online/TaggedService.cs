// Stand-in for the platform's tagged services: a service to a controller, sent as the text
// "SERVICE <group> <command> <tag>:<data as hex>..." over the online session; the controller stand-in
// answers "<reply group> <command> <tag>:<data as hex>..." (ServiceReply).
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Online;

namespace ElreVia.OnlineStandIn
{
    public class TaggedService : ITaggedServiceWriter
    {
        private readonly List<KeyValuePair<int, DataTag>> _tags = new List<KeyValuePair<int, DataTag>>();

        public TaggedService(long lServiceGroup, int nCommand)
        {
            ServiceGroup = lServiceGroup;
            Command = nCommand;
        }

        public long ServiceGroup { get; }

        public int Command { get; }

        public IDataNodeWriter AddDataTag(int nTagId, ContentAlignment alignment)
        {
            DataTag tag = new DataTag();
            _tags.Add(new KeyValuePair<int, DataTag>(nTagId, tag));
            return tag;
        }

        /// <summary>The service as the controller stand-in reads it.</summary>
        public string ToRequest()
        {
            return "SERVICE " + ServiceGroup + " " + Command + string.Concat(_tags.Select(t => " " + t.Key + ":" + ToHex(t.Value.Data)));
        }

        internal static string ToHex(byte[] data) => data.Length == 0 ? "-" : BitConverter.ToString(data).Replace("-", "");

        private class DataTag : IDataNodeWriter
        {
            public byte[] Data = new byte[0];

            public void Write(byte[] data)
            {
                Data = Data.Concat(data).ToArray();
            }

            public void Write(byte data) => Write(new[] { data });

            public void Write(ushort data) => Write(BitConverter.GetBytes(data));
        }
    }
}
