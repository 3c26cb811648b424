// Stand-in for the IDE platform: the order of the bytes of raw data.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public enum ByteOrder
    {
        LittleEndian,
        BigEndian
    }
}
