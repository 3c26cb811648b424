// Stand-in for the IDE platform: a tag of a service that holds data.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IDataNodeWriter
    {
        void Write(byte[] data);

        void Write(byte data);

        /// <summary>Little endian.</summary>
        void Write(ushort data);
    }
}
