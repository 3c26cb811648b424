// Stand-in for the platform's tagged services: the controller's reply to a TaggedService, read from
// "<reply group> <command> <tag>:<data as hex>...".
using System;
using System.Collections;
using System.Linq;
using PELTELOR.ElreVia.Core.Online;

namespace ElreVia.OnlineStandIn
{
    /// <summary>
    /// Parses a controller reply split on spaces: the first two words give group and command, each
    /// later word a tag of decimal id, colon and hex bytes, where a dash means no data.
    /// </summary>
    public class ServiceReply : IServiceReader, IServiceHeader
    {
        private readonly Tag[] _tags;

        public ServiceReply(string stReply)
        {
            string[] words = stReply.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length < 2)
                throw new FormatException("The controller's reply is no service reply: " + stReply);
            CommandGroup = int.Parse(words[0]);
            Command = int.Parse(words[1]);
            _tags = words.Skip(2).Select(w => new Tag(w)).ToArray();
        }

        public IServiceHeader Header => this;

        public int CommandGroup { get; }

        public int Command { get; }

        public IEnumerator GetEnumerator() => _tags.GetEnumerator();

        private class Tag : IServiceTagReader
        {
            private readonly byte[] _data;

            internal Tag(string stTag)
            {
                int nColon = stTag.IndexOf(':');
                TagId = int.Parse(stTag.Substring(0, nColon));
                string stHex = stTag.Substring(nColon + 1);
                _data = stHex == "-" ? new byte[0] : Enumerable.Range(0, stHex.Length / 2).Select(i => Convert.ToByte(stHex.Substring(2 * i, 2), 16)).ToArray();
            }

            public int TagId { get; }

            public uint ReadUInt() => BitConverter.ToUInt32(_data, 0);

            private int _nRead;

            public byte[] ReadBytes() => _data.Skip(_nRead).ToArray();

            public byte[] ReadBytes(int nCount)
            {
                byte[] data = _data.Skip(_nRead).Take(nCount).ToArray();
                _nRead += data.Length;
                return data;
            }

            public byte ReadByte() => _data[_nRead++];

            public ushort ReadUShort()
            {
                _nRead += 2;
                return BitConverter.ToUInt16(_data, _nRead - 2);
            }
        }
    }
}
