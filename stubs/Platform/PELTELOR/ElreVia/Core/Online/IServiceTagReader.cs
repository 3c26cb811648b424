// Stand-in for the IDE platform: a tag of a service reply.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IServiceTagReader
    {
        int TagId { get; }

        uint ReadUInt();

        /// <summary>The data not read yet.</summary>
        byte[] ReadBytes();

        byte ReadByte();

        /// <summary>Little endian.</summary>
        ushort ReadUShort();
    }
}
