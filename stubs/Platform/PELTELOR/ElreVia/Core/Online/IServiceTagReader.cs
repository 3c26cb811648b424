// Stand-in for the IDE platform: a tag of a service reply.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IServiceTagReader
    {
        int TagId { get; }

        uint ReadUInt();

        /// <summary>The data not read yet.</summary>
        byte[] ReadBytes();

        /// <summary>The next bytes, that many (fewer at the end of the data).</summary>
        byte[] ReadBytes(int nCount);

        byte ReadByte();

        /// <summary>Little endian.</summary>
        ushort ReadUShort();
    }
}
